/*
 * Shows one user's second-hand sale listings as a paged list, with the user chosen by the UserID
 * query value. On the first request, and on each page change, it loads the title, then the current
 * page of rows, then the pager's record count, in that order. If UserID is missing, the first
 * request redirects to the sale home page, and a failed data load redirects there too. The markup
 * calls FilterTitle to render each listing's link.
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

public partial class ShopSell : System.Web.UI.Page
{
    protected ShopHeader ShopHeader2;
    protected ShopRight ShopRight2;
    protected DataList dlnewsell;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected Footer Footer2;
    protected HtmlForm form2;

    public string PageTitle;
    public string SellCounts;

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
                    SetAspNetPager(uid);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                Common.RedirectPage(FormatUrl.SellHomeUrl(), 1);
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
            SqlDataReader dr = SellProvider.GetCountsOfUser(uid);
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

            // The title uses the city name twice and the RealName column once. If no user row is
            // read, the column access throws and PageTitle stays null.
            PageTitle = Common.GetCityName() + "二手房信息,"
            + dr["RealName"].ToString()
            + "的网络地产店铺," + Common.GetCityName() + "二手房出售";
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
            // example, page 2 with a page size of 15 starts at record 16 and passes 15.
            DataTable dtp = SellProvider.GetByUser(uid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlnewsell.DataSource = dtp.DefaultView;
            dlnewsell.DataBind();
            // This counts only the rows on the current page, not the user's total.
            SellCounts = dtp.Rows.Count.ToString();
            dtp.Dispose();
        }
        catch
        {       
            Common.RedirectPage(FormatUrl.SellHomeUrl(), 1);
        }
    }
   

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        if (Request.QueryString["UserID"] != null)
        {
            long uid = long.Parse(Request.QueryString["UserID"].ToString());
            LoadTitle(uid);
            LoadData(uid);
            SetAspNetPager(uid);
        }
    }
    /// <summary>
    /// 过滤标题
    /// </summary>
    /// <param name="title"></param>
    /// <returns></returns>
    public string FilterTitle(string id,string title, string fcz ,string age)
    {
        // An empty age is replaced by fixed placeholder text that ends in a full-width comma, and
        // the year suffix follows it.
        if (age == "")
            age = "不详，";
      // A title shorter than 18 characters gets a link plus a line with the building age and the
      // fcz text. A longer title, for example one of 20 characters, gets only a link whose text
      // goes through Common.myStringWidthoutDot with 30, and age and fcz are not shown.
      if (title.Length < 18)
      {
            // id must be numeric text, since Convert.ToInt64 throws otherwise.
            return "<a target=_blank href="+FormatUrl.SellContentUrl(Convert.ToInt64(id))
                + ">" + title + @"</a><br>楼龄："
                + age + @"年，&nbsp;房产证" + fcz;
        }
        else
      {
        return "<a target=_blank  href="
            +FormatUrl.SellContentUrl(Convert.ToInt64(id))
        +">"+ Common.myStringWidthoutDot(title, 30) + @"</a>";
        }
    }   
}
