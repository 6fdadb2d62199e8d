/*
 * Lists estate agents (shops) and hot agents, filtered by region or by search keyword, or
 * otherwise showing recommended agents with the most active agents as a fallback. On first load
 * Page_Load fills the title, the region list, the pager's record count, the breadcrumb strings,
 * the main list, the hot list and finally the search result. When a kw query is present, that
 * search result replaces whatever LoadData bound. RegName and RegName2 are HTML breadcrumb pieces
 * read by the markup, and the loader that runs last decides their value. AspNetPager1_PageChanged
 * reloads the region or search list using the pager's current start index.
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

public partial class Agent : System.Web.UI.Page
{
    /// <summary>
    /// Holds the region name in the agent wording, then the agency wording, then the site name; or
    /// the search term with the site name; it stays null when neither parameter is given.
    /// </summary>
    public string PageTitle;
    public string RegName;
    public string RegName2;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadTitle();
            LoadRegion();
            // The record count is set before the list loaders run, because they take their row
            // window from the pager.
            SetAspNetPager();
            LoadRegName();
            LoadData();
            loadHotAgent();
            LoadSearch();
        }
    }
    private void LoadSearch()
    {
        try
        {
            if (Request.QueryString["kw"] != null)
            {
                string kw = Request.QueryString["kw"].ToString();
                // The keyword is URL-decoded here for the query, and LoadSearchResult decodes this
                // already-decoded value again before HTML-encoding it for display.
                LoadSearchResult(Server.UrlDecode(kw));
            }
        }
        catch
        {
        }
    }
    private void LoadSearchResult(string kw)
    {
        try
        {
            // StartRecordIndex is 1-based, so subtracting 1 gives a 0-based offset; for example,
            // page 3 with PageSize 10 starts at 21 and passes 20.
            DataTable dt = ShopProvider.GetSearchResult(kw, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlagent.DataSource = dt.DefaultView;
            dlagent.DataBind();
            // The term is HTML-encoded before it is embedded in the breadcrumb markup.
            RegName = " > 搜索 <font color=red>" + Server.HtmlEncode(Server.UrlDecode(kw)) + "</font> ";
            RegName2 = "搜索 <b>" + Server.HtmlEncode(Server.UrlDecode(kw)) + "</b> ";
            // The count shown is the number of rows on the current page, not the full result count
            // held by the pager.
            RegName2 = RegName2 + "共有 " + dt.Rows.Count.ToString() + " 条信息";
            dt.Dispose();
        }
        catch
        {
        }
    }
    private void SetAspNetPager()
    {
        try
        {
            // When both RegionID and kw are present, the kw count set second wins.
            if (Request.QueryString["RegionID"] != null)
            {
                int gid = int.Parse(Request.QueryString["RegionID"].ToString());
                SqlDataReader dr = ShopProvider.GetCountsOfShopByRegion(gid);
                dr.Read();
                // The first column is the region's agent count; a non-numeric RegionID throws, and
                // RecordCount stays unset.
                AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
                dr.Close();
                dr.Dispose();
            }
            if (Request.QueryString["kw"] != null)
            {
                string kw = Server.UrlDecode(Request.QueryString["kw"].ToString());
                DataTable dt = ShopProvider.GetCountsOfSearchResult(kw);
                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
        }
        catch
        {
        }
    }
    //过滤title
    private void LoadTitle()
    {
        try
        {
            if (Request.QueryString["RegionID"] != null)
            {
                SqlDataReader dr = RegionProvider.Region_GetRegionName(int.Parse(Request.QueryString["RegionID"].ToString()));
                dr.Read();
                PageTitle = dr[0].ToString() + "房产经纪人,";
                PageTitle = PageTitle + dr[0].ToString() + "房产中介,";
                PageTitle = PageTitle + Common.GetSiteName();
                dr.Close();
                dr.Dispose();
            }
            else if (Request.QueryString["kw"] != null)
            {
                PageTitle = "搜索" + Server.HtmlEncode(Server.UrlDecode(Request.QueryString["kw"].ToString()));
                PageTitle = PageTitle + " " + Common.GetSiteName();
            }
        }
        catch
        {
        }
    }
    private void LoadRegion()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            // DataBind reads the reader through to its end, so dr.Read() then returns false and
            // the body runs once.
            do
            {
                regionList.DataSource = dr;
                regionList.DataBind();
            }
            while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    //导航分类
    private void LoadRegName()
    {
        try
        {
            if (Request.QueryString["RegionID"] != null)
            {
                int gid = int.Parse(Request.QueryString["RegionID"].ToString());
                SqlDataReader dr1 = RegionProvider.Region_GetRegionName(gid);
                dr1.Read();
                // RegName gets a leading " > " separator for the breadcrumb trail and RegName2
                // does not; both link to the region's agent list, with the region name as link
                // text.
                RegName = " > <a href=" + FormatUrl.AgentListByRegionUrl(gid.ToString());
                RegName = RegName + ">" + dr1["RegionName"].ToString() + "经纪人</a>";
                RegName2 = "<a href=" + FormatUrl.AgentListByRegionUrl(gid.ToString());
                RegName2 = RegName2 + ">" + dr1["RegionName"].ToString() + "经纪人</a>";
                dr1.Close();
                dr1.Dispose();
            }
        }
        catch
        {
        }
    }
    private void LoadRecomAgent()
    {
        try
        {
            // These defaults assume recommended agents exist; the else branch replaces them when
            // the reader has no rows.
            RegName = " > " + Common.GetCityName() + "金牌经纪人";
            RegName2 = Common.GetCityName() + "金牌经纪人";
            SqlDataReader dr = ShopProvider.GetAllRecomShop();
            // With no recommended agents, the reader is closed first and the list falls back to
            // the active agents, with the breadcrumb relabelled.
            if (dr.HasRows)
            {
                do
                {
                    dlagent.DataSource = dr;
                    dlagent.DataBind();
                }
                while (dr.Read());

                dr.Close();
                dr.Dispose();
            }
            else
            {
                dr.Close();
                dr.Dispose();
                RegName = " > 最活跃经纪人";
                RegName2 = "最活跃经纪人";
                BindActiveAgent();
            }
        }
        catch
        {

        }
    }
    private void BindActiveAgent()
    {
        try
        {
            SqlDataReader dr = ShopProvider.GetActiveAgent(10);
            do
            {
                dlagent.DataSource = dr;
                dlagent.DataBind();
            }
            while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    private void loadHotAgent()
    {
        try
        {
            DataTable dt = ShopProvider.GetSomeHotShop(4);
            dlhot.DataSource = dt.DefaultView;
            dlhot.DataBind();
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
            // Without RegionID the recommended agents are bound even when kw is given; LoadSearch
            // rebinds the list afterwards.
            if (Request.QueryString["RegionID"] != null)
            {
                int gid = int.Parse(Request.QueryString["RegionID"].ToString());
                //加载本地区的经纪人
                LoadByRegion(gid);
            }
            else
            {
                LoadRecomAgent();
            }
        }
        catch
        {
        }
    }
    //加载指定区域的经济人
    private void LoadByRegion(int gid)
    {
        try
        {
            DataTable dt = ShopProvider.GetShopByRegion(gid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlagent.DataSource = dt.DefaultView;
            dlagent.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    //加载查询的
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        try
        {
            // Both branches can run; with both parameters the search result is bound last. With
            // neither parameter the recommended list is not reloaded on page change.
            if (Request.QueryString["RegionID"] != null)
            {
                LoadByRegion(int.Parse(Request.QueryString["RegionID"].ToString()));
            }
            if (Request.QueryString["kw"] != null)
            {
                LoadSearchResult(Server.UrlDecode(Request.QueryString["kw"].ToString()));
            }
            loadHotAgent();
            LoadRegion();
        }
        catch
        {
        }
    }
    //统计信息
    public string FilterCounts(string gid)
    {
        try
        {
            // An empty gid, a non-numeric gid or any data error all return empty text, so the
            // caller never sees an exception.
            if (gid != "")
            {
                SqlDataReader dr = ShopProvider.GetCountsOfShopByRegion(int.Parse(gid));
                dr.Read();
                string counts = dr[0].ToString();
                dr.Close();
                dr.Dispose();
                return counts;
            }
            else
            {
                return "";
            }
        }
        catch
        {
            return "";
        }
    }
}
