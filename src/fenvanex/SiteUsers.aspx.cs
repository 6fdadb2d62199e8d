/*
 * Lists site users for a signed-in administrator, filtered either by the action query value
 * (audited, noaudited, gold or all) or by a kw search term. The admin can delete or audit the
 * ticked rows. On the first load, BindCounts fills the two summary labels, SetAspNetPager stores
 * the matching total in the AspNetPager, and BindGrid fetches the rows. Filtered lists fetch one
 * page at a time from the pager's start index and size, while a keyword search fetches all matches
 * at once. Searching redirects to this page with kw in the query string, so a search is handled as
 * an ordinary first load.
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

public class fenvanex_SiteUsers : System.Web.UI.Page
{
    protected Label Label2;
    protected TextBox TextBox1;
    protected Button Button3;
    protected HyperLink hlaudited;
    protected HyperLink hlnoaudited;
    protected Label lblnoaudited;
    protected HyperLink hlgold;
    protected Label lblgold;
    protected HyperLink hlall;
    protected DataGrid dg;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected Button Button1;
    protected Button Button2;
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
            if(!IsPostBack)
            {
                Button1.Attributes.Add("onclick","javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                // Both bulk buttons ask in the browser first. Cancel makes confirm return false,
                // and the postback never happens.
                Button2.Attributes.Add("onclick", "javascript:return confirm('确定要审核所选中的信息？')");
                SetAspNetPager();
                
                BindCounts();
                BindGrid();
            }
        }
    }
    
    private void BindCounts()
    {
        // Each count query yields one cell. The first label gets the number of users not yet
        // audited, and the second gets the count for Degree true, which is the set the gold filter
        // also lists.
        DataTable dt=UserProvider.GetCountsOfbyIsAudited(false);
        lblnoaudited.Text=dt.Rows [0][0].ToString ();
        dt.Dispose();
        
        DataTable dt1 =UserProvider.GetCountsOfByDegree(true);
        lblgold.Text=dt1.Rows[0][0].ToString();
        dt1.Dispose();
    }
    
    private void BindByAudited(bool isAudited)
    {
        // StartRecordIndex is 1-based. On page 2 with PageSize 15 it is 16, so the offset passed
        // is 15.
        DataTable dt=UserProvider.GetByIsAudited(isAudited,AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
        dg.DataSource=dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindAll()
    {
        DataTable dt=UserProvider.GetAllUsers(AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
        dg.DataSource=dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindGold(bool de)
    {
        DataTable dt=UserProvider.GetByDegree(de,AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
        dg.DataSource=dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void SetAspNetPager()
    {
        // Here an action is checked before kw. The count of all users is used only when the query
        // string is completely empty; any other query leaves RecordCount unset.
        if(Request.QueryString["action"]!=null)
        {
            string action=Request.QueryString["action"].ToString();
            switch(action)
            {
                case "audited":
                    DataTable dt=UserProvider.GetCountsOfbyIsAudited(true);
                    int count=int.Parse(dt.Rows[0][0].ToString());
                    AspNetPager1.RecordCount=count;
                    dt.Dispose();
                    break;
                case "noaudited":
                    DataTable db=UserProvider.GetCountsOfbyIsAudited(false);
                    int count2=int.Parse(db.Rows[0][0].ToString());
                    AspNetPager1.RecordCount=count2;
                    db.Dispose();
                    break;
                case "all":
                    DataTable db2=UserProvider.GetCountsOfAll();
                    int count3=int.Parse(db2.Rows[0][0].ToString());
                    AspNetPager1.RecordCount=count3;
                    db2.Dispose();
                    break;
                case "gold":
                    DataTable dm=UserProvider.GetCountsOfByDegree(true);
                    int count5=int.Parse(dm.Rows[0][0].ToString());
                    AspNetPager1.RecordCount=count5;
                    dm.Dispose();
                    break;
                default:
                    break;
            }
        }
        else if(Request.QueryString["kw"]!=null)
        {
            // The search count uses the kw value as QueryString returns it, already URL-decoded.
            DataTable dt=UserProvider.GetCountsOfSearchUser(Request.QueryString["kw"].ToString());
            int count=int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            AspNetPager1.RecordCount=count;
        }
        else if(Request.QueryString.Count==0)
        {
            DataTable dt=UserProvider.GetCountsOfAll();
            int count=int.Parse(dt.Rows[0][0].ToString());
            AspNetPager1.RecordCount=count;
            dt.Dispose();
        }
    }
    
    private void BindGrid()
    {
        // Here kw is checked before action. A search binds every match that SearchUser returns,
        // not a pager slice. When the query string holds neither key and is not empty, nothing is
        // bound.
        if(Request.QueryString["kw"]!=null)
        {
            DataTable dt=UserProvider.SearchUser(Request.QueryString["kw"].ToString());
            dg.DataSource=dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        else if(Request.QueryString["action"]!=null)
        {
            string action=Request.QueryString["action"].ToString();
            switch(action)
            {
                case "audited":
                    BindByAudited(true);
                    hlaudited.ForeColor=System.Drawing.Color.Red;
                    hlaudited.Font.Bold=true;
                    break;
                case "noaudited":
                    BindByAudited(false);
                    hlnoaudited.ForeColor=System.Drawing.Color.Red;
                    hlnoaudited.Font.Bold=true;
                    break;
                case "all":
                    BindAll();
                    hlall.ForeColor=System.Drawing.Color.Red;
                    hlall.Font.Bold=true;
                    break;
                case "gold":
                    BindGold(true);
                    hlgold.ForeColor = System.Drawing.Color.Red;
                    hlgold.Font.Bold = true;
                    break;
            }
        }
        else if(Request.QueryString.Count==0)
        {
            BindAll();
            hlall.ForeColor=System.Drawing.Color.Red;
            hlall.Font.Bold=true;
        }
    }
	
	protected void dg_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	{
	    // The row's position on the page indexes DataKeys to get the user ID.
	    long id=long.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
	    SqlDataReader sdr=UserProvider.GetAccByID(id );
	    sdr.Read ();
	        // On success, the grid is rebound with the current filter. On failure, the message is
	        // shown and the method returns.
	        if(UserProvider.Delete(id))
	        {
	            Label2.Text = Common.DelMsg(true);
	            BindGrid();
	        }
	        else
	        {
	            Label2.Text = Common.DelMsg(false);
	            return;
	        }
        sdr.Dispose();
	}
	protected void dg_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
	{ 
		if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			// Only data rows get the confirm, attached to the first cell; header, footer and pager
			// rows are skipped.
			e.Item.Cells[0].Attributes.Add("onclick","javascript:return confirm('确定删除？无法恢复，请慎重！')");
		}
	}
	protected void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
	{
        dg.CurrentPageIndex = e.NewPageIndex;
		BindGrid();
	}
	
	private string GetAcc(long uid)
	{
	    try
	    {
	    SqlDataReader sdr = UserProvider.GetAccByID(uid);
	    sdr.Read();
	    // Reads the LoginAcc column of the first row. Any failure, such as there being no row,
	    // yields an empty string.
	    string retstr=sdr["LoginAcc"].ToString();
	    sdr.Dispose();
	    return retstr;
	    }
	    catch
	    {
	        return "";
	    }
	}
    protected void Button1_Click(object sender, EventArgs e)
    {
		for(int i=0;i<dg.Items.Count;i++)
		{
			// CheckBox1 marks rows for deletion, while Button2 reads a separate CheckBox2 for
			// auditing, so the two selections are independent.
			CheckBox cb=(CheckBox)dg.Items[i].FindControl("CheckBox1");
			if(cb.Checked)
			{
			    UserProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
			}
		}
		BindGrid();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (cb.Checked)
            {
                // Each ticked user is marked audited with true, one call per row. The grid is then
                // rebound with the current filter.
                UserProvider.AuditedUser(Convert.ToInt64(dg.DataKeys[i].ToString()), true);
            }
        }
        BindGrid();
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // The pager has moved to the new page, and rebinding fetches that slice.
        BindGrid();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        if(TextBox1.Text.Trim()!="")
            BindSearch(TextBox1.Text);
    }

    private void BindSearch(string kw)
    {
        if (kw != "")
            Response.Redirect("siteusers.aspx?kw=" + Server.UrlEncode(kw));
    }
}
