/*
 * Admin page that lists forum replies in a paged grid and lets the admin delete or approve them.
 * The query string picks the view: action=noaudited shows unapproved replies, bid shows every
 * reply of one post, and no parameter shows approved replies. SetAspNetPager sets the pager's
 * record count and the two public totals for the same view that BindData then fills. Both methods
 * read only the query string and the pager, so after a delete or approval they are simply called
 * again. Without a non-empty AdminLogin cookie the page does not render.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_BBS_Reply : System.Web.UI.Page
{
    /// <summary>
    /// Set by SetAspNetPager to the count of approved replies as text; it stays null until that
    /// method runs.
    /// </summary>
    public string AllCounts;
    /// <summary>
    /// Count of unapproved replies as text, also filled by SetAspNetPager.
    /// </summary>
    public string NoAudited;

    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty AdminLogin cookie means no admin session: the parent frame is sent to
        // login.aspx and Response.End stops the rest of the page.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            // The confirm prompts and first page are set only on the first request; on postbacks
            // the event handlers do the rebinding.
            if (!IsPostBack)
            {
                Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                Button2.Attributes.Add("onclick", "javascript:return confirm('确定审核选中信息？')");
                // The pager's record count is set before BindData, which reads StartRecordIndex
                // and PageSize from the pager.
                SetAspNetPager();
                BindData();
            }
        }
    }

    private void SetAspNetPager()
    {
        // Both totals are fetched on every call, whatever the view, because NoAudited and
        // AllCounts are set from them at the end; each result's first cell is parsed as an int.
        DataTable dtn = BBSReplyProvider.GetCountsOfAudited(false);
        int counts_n = int.Parse(dtn.Rows[0][0].ToString());

        DataTable dta = BBSReplyProvider.GetCountsOfAudited(true);
        int counts_a = int.Parse(dta.Rows[0][0].ToString());

        if (Request.QueryString["action"] != null)
        {
            // Only action=noaudited sets a record count here; any other action value leaves the
            // pager's count as it was.
            if (Request.QueryString["action"].ToString() == "noaudited")   //未审核
            {
                AspNetPager1.RecordCount = counts_n;
                dtn.Dispose();
            }
        }
        else if (Request.QueryString["bid"] != null)   //坛子中在显示全部回复时
        {
            // bid must parse as a long, or long.Parse throws FormatException.
            long bid = long.Parse(Request.QueryString["bid"].ToString());
            DataTable dt = BBSReplyProvider.GetCountsOfBid(bid);
            int rcounts = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            AspNetPager1.RecordCount = rcounts;
        }
        else
        {
            AspNetPager1.RecordCount = counts_a;   //已审核
            dta.Dispose();
        }

        NoAudited = counts_n.ToString();   //未审核
        AllCounts = counts_a.ToString();   //已审核
    }

    private void BindData()
    {        
        if (Request.QueryString["action"] != null)
        {
            if (Request.QueryString["action"].ToString() == "noaudited")   //未审核
            {
                // The pager's start index is treated as 1-based, so 1 is subtracted to get a row
                // offset: a StartRecordIndex of 41 with PageSize 20 fetches 20 rows from offset
                // 40.
                DataTable dt = BBSReplyProvider.GetByAudited(false, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();
            }
        }
        else   //全部回复
        {
            // This branch pairs with the GetCountsOfBid branch in SetAspNetPager, so the pager
            // count and rows cover the same post.
            if (Request.QueryString["bid"] != null)   //坛子中全部回复
            {
                long bid = long.Parse(Request.QueryString["bid"].ToString());
                DataTable dt = BBSReplyProvider.GetByBid(bid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();
            }
            else
            {
                DataTable dt = BBSReplyProvider.GetByAudited(true, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();
            }
        }
    }

    /// <summary>
    /// Deletes every reply on the current page whose CheckBox1 is ticked; DataKeys is indexed in
    /// step with Items, so key i belongs to row i.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)   //删除
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                BBSReplyProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
            }
        }

        // Only the grid is rebound here; the pager count and totals are not recomputed, unlike the
        // single-row delete and the approve button.
        BindData();       
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        long bid = long.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        // On success both counts and grid are refreshed; on failure only the counts, so the grid
        // keeps showing the row.
        if (BBSReplyProvider.Delete(bid))
        {
            Label2.Text = Common.DelMsg(true);
            SetAspNetPager();
            BindData();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
            SetAspNetPager();
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // The type check limits the confirm prompt to data rows, leaving header, footer and pager
        // rows out.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
 
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // BindData runs first, using the pager state already moved by the page change, then the
        // counts are refreshed.
        BindData();
        SetAspNetPager();

    }
    protected void btnsearchreply_Click(object sender, EventArgs e)
    {
        // A non-empty post id reloads the page with it in the query string, switching to the
        // per-post view.
        if (tbbid.Text != "")
        {
            Response.Redirect("BBS_Reply.aspx?bid=" + tbbid.Text.Trim());
        }
    }
    /// <summary>
    /// Approves each reply ticked in CheckBox2 by calling AuditedInfo with true, then refreshes
    /// grid and counts.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)    //审核
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (cb.Checked)
            {
                BBSReplyProvider.AuditedInfo(Convert.ToInt64(dg.DataKeys[i].ToString()), true);
            }
        }

        BindData();
        SetAspNetPager();
    }
}
