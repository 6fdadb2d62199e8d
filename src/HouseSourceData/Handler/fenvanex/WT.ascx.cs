/*
 * Lists every record from WeiTouProvider for an admin and deletes single rows or all checked rows
 * by their 64-bit keys. BindAll reloads the full list after each delete and page change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

/// <summary>
///	WT 的摘要说明。
/// </summary> 
public class fenvanex_WT : System.Web.UI.Page
{
	protected System.Web.UI.WebControls.Label Label2;
	protected System.Web.UI.WebControls.DataGrid dg;
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.HtmlControls.HtmlForm form1;

	protected void Page_Load(object sender, System.EventArgs e)
	{
		// A missing admin cookie sends the parent frame to login.aspx and ends the response.
		if (Common.GetCookie( "AdminLogin" ) == "")
		{
			Response.Write("<script>parent.location.href='login.aspx'</script>");
			Response.End();
		}
		else
		{
			if (!IsPostBack)
			{
				Button1.Attributes.Add("onclick","javascript:return confirm('确定要删除所选中的信息？不可恢复')");
				this.BindAll();
			}
		}
	}

	private void BindAll()
	{
		DataTable dt;
		// The full set is fetched, and the DataGrid pages it in memory.
		dt = WeiTouProvider.GetAll();
		dg.DataSource = dt.DefaultView;
		dg.DataBind();
		dt.Dispose();
	}
	protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
	{			
		long id;
		// The clicked item's index selects its key in DataKeys, which is parsed as a 64-bit id.
		id = Int64.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
		// The grid is rebound only when the delete succeeds. Otherwise only the failure message is
		// shown.
		if (WeiTouProvider.Delete(id))
		{
			Label2.Text = Common.DelMsg(true);		
			this.BindAll();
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
			e.Item.Cells[0].Attributes.Add("onclick","javascript:return confirm('确定删除？无法恢复，请慎重！')");
		}
	}
	protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
	{
		// The page index is set before BindAll so that the rebinding shows the new page.
		this.dg.CurrentPageIndex = e.NewPageIndex;
		this.BindAll();
	}
	protected void Button1_Click(object sender, System.EventArgs e)
	{
		// Each checked CheckBox1 row is deleted by the key at the same position. Individual
		// results are ignored, and the list is rebound once at the end.
		for (int i = 0; i < dg.Items.Count; i++)
		{
			CheckBox Cbox =(CheckBox)dg.Items[i].FindControl("CheckBox1");
			if (Cbox.Checked == true)
			{
				WeiTouProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
			}
		}
		this.BindAll();
	}
}
