/*
 * Serves the admin view of forum posts: a request without the admin login cookie is sent to
 * login.aspx, and otherwise query-string keys pick which posts fill the grid. SetAspNetPager
 * counts the rows matching the filter for the pager and fills NoAudited and AllCounts. BindData
 * then fetches one page of rows using the pager's start index and page size, and both methods read
 * the same query keys to choose their filter. Deleting a post first deducts points from its author
 * and sends them a message. Auditing marks the checked posts as audited.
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

public partial class admin_BBS : System.Web.UI.Page
{
    /// <summary>
    /// Total number of posts as text. SetAspNetPager sets it on every call, whatever filter is
    /// active, and as a public field it can be read from the page markup.
    /// </summary>
    public String AllCounts;
    /// <summary>
    /// Number of posts not yet audited, as text, from GetCountsOfAudited(false). It is refreshed
    /// wherever SetAspNetPager runs.
    /// </summary>
    public string NoAudited;
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty cookie value means no admin login. The script moves the parent window, not just
        // this frame, and Response.End stops the request so nothing below runs.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
            return;
        }
        // Setup runs only on the first request. On postbacks, the web-control attributes and the
        // grid rows are restored from view state, so the click handlers see the same rows and keys
        // that were rendered.
        if (!IsPostBack)
        {
            Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的贴子？不可恢复')");
            Button2.Attributes.Add("onclick", "javascript:return confirm('确定审核选中信息？')");
            SetAspNetPager();
            BindData();
        }
    }
    /// <summary>
    /// //设置分页空间
    /// </summary>
    private void SetAspNetPager()
    {
        //首先检查一下有多少条不合格的贴子
        DataTable dtOfAuditedCounts = BBSProvider.GetCountsOfAudited(false);
        // Both totals are read on every call, even when another filter sets the pager. The count
        // is the first cell of the first row: an empty table throws at Rows[0], and a non-numeric
        // cell makes int.Parse throw.
        int countOfAuditedCounts = int.Parse(dtOfAuditedCounts.Rows[0][0].ToString());
        DataTable dtOfAllCounts = BBSProvider.GetCountsOfAll();
        int countOfAll = int.Parse(dtOfAllCounts.Rows[0][0].ToString());

        // An action key wins, but only action=noaudited is handled, so any other action value
        // leaves RecordCount unchanged. Without an action, cid beats sid, and a request with
        // neither, including one carrying only bid, counts all posts.
        if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            if (action == "noaudited")
            {

                AspNetPager1.RecordCount = countOfAuditedCounts;
                dtOfAuditedCounts.Dispose();
            }
        }
        else
        {
            if (Request.QueryString["cid"]!=null)
            {
                // A non-numeric cid makes int.Parse throw, which ends the request with an error.
                int cid = int.Parse(Request.QueryString["cid"].ToString());
                DataTable dtCounts = BBSProvider.GetCountsOfCid(cid);
                int counts = int.Parse(dtCounts.Rows[0][0].ToString());
                dtCounts.Dispose();
                AspNetPager1.RecordCount = counts;
            }
            else
            {
                if (Request.QueryString["sid"]!=null)
                {
                    int sid = int.Parse(Request.QueryString["sid"].ToString());
                    DataTable dtCounts = BBSProvider.GetCountsOfSid(sid);
                    int counts = int.Parse(dtCounts.Rows[0][0].ToString());
                    dtCounts.Dispose();
                    AspNetPager1.RecordCount = counts;
                }
                else
                {
                    AspNetPager1.RecordCount = countOfAll;
                    dtOfAllCounts.Dispose();
                }
            }
        }
        NoAudited = countOfAuditedCounts.ToString();
        AllCounts = countOfAll.ToString();
    }
    private void BindData()
    {
        // This follows SetAspNetPager's choice of filter, but checks bid first in the no-action
        // branch. A bid request shows that one post without paging, and an action other than
        // noaudited binds nothing.
        if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            if (action == "noaudited")
            {
                // StartRecordIndex - 1 is passed as the row offset: with a start index of 41 and
                // PageSize 20, the provider is asked for 20 rows starting at offset 40.
                DataTable dtOfNoAudited = BBSProvider.GetByAudited(false, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dg.DataSource = dtOfNoAudited.DefaultView;
                dg.DataBind();
                dtOfNoAudited.Dispose();
            }
        }
        else
        {
            if (Request.QueryString["bid"]!=null)
            {
                long bid = long.Parse(Request.QueryString["bid"].ToString());
                // A lookup by post id. No offset or page size is applied, so the pager total does
                // not describe these rows.
                DataTable dtSigle = BBSProvider.GetSingleDT(bid);
                dg.DataSource = dtSigle.DefaultView;
                dg.DataBind();
                dtSigle.Dispose();
            }
            else if (Request.QueryString["cid"]!=null)
            {
                int cid = int.Parse(Request.QueryString["cid"].ToString());
                DataTable dtOfCid = BBSProvider.GetByCidAudited(cid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dg.DataSource = dtOfCid.DefaultView;
                dg.DataBind();
                dtOfCid.Dispose();
            }
            else if (Request.QueryString["sid"]!=null)
            {
                int sid = int.Parse(Request.QueryString["sid"].ToString());
                DataTable dtOfSid = BBSProvider.GetBySidAudited(sid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dg.DataSource = dtOfSid.DefaultView;
                dg.DataBind();
                dtOfSid.Dispose();
            }
            else
            {
                DataTable dtOfAll = BBSProvider.GetAll(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dg.DataSource = dtOfAll.DefaultView;
                dg.DataBind();
                dtOfAll.Dispose();
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Grid item i and DataKeys[i] describe the same row, because the grid was rebuilt from
        // view state. That is what maps each checked box to the right post id.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                // UpdateUserScores reads the author's Uid from the post's own row, so it can only
                // run while that row still exists.
                UpdateUserScores(Convert.ToInt64(dg.DataKeys[i].ToString()));//在删除贴子之前必须先进行用户积分处理
                BBSProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
            }
        }
        // Only the grid is rebound here. The pager total and the two count fields keep the values
        // they had before the deletions.
        BindData();
    }
    private void UpdateUserScores(long bid)
    {
        // The reader is closed right after Uid is taken, before the settings and user queries run.
        SqlDataReader dr = BBSProvider.GetSingle(bid);
        dr.Read();
        long uId = long.Parse(dr["Uid"].ToString());
        dr.Close();
        dr.Dispose();
        // A Uid of 0 skips both the point deduction and the message.
        if (uId != 0)
        {
            DataTable dt = BBSSettingsProvider.GetSetting();
            int perScores = int.Parse(dt.Rows[0]["ScoreOfOnePost"].ToString());
            dt.Dispose();
            int currentScores = Common.GetUserScores(uId);
            // The new score is clamped at zero: with 7 points and ScoreOfOnePost 10, 7 - 10 = -3
            // becomes 0; with 25 points the new score is 15.
            int counts = currentScores - perScores;
            if (counts <= 0) counts = 0;
            UserProvider.UpdateUserScore(uId, counts);
            // The message tells the author that the post was removed as unacceptable and states
            // the number of points taken.
            MsgProvider.Add("", "由于您发表不合格的贴子，现已被管理员删除，同时扣除您" + perScores.ToString() + "个积分", DateTime.Now, uId, false);
        }
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // ItemIndex is the row's position on the current grid page, which is also its index into
        // DataKeys.
        long id = long.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        UpdateUserScores(id);
        // Points are already deducted at this point. On success both the totals and the grid are
        // refreshed; on failure only the totals are recomputed and the grid stays as it was.
        if (BBSProvider.Delete(id))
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
        // Only data rows get the confirmation prompt on their first cell; header, footer and pager
        // rows are skipped. ItemCreated also fires when items are rebuilt on postback, so the
        // prompt is present on every render.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // The new page of rows is fetched first, and the counts are recomputed after it.
        BindData();
        SetAspNetPager();
    }
    protected void btnsearchreply_Click(object sender, EventArgs e)
    {
        // Empty text does nothing. Text that is only spaces passes this check and arrives as an
        // empty bid, which long.Parse in BindData cannot parse.
        if (tbbid.Text != "")
        {
            Response.Redirect("BBS.aspx?bid=" + tbbid.Text.Trim());
        }
    }
    /// <summary>
    /// Runs one count query per call and returns the first cell of the result as text.
    /// </summary>
    public string ReturnReplyCounts(long bid)
    {
        DataTable dt = BBSReplyProvider.GetCountsOfBid(bid);
        string all = dt.Rows[0][0].ToString();
        dt.Dispose();
        return all;
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb2 = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (cb2.Checked)
            {
                // Checked rows are set to audited one by one. Unchecked rows are left alone and
                // are never set back to unaudited.
                BBSProvider.AuditedInfo(Convert.ToInt64(dg.DataKeys[i].ToString()),true);
            }
        }
        // Unlike the bulk delete, this also recomputes the pager and the counts, after rebinding
        // the grid.
        BindData();
        SetAspNetPager();
    }
}
