/*
 * Admin list of news articles, filtered by the query string. A newsid shows that one item. An
 * action of recom, norecom, audited, noaudited or all picks a filter, and no parameter means all.
 * SetAspNetPager gives the pager the record count for the same filter that BindGrid then pages
 * through, and BindGrid marks the active filter link. Rows can be deleted singly or in bulk
 * through CheckBox1, audited in bulk through CheckBox2, or looked up by id.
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
using System.Drawing;

public partial class fenvanex_News : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
            return;
        }
        if (!IsPostBack)
        {
            // The confirm prompts return false when cancelled, which stops the postback in the
            // browser.
            Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
            Button2.Attributes.Add("onclick", "javascript:return confirm('确定要审核所选中的信息？')");
            // The record count must be set before BindGrid, because the page offset it reads from
            // AspNetPager1 depends on it.
            SetAspNetPager();
            BindCounts();
            BindGrid();
        }
    }
    /// <summary>
    /// Each count query returns a one-row table whose first cell is the count. These labels are
    /// filled only on the first load, so deletes and audits do not update them.
    /// </summary>
    private void BindCounts()
    {
        DataTable dt = NewsProvider.GetCountsOfByIsAudited(false);
        lblnoaudited.Text = dt.Rows[0][0].ToString();
        dt.Dispose();
        DataTable dt2 = NewsProvider.GetCountsOfByIsRecom(true);
        lblrecom.Text = dt2.Rows[0][0].ToString();
        dt2.Dispose(); ;
    }
    private void BindByRecom(bool isRecom)
    {
        // StartRecordIndex minus one gives a zero-based offset. For example, a StartRecordIndex of
        // 41 with PageSize 20 asks for 20 rows starting at offset 40.
        DataTable dt = NewsProvider.GetByIsRecom(isRecom,(AspNetPager1.StartRecordIndex-1),AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindByAudited(bool isAudited)
    {
        DataTable dt = NewsProvider.GetByIsAudited(isAudited, (AspNetPager1.StartRecordIndex - 1), AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindAll()
    {
        DataTable dt = NewsProvider.GetAll((AspNetPager1.StartRecordIndex - 1), AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }

    /// <summary>
    /// Sets AspNetPager1.RecordCount to the number of items matching the current filter. A newsid
    /// counts as one record. An action value not in the switch leaves RecordCount unchanged.
    /// </summary>
    private void SetAspNetPager()
    {
        if (Request.QueryString["newsid"] != null)
        {
            AspNetPager1.RecordCount = 1;
        }
        else if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            switch (action)
            {
                case "recom":
                    DataTable dtrecom = NewsProvider.GetCountsOfByIsRecom(true);
                    int recom = int.Parse(dtrecom.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = recom;
                    dtrecom.Dispose();
                    break;
                case "norecom":
                    DataTable dtnorecom = NewsProvider.GetCountsOfByIsRecom(false);
                    int norecom = int.Parse(dtnorecom.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = norecom;
                    dtnorecom.Dispose();
                    break;
                case "audited":
                    DataTable dtaudited = NewsProvider.GetCountsOfByIsAudited(true);
                    int audited = int.Parse(dtaudited.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = audited;
                    dtaudited.Dispose();
                    break;
                case "noaudited":
                    DataTable dtnoaudited = NewsProvider.GetCountsOfByIsAudited(false);
                    int noaudited = int.Parse(dtnoaudited.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = noaudited;
                    dtnoaudited.Dispose();
                    break;
                case "all":
                    DataTable dtall = NewsProvider.GetCountsOfAll();
                    int all = int.Parse(dtall.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = all;
                    dtall.Dispose();
                    break;
            }
        }
        else
        {
            DataTable dtall = NewsProvider.GetCountsOfAll();
            int all = int.Parse(dtall.Rows[0][0].ToString());
            AspNetPager1.RecordCount = all;
            dtall.Dispose();
        }
    }
    private void BindGrid()
    {
        // A non-numeric newsid makes long.Parse throw, and nothing here catches it.
        if (Request.QueryString["newsid"] != null)
        {
            DataTable dt = NewsProvider.GetSingleDT(long.Parse(Request.QueryString["newsid"].ToString()));
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        else if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            // An action not listed here binds nothing and highlights no link.
            switch (action)
            {
                case "recom":
                    BindByRecom(true);
                    // The link for the active filter is shown in bold red.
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

    /// <summary>
    /// DataKeys at the clicked row's ItemIndex gives that row's news id. The grid is rebound only
    /// when the delete succeeds, and the pager count is left as it was.
    /// </summary>
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        long newsid = long.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (NewsProvider.Delete(newsid))
        {
            Label2.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
    }
    /// <summary>
    /// Adds a confirm prompt to the first cell of every data row, so cancelling stops that row's
    /// delete postback.
    /// </summary>
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    /// <summary>
    /// Handles the grid's own paging, separate from AspNetPager1.
    /// </summary>
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    /// <summary>
    /// The loop index serves both for the row and for its entry in DataKeys. Each checked row is
    /// deleted, the individual results are ignored, and the grid is rebound once at the end.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                NewsProvider.Delete(System.Convert.ToInt64(dg.DataKeys[i].ToString()));
            }
        }
        BindGrid();
    }
    /// <summary>
    /// Marks each row with a checked CheckBox2 as audited, then rebinds once.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (cb.Checked)
            {
                NewsProvider.AuditedNews(System.Convert.ToInt64(dg.DataKeys[i].ToString()), true);
            }
        }
        BindGrid();
    }
    /// <summary>
    /// Rebinds with the new StartRecordIndex after the pager page changes.
    /// </summary>
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        BindGrid();
    }
    /// <summary>
    /// A non-empty box reloads the page with newsid set to the trimmed text, which switches the
    /// list to that single item.
    /// </summary>
    protected void btnsearchnews_Click(object sender, EventArgs e)
    {
        if (tbnewsid.Text != "")
        {
            Response.Redirect("news.aspx?newsid=" + tbnewsid.Text.Trim());
        }
    }


    /// <summary>
    /// Compares against "True", the text form of a true boolean, and returns a red headline label.
    /// Any other value returns an empty string.
    /// </summary>
    public string FilterHeadLine(string ish)
    {
        if (ish == "True")
            return "<font color=red>头条</font>";
        else
            return "";
    }
}
