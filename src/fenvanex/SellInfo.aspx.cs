/*
 * Admin list of Sell records, with the filter chosen by query string. SetAspNetPager and BindGrid
 * test the same keys in the same order: month, number, title, action, and then "today" when the
 * query string is empty. This keeps the pager's count and the fetched page on the same filter.
 * BindCounts fills four summary labels and BindMonth fills the month list. The buttons delete or
 * audit the checked rows. The search and month buttons redirect with a new query string, which
 * starts a fresh first load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using System.Drawing;

public partial class fenvanex_SellInfo : System.Web.UI.Page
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
            if (!IsPostBack)
            {
                Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                Button2.Attributes.Add("onclick", "javascript:return confirm('确定要审核所选中的信息？')");
                // Order matters. The pager needs RecordCount before any Bind method reads
                // StartRecordIndex. The month list must be bound before BindGrid sets
                // ddlmonth.SelectedValue, so the value can be matched to a bound item.
                this.SetAspNetPager();
                BindCounts();
                BindMonth();
                BindGrid();
            }
        }
    }

    #region 绑定
    /// <summary>
    /// Each provider call returns a one-row, one-column table. The labels show, in order:
    /// not-audited, today, recommended and top counts.
    /// </summary>
    private void BindCounts()
    {
        DataTable dt1 = SellProvider.GetCountsByAudited(false);
        lblnoaudited.Text = dt1.Rows[0][0].ToString();
        dt1.Dispose();
        DataTable dt2 = SellProvider.GetCountsByToday();
        lbltoday.Text = dt2.Rows[0][0].ToString();
        dt2.Dispose();
        DataTable dt3 = SellProvider.GetCountsByRecom(true);
        lblrecom.Text = dt3.Rows[0][0].ToString();
        dt3.Dispose();
        DataTable dt4 = SellProvider.GetCountsOfTop(true);
        lbltop.Text = dt4.Rows[0][0].ToString();
        dt4.Dispose();
    }

    /// <summary>
    /// YM is both the text and the value of each item; Button3_Click reads the text.
    /// </summary>
    private void BindMonth()
    {
        DataTable dt = null;
        dt = SellProvider.GetAllMonth();
        ddlmonth.DataSource = dt.DefaultView;
        ddlmonth.DataTextField = "YM";
        ddlmonth.DataValueField = "YM";
        ddlmonth.DataBind();
        dt.Dispose();
    }

    private void BindByMonth(string m)
    {
        // The month string is passed exactly as it came from the query string. The offset is
        // StartRecordIndex minus 1, as in every Bind method here.
        DataTable dt = SellProvider.GetPagedByMonth(m, AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }

    private void BindByTop(bool istop)
    {
        DataTable dt = SellProvider.GetPagedByTop(istop, this.AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }

    private void BindByRecom(bool isRecom)
    {
        DataTable dt = SellProvider.GetPagedByRecom(isRecom, this.AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }

    private void BindByAudited(bool isAudited)
    {
        DataTable dt = SellProvider.GetPagedByAudited(isAudited, this.AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }

    private void BindByToday()
    {
        DataTable dt = SellProvider.GetPagedByToday(this.AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }

    private void BindAll()
    {
        DataTable dt = SellProvider.GetPagedAll(this.AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }

    /// <summary>
    /// Runs a paged lookup by the number string, so several rows can match.
    /// </summary>
    private void BindByNumber(string no)
    {
        DataTable dt = SellProvider.GetByID(no, AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }

    private void BindByTitle(string t)
    {
        DataTable dt = SellProvider.GetByTitle(t, AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }
    #endregion

    #region  设置AspNetPager
    /// <summary>
    /// Sets RecordCount for the same filter BindGrid will use. For example,
    /// "?month=X&amp;action=top" takes the month branch and ignores action. An unknown action, or a
    /// query string whose keys match none of the four, leaves RecordCount unchanged.
    /// </summary>
    private void SetAspNetPager()
    {
        DataTable dt;
        int n;
        if (Request.QueryString["month"] != null)
        {
            dt = SellProvider.GetCounsOfByMonth(Request.QueryString["month"].ToString());
            // int.Parse expects the count table to have one row whose value reads as an integer.
            n = int.Parse(dt.Rows[0][0].ToString());
            this.AspNetPager1.RecordCount = n;
            dt.Dispose();
        }
        else if (Request.QueryString["number"] != null)
        {
            string st = Request.QueryString["number"].ToString();
            dt = SellProvider.GetCountsOfByID(st);
            n = int.Parse(dt.Rows[0][0].ToString());
            this.AspNetPager1.RecordCount = n;
            dt.Dispose();
        }
        else if (Request.QueryString["title"] != null)
        {
            string t = Request.QueryString["title"].ToString();
            dt = SellProvider.GetCountsOfByTitle(t);
            n = int.Parse(dt.Rows[0][0].ToString());
            this.AspNetPager1.RecordCount = n;
            dt.Dispose();
        }
        else if (Request.QueryString["action"] != null)
        {
            string strAction = Request.QueryString["action"].ToString();
            // Each case uses the count that matches the BindGrid case of the same name. "top" and
            // "notop" pass true and false to the same counter.
            switch (strAction)
            {
                case "top":
                    DataTable dt_A_top = SellProvider.GetCountsOfTop(true);
                    int n_top = int.Parse(dt_A_top.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_top;
                    dt_A_top.Dispose();
                    break;
                case "notop":
                    DataTable dt_A_notop = SellProvider.GetCountsOfTop(false);
                    int n_notop = int.Parse(dt_A_notop.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_notop;
                    dt_A_notop.Dispose();
                    break;
                case "recom":
                    DataTable dt_A_recom = SellProvider.GetCountsByRecom(true);
                    int n_recom = int.Parse(dt_A_recom.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_recom;
                    dt_A_recom.Dispose();
                    break;
                case "norecom":
                    DataTable dt_A_norecom = SellProvider.GetCountsByRecom(false);
                    int n_norecom = int.Parse(dt_A_norecom.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_norecom;
                    dt_A_norecom.Dispose();
                    break;
                case "audited":
                    DataTable dt_A_A = SellProvider.GetCountsByAudited(true);
                    int n_A_A = int.Parse(dt_A_A.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_A_A;
                    dt_A_A.Dispose();
                    break;
                case "noaudited":
                    DataTable dt_A_NA = SellProvider.GetCountsByAudited(false);
                    int n_A_NA = int.Parse(dt_A_NA.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_A_NA;
                    dt_A_NA.Dispose();
                    break;
                case "today":
                    DataTable dt_A_today = SellProvider.GetCountsByToday();
                    int n_A_today = int.Parse(dt_A_today.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_A_today;
                    dt_A_today.Dispose();
                    break;
                case "all":
                    DataTable dt_A = SellProvider.GetCountOfAll();
                    int n_A = int.Parse(dt_A.Rows[0][0].ToString());
                    this.AspNetPager1.RecordCount = n_A;
                    dt_A.Dispose();
                    break;
                default:
                    break;
            }
        }
        else if (Request.QueryString.Count == 0)
        {
            DataTable dt_today = SellProvider.GetCountsByToday();
            int n_today = int.Parse(dt_today.Rows[0][0].ToString());
            this.AspNetPager1.RecordCount = n_today;
            dt_today.Dispose();
        }
    }

    #endregion
    #region 数据绑定
    /// <summary>
    /// Binds the slice chosen by the query string. For an action, it also colours the matching
    /// filter link red and bold. An unknown action leaves the grid unbound.
    /// </summary>
    private void BindGrid()
    {
        if (Request.QueryString["month"] != null)
        {
            // Shows the month being filtered in the dropdown.
            this.ddlmonth.SelectedValue = Request.QueryString["month"].ToString();
            BindByMonth(Request.QueryString["month"].ToString());
        }
        else if (Request.QueryString["number"] != null)
        {
            BindByNumber(Request.QueryString["number"].ToString());
        }
        else if (Request.QueryString["title"] != null)
        {
            BindByTitle(Request.QueryString["title"].ToString());
        }
        else if (Request.QueryString["action"] != null)
        {
            string strAction = Request.QueryString["action"].ToString();            
            switch (strAction)
            {
                case "top":
                    this.hltop.ForeColor = Color.Red;
                    this.hltop.Font.Bold = true;
                    BindByTop(true);
                    break;
                case "notop":
                    BindByTop(false);
                    this.hlnotop.ForeColor = Color.Red;
                    this.hlnotop.Font.Bold = true;
                    break;
                case "recom":
                    BindByRecom(true);
                    this.hlrecom.ForeColor = Color.Red;
                    this.hlrecom.Font.Bold = true;
                    break;
                case "norecom":
                    BindByRecom(false);
                    this.hlnorecom.ForeColor = Color.Red;
                    this.hlnorecom.Font.Bold = true;
                    break;
                case "audited":
                    BindByAudited(true);
                    this.hlaudited.ForeColor = Color.Red;
                    this.hlaudited.Font.Bold = true;
                    break;
                case "noaudited":
                    BindByAudited(false);
                    this.hlnoaudited.ForeColor = Color.Red;
                    this.hlnoaudited.Font.Bold = true;
                    break;
                case "today":
                    BindByToday();
                    this.hltoday.ForeColor = Color.Red;
                    this.hltoday.Font.Bold = true;
                    break;
                case "all":
                    BindAll();
                    this.hlall.ForeColor = Color.Red;
                    this.hlall.Font.Bold = true;
                    break;
                default:
                    break;
            }
        }
        else if (Request.QueryString.Count == 0)
        {
            BindByToday();
        }
    }
    #endregion
    #region 方法


    protected void Button3_Click(object sender, EventArgs e)
    {
        // Redirects with the trimmed month text. The new GET runs the first-load path with this
        // filter.
        Response.Redirect("SellInfo.aspx?month=" + this.ddlmonth.SelectedItem.Text.Trim());
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // The key comes from DataKeys at the clicked row's index. The grid is rebound only when
        // the delete succeeds.
        Int64 no = Int64.Parse(this.dg.DataKeys[e.Item.ItemIndex].ToString());
        if (SellProvider.Delete(no))
        {
            this.Label2.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            this.Label2.Text = Common.DelMsg(false);
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    #endregion

    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // Sets the DataGrid's own page index; the rows are still fetched for the pager's current
        // slice.
        this.dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Deletes every row whose CheckBox1 is checked and ignores each result. Only the grid is
        // rebound; the summary labels keep their values from the first load.
        for (int i = 0; i<dg.Items.Count; i++)
        {
            CheckBox chk = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (chk.Checked)
            {
                SellProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
            }
        }
        BindGrid();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Marks every row whose CheckBox2 is checked as audited. Under the "noaudited" filter,
        // those rows leave the list when the grid is rebound.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox chk = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (chk.Checked)
            {
                SellProvider.AuditedInfo(Convert.ToInt64(dg.DataKeys[i].ToString()),true);
            }
        }
        BindGrid();
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {

        BindGrid();
    }
    protected void btnsearch_Click(object sender, EventArgs e)
    {
        // Item 0 searches by trimmed number and item 1 by untrimmed title. Response.Redirect ends
        // the response, so the second check is never reached after the first redirect.
        if(this.DropDownList1.Items[0].Selected)
        {
            Response.Redirect("SellInfo.aspx?number=" + this.TextBox1.Text.Trim());
        }
        if (this.DropDownList1.Items[1].Selected)
        {
            Response.Redirect("SellInfo.aspx?title=" + this.TextBox1.Text);
        }
    }
}
