/*
 * Lists property records for admins and lets them delete records or mark them audited. The query
 * string picks the view: lpname runs a name search, action picks recom, norecom, audited,
 * noaudited or all, and no parameter means all. On the first request SetAspNetPager sets the
 * pager's total for that view, BindCounts fills the two count labels, and BindGrid fetches one
 * page for the same view. Every later page change or bulk action calls BindGrid again, and
 * BindGrid reads the pager's current position.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;

/// <summary>
///	LouPans 的摘要说明。
/// </summary> 
public class fenvanex_LouPans : System.Web.UI.Page
{
	protected System.Web.UI.HtmlControls.HtmlHead Head1;
	protected System.Web.UI.WebControls.Label Label2;
	protected System.Web.UI.WebControls.HyperLink hlrecom;
	protected System.Web.UI.WebControls.Label lblrecom;
	protected System.Web.UI.WebControls.HyperLink hlnorecom;
	protected System.Web.UI.WebControls.HyperLink hlaudited;
	protected System.Web.UI.WebControls.HyperLink hlnoaudited;
	protected System.Web.UI.WebControls.Label lblnoaudited;
	protected System.Web.UI.WebControls.HyperLink hlall;
	protected System.Web.UI.WebControls.TextBox tblpname;
	protected System.Web.UI.WebControls.Button btnsearclouan;
	protected System.Web.UI.WebControls.DataGrid dg;
	protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.WebControls.Button Button2;
	protected System.Web.UI.HtmlControls.HtmlForm form1;

	protected void Page_Load(object sender, System.EventArgs e)
	{
		// A missing admin cookie makes the page write a script that sends the parent frame to
		// login.aspx, and Response.End then stops all further processing of the request.
		if (Common.GetCookie( "AdminLogin" ) == "")
		{
			Response.Write("<script>parent.location.href='login.aspx'</script>");
			Response.End();
		}
		else
		{
			// Setup runs only on the first request, because postbacks keep the grid and labels in
			// view state.
			if (!IsPostBack)
			{
				// The confirm returns false when the user cancels, and a false return stops the
				// button's postback.
				Button1.Attributes.Add("onclick","javascript:return confirm('确定要删除所选中的信息？不可恢复')");
				Button2.Attributes.Add("onclick","javascript:return confirm('确定要审核所选中的信息？')");
				// SetAspNetPager must run before BindGrid so that the pager's total describes the
				// same filter that BindGrid applies.
				SetAspNetPager();  
				BindCounts();
				BindGrid();
			}
		}
	}
	// 为页面控件计数
	private void BindCounts()
	{   
		DataTable dt0;
		// Each count query returns a table whose first cell holds the number. These labels always
		// show the unaudited and recommended totals, whichever view is selected.
		dt0 = LouPanProvider.GetCountsOfByIsAudited(false);
		lblnoaudited.Text = dt0.Rows[0][0].ToString();
		dt0.Dispose();
		DataTable dt1;
		dt1 = LouPanProvider.GetCountsOfByIsRecom(true);
		lblrecom.Text = dt1.Rows[0][0].ToString();
		dt1.Dispose();
	}
	
	private void BindByRecom(bool isRecom)
	{
		DataTable dt3;
		// The pager's StartRecordIndex is one-based, so the code subtracts 1 to get an offset. If
		// StartRecordIndex is 41 and PageSize is 20, the provider gets offset 40 and count 20.
		dt3 = LouPanProvider.GetByIsRecom(isRecom,AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
		dg.DataSource = dt3.DefaultView;
		dg.DataBind();
		dt3.Dispose();
	}
	
	private void BindByAudited(bool isAudited)
	{
		DataTable dt4;
		dt4 = LouPanProvider.GetByIsAudited(isAudited,AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
		dg.DataSource = dt4.DefaultView;
		dg.DataBind();
		dt4.Dispose();
	}

	private void BindAll()
	{
		DataTable dt;
		dt = LouPanProvider.GetAll(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
		dg.DataSource = dt.DefaultView;
		dg.DataBind();
		dt.Dispose();
	}
	
	// 绑定分页信息
	private void SetAspNetPager()
	{
		// A search name takes precedence over any action parameter. BindGrid checks the parameters
		// in the same order, so the count and the rows agree.
		if (Request.QueryString["lpname"] != null)
		{
			DataTable dt2;
			int count2;
			dt2 = LouPanProvider.GetCountsOfSearch(Request.QueryString["lpname"].ToString());
			count2 = Int32.Parse(dt2.Rows[0][0].ToString());
			dt2.Dispose();
			this.AspNetPager1.RecordCount = count2;
		}
		else
		{
			if (Request.QueryString["action"] != null)
			{
				string s;
				DataTable dt4;
				int count4;
				DataTable dt5;
				int count5;
				DataTable dt6;
				int count6;
				DataTable dt7;
				int count7;
				DataTable dt9;
				int count9;

				s = Request.QueryString["action"].ToString();
				// An action value that matches no case leaves RecordCount unset. BindGrid then
				// binds nothing and highlights no link.
				switch (s)
				{
					case "recom":
						dt4 = LouPanProvider.GetCountsOfByIsRecom(true);
						count4 = Int32.Parse(dt4.Rows[0][0].ToString());
						this.AspNetPager1.RecordCount = count4;
						dt4.Dispose();
						break;
					case "norecom":
						dt5 = LouPanProvider.GetCountsOfByIsRecom(false);
						count5 = Int32.Parse(dt5.Rows[0][0].ToString());
						this.AspNetPager1.RecordCount = count5;
						dt5.Dispose();
						break;
					case "audited":
						dt6 = LouPanProvider.GetCountsOfByIsAudited(true);
						count6 = Int32.Parse(dt6.Rows[0][0].ToString());
						this.AspNetPager1.RecordCount = count6;
						dt6.Dispose();
						break;
					case "noaudited":
						dt7 = LouPanProvider.GetCountsOfByIsAudited(false);
						count7 = Int32.Parse(dt7.Rows[0][0].ToString());
						this.AspNetPager1.RecordCount = count7;
						dt7.Dispose();
						break;
					case "all":
						dt9 = LouPanProvider.GetCountsOfAll();
						count9 = Int32.Parse(dt9.Rows[0][0].ToString());
						this.AspNetPager1.RecordCount = count9;
						dt9.Dispose();
						break;
				}				
			}
			else
			{
				// With no parameters the pager counts all records, matching the default branch of
				// BindGrid.
				DataTable dt3;
				int count3;
				dt3 = LouPanProvider.GetCountsOfAll();
				count3 = Int32.Parse(dt3.Rows[0][0].ToString());
				this.AspNetPager1.RecordCount = count3;
				dt3.Dispose();
			}
		}
		
	}
	
	private void BindGrid()
	{
		if (Request.QueryString["lpname"] != null)
		{
			DataTable dt1;
			dt1 = LouPanProvider.GetBySearch(Request.QueryString["lpname"].ToString(),AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
			dg.DataSource = dt1.DefaultView;
			dg.DataBind();
			dt1.Dispose();
		}
		else
		{
			if (Request.QueryString["action"] != null)
			{
				string s;
				
				s = Request.QueryString["action"].ToString();
				switch (s)
				{
					case "recom":
						BindByRecom(true);
						// The link for the active filter turns red and bold so the admin can see
						// which view is shown.
						hlrecom.ForeColor = System.Drawing.Color.Red;
						hlrecom.Font.Bold = true;
						break;
					case "norecom":
						BindByRecom(false);
						hlnorecom.ForeColor = System.Drawing.Color.Red;
						hlnorecom.Font.Bold = true;
						break;
					case "audited":
						BindByAudited(true);
						hlaudited.ForeColor = System.Drawing.Color.Red;
						hlaudited.Font.Bold = true;
						break;
					case "noaudited":
						BindByAudited(false);
						hlnoaudited.ForeColor = System.Drawing.Color.Red;
						hlnoaudited.Font.Bold = true;
						break;
					case "all":
						BindAll();
						hlall.ForeColor = System.Drawing.Color.Red;
						hlall.Font.Bold = true;
						break;
				}					
			}
			else
			{
				BindAll();
				hlall.ForeColor = System.Drawing.Color.Red;
				hlall.Font.Bold = true;
			}
		}
	}

	// 删除楼盘信息
	protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
	{			
		long id;
		// dg.DataKeys lists row keys in item order, so the clicked item's index gives that row's
		// record id.
		id = Int64.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
		if (LouPanProvider.Delete(id))
		{
			// The grid is reloaded only after a successful delete. On failure only the message
			// label changes.
			Label2.Text = Common.DelMsg(true);		
			this.BindGrid();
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
			// Cell 0 holds the delete control, and the confirm stops the delete command when the
			// user cancels.
			e.Item.Cells[0].Attributes.Add("onclick","javascript:return confirm('确定删除？无法恢复，请慎重！')");
		}
	}
	protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
	{
		// This updates only the DataGrid's own page index. The rows themselves are still fetched
		// by the AspNetPager position inside BindGrid.
		this.dg.CurrentPageIndex = e.NewPageIndex;
		this.BindGrid();
	}
	protected void Button1_Click(object sender, System.EventArgs e)
	{
		// Items[i] and DataKeys[i] refer to the same row. The cast assumes every data row contains
		// a CheckBox1 control.
		for (int i = 0; i < dg.Items.Count; i++)
		{
			CheckBox Cbox =(CheckBox)dg.Items[i].FindControl("CheckBox1");
			if (Cbox.Checked == true)
			{
				// The result of each delete is ignored, so a failed row is skipped without any
				// message.
				LouPanProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
			}
		}
		this.BindGrid();
	}
	protected void Button2_Click(object sender, System.EventArgs e)
	{
		for (int i = 0; i < dg.Items.Count; i++)
		{
			CheckBox Cbox =(CheckBox)dg.Items[i].FindControl("CheckBox2");
			if (Cbox.Checked == true)
			{
				// Passing true marks each checked record as audited. The grid is then rebound once
				// after the loop.
				LouPanProvider.AuditedLouPan(Convert.ToInt64(dg.DataKeys[i].ToString()),true);
			}
		}
		this.BindGrid();
	}
	
	#region Application controls events  handlers

	// AspNetpager翻页
	protected void AspNetPager1_PageChanged(object sender, System.EventArgs e)
	{
		// BindGrid reads the pager's new StartRecordIndex, but the count labels and RecordCount
		// are not recomputed here.
		BindGrid();
	}
	#endregion

	#region Page button events have been created 
	protected void btnsearclouan_Click(object sender, System.EventArgs e)
	{
		// An empty box does nothing. Any other text is trimmed and sent as lpname, so a box
		// holding only spaces leads to a search for an empty name. The redirect starts a fresh
		// request that takes the search branch.
		if ((tblpname.Text != ""))
		{
			Response.Redirect("LouPans.aspx?lpname=" + tblpname.Text.Trim());	
		}
	}
	#endregion
}
