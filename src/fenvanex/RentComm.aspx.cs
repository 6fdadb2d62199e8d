/*
 * Lists all comments in a self-paging DataGrid for a signed-in administrator and deletes them one
 * at a time or by ticked checkbox. The grid is rebound after each change.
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

public class fenvanex_RentComm : System.Web.UI.Page
{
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
            if(!Page.IsPostBack)
            {
                Button1.Attributes.Add("onclick","javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                Bind();
            }
        }
    }
    
    private void Bind()
    {
        DataTable dt=CommentProvider.GetAll();
        // Ceiling division gives the page count: 45 rows at PageSize 20 give (45+19)/20 = 3 pages.
        int pages=(dt.Rows.Count+dg.PageSize-1)/dg.PageSize;
        // After deletions, the current page can lie past the last page. It is then pulled back to
        // the last page, or to 0 when the table is empty (0 pages gives Math.Max(-1,0)). Page 0
        // itself is never changed.
        if(dg.CurrentPageIndex>0 && dg.CurrentPageIndex>=pages)
        {
            dg.CurrentPageIndex=Math.Max(pages-1,0);
        }
        dg.DataSource=dt.DefaultView;
		dg.DataBind();
		dt.Dispose();
    }
	protected void Button1_Click(object sender, EventArgs e)
	{
		// Each checked row's position gives its DataKeys entry, which is the comment ID to delete.
		for(int i=0;i<dg.Items.Count;i++)
		{
			CheckBox cb=(CheckBox)dg.Items[i].FindControl("CheckBox1");
			if(cb.Checked)
			{
			    CommentProvider.Delete(Convert.ToInt32(dg.DataKeys[i].ToString()));
			}
		}
		Bind();
	}
	protected void dg_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	{
        int id=Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());

        // On failure the grid is not rebound, so the row stays visible beside the failure message.
        if(CommentProvider.Delete(id))
        {
            Label2.Text = Common.DelMsg(true);
            Bind();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
	}
	protected void dg_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
	{ 
		if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			e.Item.Cells[0].Attributes.Add("onclick","javascript:return confirm('确定删除此信息？')");
		}
	}
	protected void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
	{
        dg.CurrentPageIndex = e.NewPageIndex;
		Bind();
	}
}
