/*
 * Shows one user's rental listings as a paged list, with the user chosen by the UserID query
 * value. On the first request, and on each page change, it loads the title, then the current page
 * of rows, then the pager's record count, in that order. If UserID is missing, the first request
 * redirects to the rental home page, and a failed data load redirects there too.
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

public partial class ShopRent : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected ShopHeader ShopHeader2;
    protected ShopRight ShopRight2;
    protected DataList dlnewrent;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected Footer Footer2;
    protected HtmlForm form2;

    public string PageTitle;
    public string RentCounts;

    #region   页面类默认属性和方法
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["UserID"] != null)
            {
                try
                {
                    // A UserID that is not a number throws here, and the page renders with nothing
                    // loaded.
                    long uid = long.Parse(Request.QueryString["UserID"].ToString());
                    LoadTitle(uid);
                    LoadData(uid);
                    // RecordCount is set after LoadData, so the data query uses the pager's
                    // current start index and page size rather than a count from this request.
                    SetAspNetPager(uid);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                Common.RedirectPage(FormatUrl.RentHomeUrl(), 1);
            }

        }
    }
    /// <summary>
    /// 设置页码总数
    /// </summary>
    /// <param name="uid"></param>
    private void SetAspNetPager(long uid)
    {
        try
        {
            SqlDataReader dr = RentProvider.GetCountsOfUser(uid);
            dr.Read();
            // The first column of the first row is the user's listing total. The pager divides it
            // by the page size to get its page count.
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    /// <summary>
    /// 载入标题
    /// </summary>
    /// <param name="uid"></param>
    private void LoadTitle(long uid)
    {
        try
        {
            SqlDataReader dr = UserProvider.GetUserNameByID(uid);
            dr.Read();
            // The title uses the RealName column twice and the city name twice. If the user lookup
            // returns no row, reading the column throws and PageTitle stays null.
            PageTitle = dr["RealName"].ToString()
                + "发布的" + Common.GetCityName()
                + "出租房信息,"
                + dr["RealName"].ToString()
                + "的网络地产店铺," + Common.GetCityName() + "出租房出售";
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    private void LoadData(long uid)
    {
        try
        {
           // StartRecordIndex starts at 1, so subtracting one gives a zero-based offset. For
           // example, page 3 with a page size of 10 starts at record 21 and passes 20.
           DataTable dtp = RentProvider.GetByUser(uid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlnewrent.DataSource = dtp.DefaultView;
            dlnewrent.DataBind();
            // This counts only the rows on the current page, not the user's total.
            RentCounts = dtp.Rows.Count.ToString();
            dtp.Dispose();
        }
        catch
        {        
            Common.RedirectPage(FormatUrl.RentHomeUrl(), 1);
        }
    }
    

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        if (Request.QueryString["UserID"] != null)
        {
            long uid = long.Parse(Request.QueryString["UserID"].ToString());
            // This repeats the same three steps as the first load, so the title and the record
            // count are rebuilt for the new page.
            LoadTitle(uid);
            LoadData(uid);
            SetAspNetPager(uid);
        }
    }
}
