/*
 * Admin page that lists search records in a DataGrid and deletes the ones that are checked.
 * Without an AdminLogin cookie it sends script that moves the parent frame to login.aspx, then
 * ends the response. On the first load it attaches a confirm prompt to the delete button and binds
 * the grid. Paging and deleting both rebind from the full SearchRecordProvider.GetAll table.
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
using Wuqi.Webdiyer;

public partial class admin_Rent_SearchRecord : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if (!Page.IsPostBack)
            {
                Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                Bind();
            }
        }
    }
    /// <summary>
    /// Loads every record on each call and lets the DataGrid pick the current page. On an error the
    /// grid is left unbound.
    /// </summary>
    private void Bind()
    {
        try
        {
            DataTable dt = SearchRecordProvider.GetAll();
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        catch
        { }
    }

    protected void dg_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        this.dg.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // dg.DataKeys[i] belongs to dg.Items[i], so each checked row on the current page maps
            // to its key.
            for (int i = 0; i < dg.Items.Count; i++)
            {
                CheckBox chk = (CheckBox)dg.Items[i].FindControl("CheckBox1");
                if (chk.Checked)
                {
                    SearchRecordProvider.Delete(Convert.ToInt32(dg.DataKeys[i].ToString()));
                }
            }
            Bind();
        }
        catch
        {
            // A failure stops the loop partway through, and deletes already done stay done.
            this.Label2.Text = "系统错误，删除失败";
        }
    }
}
