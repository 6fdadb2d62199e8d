/*
 * Lets an admin review sale comments from SellCommentProvider and delete one row or every checked
 * row. Bind fetches the whole list, and each delete or page change calls it again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

/// <summary>
///	SellComm 的摘要说明。
/// </summary> 
public class fenvanex_SellComm : System.Web.UI.Page
{
	protected System.Web.UI.WebControls.Label Label2;
	protected System.Web.UI.WebControls.DataGrid dg;
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.HtmlControls.HtmlForm form1;	
 
	protected void Page_Load(object sender, System.EventArgs e)
	{
		// Without the admin cookie the parent frame is sent to login.aspx and the response ends.
		if (Common.GetCookie( "AdminLogin" ) == "")
		{
			Response.Write("<script>parent.location.href='login.aspx'</script>");
			Response.End();
		}
		else
		{
			// this.Page.IsPostBack is the same flag as IsPostBack, so binding happens only on the
			// first request.
			if (!this.Page.IsPostBack)
			{
				Button1.Attributes.Add("onclick","javascript:return confirm('确定要删除所选中的信息？不可恢复')");
				this.Bind();
			}
		}
	}
	private void Bind()
	{
		DataTable dt;
		// Every comment is fetched, and paging happens inside the DataGrid.
		dt = SellCommentProvider.GetAll();
		dg.DataSource = dt.DefaultView;
		dg.DataBind();
		dt.Dispose();
	}
	protected void Button1_Click(object sender, System.EventArgs e)
	{
		// Rows are matched to keys by position. The result of each delete is ignored, and Bind
		// runs once after the loop.
		for (int i = 0; i < dg.Items.Count; i++)
		{
			CheckBox Cbox =(CheckBox)dg.Items[i].FindControl("CheckBox1");
			if (Cbox.Checked == true)
			{
				SellCommentProvider.Delete(Convert.ToInt32(dg.DataKeys[i].ToString()));
			}
		}
		this.Bind();
	}
	protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
	{			
		int id;
		// Convert.ToInt32 throws if the row key is not numeric text.
		id = Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());
		if (SellCommentProvider.Delete(id))
		{
			// The list is rebound only when the delete succeeds.
			Label2.Text = Common.DelMsg(true);		
			this.Bind();
		}
		else
		{
			Label2.Text = Common.DelMsg(false);
		}
	}
	protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
	{
		if (e.Item.ItemType ==ListItemType.Item || e.Item.ItemType ==ListItemType.AlternatingItem)
		{
			e.Item.Cells[0].Attributes.Add("onclick","javascript:return confirm('确定删除此信息？')");
		}
	}
	protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
	{
		// The page index is set first so that Bind renders the requested page.
		this.dg.CurrentPageIndex = e.NewPageIndex;
		this.Bind();
	}
}
