/*
 * Lists every sale record in a DataGrid for a signed-in administrator and deletes the rows whose
 * checkbox is ticked. Page_Load checks access and binds on the first load. Paging and deletion
 * both end by calling Bind again, so the grid always reflects the current table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class admin_Sell_SearchRecord : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label2;
    protected DataGrid dg;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(Common.GetCookie("AdminLogin")=="")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if(!this.Page.IsPostBack)
            {
                // The client-side confirm returns false when the admin cancels, which stops the
                // postback, so Button1_Click runs only after the admin agrees.
                Button1.Attributes.Add("onclick","javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                Bind();
            }
        }
    }

    private void Bind()
    {
        try
        {
            DataTable dt = SellRecordProvider.GetAll();
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    protected void dg_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        dg.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // DataKeys is indexed like Items on the current page, so row i's key is the record ID
            // that belongs to the checkbox found in that row.
            for (int i = 0; i < dg.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
                if (cb.Checked)
                {
                    SellRecordProvider.Delete(Convert.ToInt32(dg.DataKeys[i].ToString()));
                }
            }
            Bind();
        }
        catch
        {
            Label2.Text = "系统错误，删除失败";
        }
    }
}
