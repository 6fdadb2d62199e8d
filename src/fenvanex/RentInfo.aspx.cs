/*
 * Lists rental listings for admins, with side counts of unaudited, today's, recommended and
 * top-placed entries. A month query value takes precedence, then an action value picks one filter,
 * and with neither the month selected in the dropdown is shown. SetAspNetPager counts the rows of
 * the chosen filter for the pager, and BindGrid fetches one page of them from the pager's start
 * index and page size, checking in the same order. BindMonth must run before both, because their
 * default branches read the dropdown's selection. Row deletes, bulk delete, bulk audit and a
 * search by id or title then act on the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

public partial class fenvanex_RentInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End stops the request for a visitor without the admin cookie.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
            return;
        }
        // The order matters: BindMonth fills the dropdown that the default branches of
        // SetAspNetPager and BindGrid read, and the pager gets its total before the first page is
        // fetched.
        if (!IsPostBack)
        {
            Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
            Button2.Attributes.Add("onclick", "javascript:return confirm('确定要审核所选中的信息？')");
            BindCounts();
            BindMonth();
            SetAspNetPager();
            BindGrid();
        }
    }
    /// <summary>
    /// 在左边显示有多少个审核、置顶等信息
    /// </summary>
    private void BindCounts()
    {
        //未审核
        DataTable dtOfNoAudited = RentProvider.GetCountsByAudited(false);
        // Each count is the first cell of the first row of its result; an empty table throws at
        // Rows[0].
        lblnoaudited.Text = dtOfNoAudited.Rows[0][0].ToString();
        dtOfNoAudited.Dispose();
        //今天
        DataTable dtOfToday = RentProvider.GetCountsByToday();
        lbltoday.Text = dtOfToday.Rows[0][0].ToString();
        dtOfToday.Dispose();
        //推荐
        DataTable dtOfRecom = RentProvider.GetCountsByRecom(true);
        lblrecom.Text = dtOfRecom.Rows[0][0].ToString();
        dtOfRecom.Dispose();
        //置顶
        DataTable dtOfTop = RentProvider.GetCountsOfTop(true);
        lbltop.Text = dtOfTop.Rows[0][0].ToString();
        dtOfTop.Dispose();
    }

    #region ""
    private void BindMonth()
    {
        DataTable dt = null;
        dt = RentProvider.GetAllMonth();
        ddlmonth.DataSource = dt.DefaultView;
        // The YM column serves as both text and value, so Button3_Click's SelectedItem.Text
        // matches SelectedValue apart from the trim.
        ddlmonth.DataTextField = "YM";
        ddlmonth.DataValueField = "YM";
        // With no selection set, binding leaves the first item selected, so the default view is
        // the first month in GetAllMonth's result.
        ddlmonth.DataBind();
        dt.Dispose();
    }
    private void BindByMonth(string whichMonth)
    {
        // The row offset is StartRecordIndex - 1: a start index of 21 with PageSize 20 asks for 20
        // rows from offset 20. Every paged bind below uses the same arithmetic.
        DataTable dtOfMonth = RentProvider.GetByMonth(whichMonth, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dtOfMonth.DefaultView;
        dg.DataBind();
        dtOfMonth.Dispose();
    }
    private void BindByTop(bool istop)
    {
        // The flag chooses either side of the top-placement filter. "top" passes true and "notop"
        // passes false, matching the counts in SetAspNetPager.
        DataTable dt = RentProvider.GetPagedByTop(istop, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindByRecom(bool isRecom)
    {
        // Same pattern as BindByTop, with "recom" passing true and "norecom" passing false.
        DataTable dt = RentProvider.GetPagedByRecom(isRecom, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindByAudited(bool isAudited)
    {
        // Same pattern again, for "audited" and "noaudited".
        DataTable dt = RentProvider.GetPagedByAudited(isAudited, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindByToday()
    {
        DataTable dt = RentProvider.GetPagedByToday(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindAll()
    {
        // Used for action=all; its pager total comes from GetCountsOfAll.
        DataTable dt = RentProvider.GetAllPagedRent(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    /// <summary>
    /// 设置分页控件
    /// </summary>
    private void SetAspNetPager()
    {

        // The month query returns early, so it beats any action value in the same URL. The value
        // is passed through as a string, unparsed.
        if (Request.QueryString["month"] != null)
        {
            DataTable dtOfTopCounts = RentProvider.GetCountsOfByMonth(Request.QueryString["month"].ToString());
            int countsTopCounts = int.Parse(dtOfTopCounts.Rows[0][0].ToString());
            AspNetPager1.RecordCount = countsTopCounts;
            dtOfTopCounts.Dispose();
            return;
        }
        // Each action gets the count call that matches the bind BindGrid uses for it. An unknown
        // action leaves RecordCount at whatever the pager already held.
        if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            switch (action)
            {
                case "top":
                    // The paired cases share one count call with the flag flipped: top and notop
                    // here, then recom and norecom, then audited and noaudited.
                    DataTable dtOftopCounts = RentProvider.GetCountsOfTop(true);
                    int countOfTopCounts = int.Parse(dtOftopCounts.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfTopCounts;
                    dtOftopCounts.Dispose();
                    break;
                case "notop":
                    DataTable dtOfNoTopCounts = RentProvider.GetCountsOfTop(false);
                    int countOfNoTopCounts = int.Parse(dtOfNoTopCounts.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfNoTopCounts;
                    dtOfNoTopCounts.Dispose();
                    break;
                case "recom":
                    DataTable dtOfRecom = RentProvider.GetCountsByRecom(true);
                    int countOfRecom = int.Parse(dtOfRecom.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfRecom;
                    dtOfRecom.Dispose();
                    break;
                case "norecom":
                    DataTable dtOfnoRecom = RentProvider.GetCountsByRecom(false);
                    int countOfnoRecom = int.Parse(dtOfnoRecom.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfnoRecom;
                    dtOfnoRecom.Dispose();
                    break;
                case "audited":
                    DataTable dtOfAudited = RentProvider.GetCountsByAudited(true);
                    int countOfAudited = int.Parse(dtOfAudited.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfAudited;
                    dtOfAudited.Dispose();
                    break;
                case "noaudited":
                    DataTable dtOfNoAudited = RentProvider.GetCountsByAudited(false);
                    int countOfNoAudited = int.Parse(dtOfNoAudited.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfNoAudited;
                    dtOfNoAudited.Dispose();
                    break;
                case "today":
                    DataTable dtOfToday = RentProvider.GetCountsByToday();
                    int countOfToday = int.Parse(dtOfToday.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfToday;
                    dtOfToday.Dispose();
                    break;
                case "all":
                    DataTable dtOfAll = RentProvider.GetCountsOfAll();
                    int countOfAll = int.Parse(dtOfAll.Rows[0][0].ToString());
                    AspNetPager1.RecordCount = countOfAll;
                    dtOfAll.Dispose();
                    break;
                default:
                    break;
            }
        }
        else
        {
            // With no query values, the count uses the dropdown's current selection, which
            // BindMonth has already set on the first load.
            DataTable dtOfMonthCounts = RentProvider.GetCountsOfByMonth(ddlmonth.SelectedValue);
            int countOfMonthCounts = int.Parse(dtOfMonthCounts.Rows[0][0].ToString());
            AspNetPager1.RecordCount = countOfMonthCounts;
            dtOfMonthCounts.Dispose();
        }
    }
    /// <summary>
    /// //加载数据
    /// </summary>
    private void BindGrid()
    {
        // The checks run in the same order as in SetAspNetPager (month, then action, then the
        // dropdown), so the grid page and the pager total describe the same rows.
        if (Request.QueryString["month"] != null)
        {
            // This keeps the dropdown showing the requested month. A month that is not among the
            // list's values makes the setter throw.
            ddlmonth.SelectedValue = Request.QueryString["month"].ToString();
            BindByMonth((Request.QueryString["month"].ToString()));
            return;

        }
        if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            switch (action)
            {
                case "top":
                    // In every known case the matching filter link turns bold red; the highlight
                    // does not depend on whether it comes before or after the bind.
                    hltop.ForeColor = Color.Red;
                    hltop.Font.Bold = true;
                    BindByTop(true);
                    break;
                case "notop":
                    BindByTop(false);
                    hlnotop.ForeColor = Color.Red;
                    hlnotop.Font.Bold = true;
                    break;
                case "recom":
                    BindByRecom(true);
                    hlrecom.ForeColor = Color.Red;
                    hlrecom.Font.Bold = true;
                    break;
                case "norecom":
                    BindByRecom(false);
                    hlnorecom.ForeColor = Color.Red;
                    hlnorecom.Font.Bold = true;
                    break;
                case "audited":
                    BindByAudited(true);
                    hlaudited.ForeColor = Color.Red;
                    hlaudited.Font.Bold = true;
                    break;
                case "noaudited":
                    BindByAudited(false);
                    hlnoaudited.ForeColor = Color.Red;
                    hlnoaudited.Font.Bold = true;
                    break;
                case "today":
                    BindByToday();
                    hltoday.ForeColor = Color.Red;
                    hltoday.Font.Bold = true;
                    break;
                case "all":
                    BindAll();
                    hlall.ForeColor = Color.Red;
                    hlall.Font.Bold = true;
                    break;
                // An unknown action binds nothing and highlights nothing.
                default:
                    break;
            }
        }
        else
        {
            // Default view: one page of the month selected in the dropdown.
            BindByMonth((ddlmonth.SelectedValue));
        }
    }

    #endregion

    #region ""
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Sends the month as a query value, so the next request takes the month branch in both
        // SetAspNetPager and BindGrid, which also reselects it in the dropdown.
        Response.Redirect("RentInfo.aspx?month="+ddlmonth.SelectedItem.Text.Trim());
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // ItemIndex is the row's position on the grid, which matches its entry in DataKeys.
        long infoID = long.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        // On success only the grid is rebound; the side counts and the pager total are not
        // recomputed.
        if (RentProvider.DeleteRent(infoID))
        {
            Label2.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the delete confirmation on their first cell.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // This sets the DataGrid's own page index, which is separate from AspNetPager1, the pager
        // BindGrid uses for the row offset.
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Rows are matched to ids by index, since the grid is rebuilt from view state on postback.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                RentProvider.DeleteRent(Convert.ToInt64(dg.DataKeys[i].ToString()));
            }
        }
        // The counts and the pager total keep their values from before the deletions.
        BindGrid();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb2 = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (cb2.Checked)
            {
                // Checked rows are set to audited; unchecked rows are not touched.
                RentProvider.AuditedInfo(Convert.ToInt64(dg.DataKeys[i].ToString()), true);
            }
        }
        BindGrid(); 
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // Only the page of rows is fetched again; RecordCount is not recomputed here.
        BindGrid();
    }
    protected void btnsearch_Click(object sender, EventArgs e)
    {
        // Any failure is swallowed and leaves the grid as it was.
        try
        {
            // Item 0 searches by id and item 1 by title. A drop-down list has one selected item,
            // so at most one branch runs. The id is passed as trimmed text, and the results are
            // bound without the pager's offset or page size.
            if (DropDownList1.Items[0].Selected)
            {
                DataTable dt = RentProvider.GetByID(TextBox1.Text.Trim());
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();
            }
            if (DropDownList1.Items[1].Selected)
            {
                DataTable dt = RentProvider.GetByTitle(TextBox1.Text.Trim());
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();
            }
        }
        catch { }
    }
    #endregion
}
