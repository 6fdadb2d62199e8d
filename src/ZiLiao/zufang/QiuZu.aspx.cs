/*
 * Shows a paged list bound to dlbuylist. On the first request the pager's total comes from
 * QiuZuProvider's count query, and then one page of rows is fetched. Each later page change
 * refetches rows using the pager's current start index and page size. FilterTel picks which of two
 * contact numbers to display.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public partial class QiuZu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The record count is set first so the pager knows the total before the first page is
            // requested.
            SetAspnetPager();
            LoadData();
        }
    }
    private void SetAspnetPager()
    {
        try
        {
            DataTable dt = QiuZuProvider.GetCountsOfAll();
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();            
        }
        catch
        {
        }
    }
    private void LoadData()
    {
        try
        {
            // StartRecordIndex is 1-based, so subtracting 1 gives a zero-based offset: page 2 with
            // page size 10 starts at record 11, which becomes offset 10.
            DataTable tdt = QiuZuProvider.GetPagedAl(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlbuylist.DataSource = tdt.DefaultView;
            dlbuylist.DataBind();
            tdt.Dispose();
        }
        catch
        {
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadData();
    }
    /// <summary>
    /// Returns mo whenever it is not the empty string and falls back to te only when mo is empty;
    /// te "123" with mo "" gives "123".
    /// </summary>
    public string FilterTel(string te,string mo)
    {
        if (mo == "")
        {
            return te;
        }
        else if (te == "")
        {
            return mo;
        }
        else
            return mo;
    }
}
