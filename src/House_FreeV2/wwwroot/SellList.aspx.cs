/*
 * Lists property-for-sale records filtered by whatever query-string parameters the request
 * carries, and fills public string fields that the page markup prints as title, breadcrumb and
 * filter links. On the first request Page_Load runs LoadTitle, SetAspNetPager, BindGrid, LoadUrl,
 * LoadNav and loadTop. A pager page change runs the same group again. SetAspNetPager and BindGrid
 * test the query string in the same branch order, so the total count given to AspNetPager1 and the
 * page of rows bound to dlselllist come from the same filter. Most loaders catch and discard
 * exceptions, so a bad id or a failed query leaves that field or list as it was instead of
 * stopping the page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Wuqi.Webdiyer;
public partial class SellList : System.Web.UI.Page
{
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected Searcher_Sell Searcher_Sell1;
    /// <summary>
    /// Region choices, filled by LoadRegion on every BindGrid call.
    /// </summary>
    protected DataList regionList;
    /// <summary>
    /// Areas of the current region, filled only when RegionID or AreaID is in the query string.
    /// </summary>
    protected DataList areaList;
    /// <summary>
    /// Side list of top listings bound by loadTop, independent of the current filter.
    /// </summary>
    protected DataList dltoplist;
    /// <summary>
    /// Main result list. Every Bind* method and LoadByUserType write one page of rows into it.
    /// </summary>
    protected DataList dlselllist;
    /// <summary>
    /// Pager whose RecordCount is set by SetAspNetPager. StartRecordIndex and PageSize are read by
    /// every paged query here.
    /// </summary>
    protected AspNetPager AspNetPager1;
    protected Footer Footer1;
    protected HtmlForm form1;
    /// <summary>
    /// 当前文档的标题
    /// </summary>
    public string PageTitle;
    /// <summary>
    /// House-type filter links (t codes xq, pt, gj, xzl, szl, ck, cf, sp, gy, bx). LoadUrl sets
    /// them through one of the LoadLeiXing* methods, so they carry the current RegionID or AreaID
    /// when one is present.
    /// </summary>
    public string XiaoQu;
    public string MinFang;
    public string GaoCheng;
    public string XieZi;
    public string ShangPin;
    public string CangKu;
    public string ChangFang;
    public string ShangPu;
    public string GongYu;
    public string BeiXu;
    /// <summary>
    /// Room-layout filter links (h codes). Set by the LoadHuXing* methods, scoped by location in
    /// the same way as the type links.
    /// </summary>
    public string Single;
    public string One;
    public string Two;
    public string Three;
    public string Four;
    public string Five;
    public string FuShi;
    public string Under;
    public string Oth;
    /// <summary>
    /// Price-band links. In the location-scoped variants SW, WS, BS, YES, EBW and YH carry p=0-35,
    /// 35-50, 50-80, 80-120, 120-200 and 200-10000, each band in units of 万.
    /// </summary>
    public string SW;
    public string WS;
    public string BS;
    public string YES;
    public string EBW;
    public string YH;
    /// <summary>
    /// Breadcrumb HTML fragments built by LoadNav. When AreaID is present, RegName ends with " &gt;
    /// " so that AreaName follows it directly.
    /// </summary>
    public string RegName;
    public string AreaName;
    /// <summary>
    /// Last breadcrumb segment naming the active type, layout, price, today or user-type filter.
    /// LoadNav overwrites it in a fixed order, so only the last matching parameter shows.
    /// </summary>
    public string Sub;
    /// <summary>
    /// 页面的Page_Load事件处理
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks nothing is reloaded here. The pager's PageChanged handler rebinds
        // everything itself when the page index changes.
        if (!Page.IsPostBack)
        {
            LoadTitle();
            SetAspNetPager();
            BindGrid();
            LoadUrl();
            LoadNav();
            loadTop();
        }
    }
    /// <summary>
    /// 加置热门房源列表
    /// </summary>
    private void loadTop()
    {
        try
        {
            // The number of top items comes from Common.GetTopCounts. The flag passed to
            // GetSomeTop is fixed at true for this page.
            int counts = Common.GetTopCounts();
            DataTable dt = SellProvider.GetSomeTop(counts, true);
            dltoplist.DataSource = dt.DefaultView;
            dltoplist.DataBind();
            dt.Dispose();
        }
        catch { }
    }

    /// <summary>
    /// Builds the breadcrumb pieces RegName, AreaName and Sub from the query string, using database
    /// lookups for region and area names.
    /// </summary>
    private void LoadNav()
    {
        try
        {
            // With no parameters at all both location crumbs are blanked, so the markup shows only
            // the root of the breadcrumb.
            if (Request.QueryString.Count == 0)
            {
                RegName = "";
                AreaName = "";
            }
            if (Request.QueryString["RegionID"] != null)
            {
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                using (SqlDataReader dr = RegionProvider.Region_GetRegionName(gid))
                {
                    // Read's result is not checked. If the id matches no region, reading the
                    // RegionName column throws, and the catch at the end abandons the rest of
                    // LoadNav, leaving Sub unset.
                    dr.Read();
                    RegName = " > <a href=" + FormatUrl.SellListByRegionUrl(gid.ToString()) + " title=" + dr["RegionName"].ToString() + "二手房>" + dr["RegionName"].ToString() + "二手房</a>";
                    dr.Close(); dr.Dispose();
                }
                
                AreaName = "";
            }
            // For an area, the area row supplies its parent RegionID. A second lookup fetches that
            // region's name, so the breadcrumb reads region > area even though only AreaID was
            // given.
            if (Request.QueryString["AreaID"] != null)
            {
                int aid = Convert.ToInt32(Request.QueryString["AreaID"]);
                using (SqlDataReader dr = RegionProvider.Area_GetSingleDR(aid))
                {
                    dr.Read();
                    string gid = dr["RegionID"].ToString();
                    AreaName = "<a href=" + FormatUrl.SellListByAreaUrl(aid.ToString()) + " title=" + dr["AreaName"].ToString() + "二手房>" + dr["AreaName"].ToString() + "二手房</a>";
                    using (SqlDataReader dr2 = RegionProvider.Region_GetRegionName(int.Parse(gid)))
                    {
                        dr2.Read();
                        // Unlike the region-only branch, this RegName ends with " > " because
                        // AreaName is printed right after it.
                        RegName = " > <a href=" + FormatUrl.SellListByRegionUrl(gid) + " title=" + dr2["RegionName"].ToString() + ">" + dr2["RegionName"].ToString() + "二手房</a> > ";
                        dr.Close();
                        dr2.Close(); dr2.Dispose();
                        dr.Dispose();
                    }
                }
            }
            // The t, h, p, action and type checks run in sequence and each one overwrites Sub. For
            // example, ?RegionID=2&t=xq&p=35-50 ends with Sub = " > 35-50万的二手房".
            if (Request.QueryString["t"] != null)
            {
                Sub = " > " + ReturnHouseType(Request.QueryString["t"].ToString());
            }
            if (Request.QueryString["h"] != null)
            {
                Sub = " > " + ReturnHouseHold(Request.QueryString["h"].ToString());
            }
            if (Request.QueryString["p"] != null)
            {
                // The two open-ended bands get fixed wording. Any other p value is HTML-encoded
                // and shown as given, for example "50-80" becomes " > 50-80万的二手房".
                if (Request.QueryString["p"].ToString() == "0-35")
                    Sub = " > 35万以下的二手房";
                else if (Request.QueryString["p"].ToString() == "200-10000")
                    Sub = " > 200万以上的二手房";
                else
                Sub = " > " + HttpUtility.HtmlEncode(Request.QueryString["p"].ToString()) + "万的二手房"; 
            }
            if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "today")
            {
                Sub =" > 今日房源";
            }
            // type counts only when it is the sole parameter. The value "person" selects
            // individual listings; any other value is labelled as agency listings, matching
            // SetAspNetPager and BindGrid.
            if (Request.QueryString["type"] != null && Request.QueryString.Count == 1)
            {
                if (Request.QueryString["type"].ToString() == "person")
                {
                    Sub =  " > 个人房源";
                }
                else
                    Sub =  " > 中介房源";
            }
        }
        catch
        { }
    }
    /// <summary>
    /// 对LeiXingUrl进行赋值
    /// </summary>
    private void LoadLeiXingUrl()
    {        
        // Unscoped type links, used when no location filter is active. Each one replaces any
        // current filter with a single t value.
        XiaoQu = "SellList.aspx?t=xq";
        MinFang = "SellList.aspx?t=pt";
        GaoCheng = "SellList.aspx?t=gj";
        XieZi = "SellList.aspx?t=xzl";
        ShangPin = "SellList.aspx?t=szl";
        CangKu = "SellList.aspx?t=ck";
        ChangFang = "SellList.aspx?t=cf";
        ShangPu = "SellList.aspx?t=sp";
        GongYu = "SellList.aspx?t=gy";
        BeiXu = "SellList.aspx?t=bx";
    }
    /// <summary>
    /// 根据地区等对LeiXingUrl进行赋值
    /// </summary>
    private void LoadLeiXingWidthAreaUrl(string aid)
    {
        // Each link keeps the current AreaID and sets one t value. Picking a type therefore drops
        // any price or layout filter that was active.
        XiaoQu = "SellList.aspx?AreaID="+aid+"&t=xq";
        MinFang = "SellList.aspx?AreaID=" + aid+ "&t=pt";
        GaoCheng = "SellList.aspx?AreaID=" + aid+ "&t=gj";
        XieZi = "SellList.aspx?AreaID=" + aid+ "&t=xzl";
        ShangPin = "SellList.aspx?AreaID=" + aid+ "&t=szl";
        CangKu = "SellList.aspx?AreaID=" + aid+ "&t=ck";
        ChangFang = "SellList.aspx?AreaID=" + aid + "&t=cf";
        ShangPu = "SellList.aspx?AreaID=" + aid + "&t=sp";
        GongYu = "SellList.aspx?AreaID=" + aid + "&t=gy";
        BeiXu = "SellList.aspx?AreaID=" + aid + "&t=bx";
    }
    /// <summary>
    /// 根据区域对LeiXingUrl进行赋值
    /// </summary>
    private void LoadLeiXingWidthRegionUrl(string gid)
    {
        // Same as the area variant but keeps RegionID. The t codes are the keys ReturnHouseType
        // understands.
        XiaoQu = "SellList.aspx?RegionID=" + gid + "&t=xq";
        MinFang = "SellList.aspx?RegionID=" + gid + "&t=pt";
        GaoCheng =  "SellList.aspx?RegionID=" + gid + "&t=gj";
        XieZi =  "SellList.aspx?RegionID=" + gid + "&t=xzl";
        ShangPin =  "SellList.aspx?RegionID=" + gid + "&t=szl";
        CangKu =  "SellList.aspx?RegionID=" + gid + "&t=ck";
        ChangFang =  "SellList.aspx?RegionID=" + gid + "&t=cf";
        ShangPu = "SellList.aspx?RegionID=" + gid + "&t=sp";
        GongYu = "SellList.aspx?RegionID=" + gid + "&t=gy";
        BeiXu = "SellList.aspx?RegionID=" + gid + "&t=bx";
    }
    /// <summary>
    /// 对HuXingUrl进行赋值
    /// </summary>
    private void LoadHuXingUrl()
    {        
        // Only Single is a literal here; the other layout links come from FormatUrl, whose URL
        // shapes are defined there.
        Single = "SellList.aspx?h=single";
        One = FormatUrl.SellListByHouseHoldOneUrl();
        Two = FormatUrl.SellListByHouseHoldTwoUrl();
        Three = FormatUrl.SellListByHouseHoldThreeUrl();
        Four = FormatUrl.SellListByHouseHoldFourUrl();
        Five = FormatUrl.SellListByHouseHoldFiveUrl();
        FuShi = FormatUrl.SellListByHouseHoldFsUrl();
        Under = FormatUrl.SellListByHouseHoldUnUrl();
        Oth = FormatUrl.SellListByHouseHoldOthUrl();
    }
    /// <summary>
    /// 根据地区等对HuXingUrl进行赋值
    /// </summary>
    private void LoadHuXingWidthAreaUrl(string aid)
    {
        // The h codes match ReturnHouseHold's cases. "un" is used for basements, and
        // ReturnHouseHold also accepts "under" for the same label.
        Single = "SellList.aspx?AreaID=" + aid + "&h=single";
        One =  "SellList.aspx?AreaID=" + aid + "&h=one";
        Two =  "SellList.aspx?AreaID=" + aid + "&h=two";
        Three =  "SellList.aspx?AreaID=" + aid + "&h=three";
        Four =  "SellList.aspx?AreaID=" + aid + "&h=four";
        Five =  "SellList.aspx?AreaID=" + aid + "&h=five";
        FuShi =  "SellList.aspx?AreaID=" + aid + "&h=fs";
        Under = "SellList.aspx?AreaID=" + aid + "&h=un";
        Oth = "SellList.aspx?AreaID=" + aid + "&h=oth";
    }
    /// <summary>
    /// 根据地区等对HuXingUrl进行赋值
    /// </summary>
    private void LoadHuXingWidthRegionUrl(string gid)
    {
        // Region-scoped layout links. Each keeps RegionID and sets a single h value.
        Single = "SellList.aspx?RegionID=" + gid + "&h=single";
        One = "SellList.aspx?RegionID=" + gid + "&h=one";
        Two = "SellList.aspx?RegionID=" + gid + "&h=two";
        Three = "SellList.aspx?RegionID=" + gid + "&h=three";
        Four = "SellList.aspx?RegionID=" + gid + "&h=four";
        Five = "SellList.aspx?RegionID=" + gid + "&h=five";
        FuShi = "SellList.aspx?RegionID=" + gid + "&h=fs";
        Under = "SellList.aspx?RegionID=" + gid + "&h=un";
        Oth = "SellList.aspx?RegionID=" + gid + "&h=oth";
    }
    /// <summary>
    /// 对PriceUrl进行赋值
    /// </summary>
    private void LoadPriceUrl()
    {
        // Unscoped price links come from FormatUrl. The scoped variants below spell out the
        // "low-high" p values directly.
        SW = FormatUrl.SellListByPrice35Url();
        WS = FormatUrl.SellListByPrice3550Url();
        BS = FormatUrl.SellListByPrice5080Url();
        YES = FormatUrl.SellListByPrice80120Url();
        EBW = FormatUrl.SellListByPrice120200Url();
        YH = FormatUrl.SellListByPrice20010000Url();
    }
    /// <summary>
    /// 根据区域对PriceUrl进行赋值
    /// </summary>
    private void LoadPriceWidthAreaUrl(string aid)
    {
        // The p values are "low-high" strings that ReturnTwoPrice later splits on '-' into two
        // integer bounds, for example "80-120" gives 80 and 120.
        SW =  "SellList.aspx?AreaID=" + aid + "&p=0-35";
        WS =  "SellList.aspx?AreaID=" + aid + "&p=35-50";
        BS =  "SellList.aspx?AreaID=" + aid + "&p=50-80";
        YES =  "SellList.aspx?AreaID=" + aid + "&p=80-120";
        EBW =  "SellList.aspx?AreaID=" + aid + "&p=120-200";
        YH =  "SellList.aspx?AreaID=" + aid + "&p=200-10000";
    }
    /// <summary>
    /// 根据区域对PriceUrl进行赋值
    /// </summary>
    private void LoadPriceWidthRegionUrl(string gid)
    {
        // Region-scoped price links, using the same p strings as the area variant.
        SW = "SellList.aspx?RegionID=" + gid + "&p=0-35";
        WS = "SellList.aspx?RegionID=" + gid + "&p=35-50";
        BS = "SellList.aspx?RegionID=" + gid + "&p=50-80";
        YES = "SellList.aspx?RegionID=" + gid + "&p=80-120";
        EBW = "SellList.aspx?RegionID=" + gid + "&p=120-200";
        YH = "SellList.aspx?RegionID=" + gid + "&p=200-10000";
    }
    /// <summary>
    /// 加载Url
    /// </summary>
    private void LoadUrl()
    {
        try
        {
            // Unscoped links are used when there are no parameters, or when exactly one parameter
            // is present and it is one of t, type, p, h, KeyWord or action. Any other combination
            // leaves them to the location branches below.
            if (Request.QueryString.Count == 0 || ((Request.QueryString["t"] != null || Request.QueryString["type"] != null
            || Request.QueryString["p"] != null || Request.QueryString["h"] != null || Request.QueryString["KeyWord"] != null || Request.QueryString["action"] !=null) && Request.QueryString.Count == 1))
            {
                LoadLeiXingUrl();
                LoadHuXingUrl();
                LoadPriceUrl();
            }
            // When RegionID is present, all three link groups are rebuilt to keep the region,
            // whatever other filter is active.
            if (Request.QueryString["RegionID"] != null)
            {
                if (Request.QueryString["h"] != null || Request.QueryString["p"] != null || Request.QueryString["t"] != null )
                {
                    LoadLeiXingWidthRegionUrl(Request.QueryString["RegionID"].ToString());
                    LoadHuXingWidthRegionUrl(Request.QueryString["RegionID"].ToString());
                    LoadPriceWidthRegionUrl(Request.QueryString["RegionID"].ToString());
                }
                LoadLeiXingWidthRegionUrl(Request.QueryString["RegionID"].ToString());
                LoadHuXingWidthRegionUrl(Request.QueryString["RegionID"].ToString());
                LoadPriceWidthRegionUrl(Request.QueryString["RegionID"].ToString());
                
            }
            // This check runs after the RegionID one, so if a request carries both ids, the
            // area-scoped links are the ones left in the fields.
            if (Request.QueryString["AreaID"] != null)
            {
                if (Request.QueryString["h"] != null || Request.QueryString["p"] != null || Request.QueryString["t"] != null)
                {
                    LoadLeiXingWidthAreaUrl(Request.QueryString["AreaID"].ToString());
                    LoadHuXingWidthAreaUrl(Request.QueryString["AreaID"].ToString());
                    LoadPriceWidthAreaUrl(Request.QueryString["AreaID"].ToString());
                }
                LoadLeiXingWidthAreaUrl(Request.QueryString["AreaID"].ToString());
                LoadHuXingWidthAreaUrl(Request.QueryString["AreaID"].ToString());
                LoadPriceWidthAreaUrl(Request.QueryString["AreaID"].ToString());
            }
        }
        catch 
        {
        }
    }
    /// <summary>
    /// 返回价格中的数值数据
    /// </summary>
    /// <param name="temp">价格</param>
    /// <returns></returns>
    private int getRequestPrice(string temp)
    {
        // Maps a search dropdown label to a price ceiling in 万, for example "150万以内" gives 150.
        // Unmatched labels, including "不限", return 0, which callers replace for "不限".
        int result = 0;
        switch (temp)
        {
            case "30万以内":result = 30;break;
            case "50万以内":result = 50;break;
            case "80万以内":result = 80;break;
            case "100万以内":result = 100;break;
            case "120万以内":result = 120;break;
            case "150万以内":result = 150;break;
            case "180万以内":result = 180;break;
            case "220万以内":result = 220;break;
            case "250万以内":result = 250;break;
            case "280万以内": result = 280; break;
            case "320万以内":result = 320;break;
            case "350万以内":result = 350;break;
            case "400万以内":result = 400;break;
            case "450万以内":result = 450;break;
            case "500万以内":result = 500;break;
            case "1000万以上":result = 1000;break;
        }
        return result;
    }
    /// <summary>
    /// 返回过去的时间，已天为单位
    /// </summary>
    /// <param name="pb">天</param>
    /// <returns></returns>
    private DateTime[] getRequestPubDate(string pb)
    {
        // Returns [start, end] for a publish-date label, for example "一周内" gives [now minus 7
        // days, now]. For an unmatched label both entries stay at DateTime.MinValue, so callers
        // must overwrite them for "不限".
        DateTime[] result = new DateTime[2];
        switch (pb)
        {
            case "三天内":
                result[1] = DateTime.Now;
                result[0] = DateTime.Now.AddDays(-3);
                break;
            case "一周内":
                result[1] = DateTime.Now;
                result[0] = DateTime.Now.AddDays(-7);
                break;
            case "半个月内":
                result[1] = DateTime.Now;
                result[0] = DateTime.Now.AddDays(-15);
                break;
            case "一个月内":
                result[1] = DateTime.Now;
                result[0] = DateTime.Now.AddDays(-30);
                break;
        }
        return result;
    }
    /// <summary>
    /// 返回类型的汉字表现
    /// </summary>
    /// <param name="str">类型</param>
    /// <returns></returns>
    private string ReturnHouseType(string str)
    {
        // Turns a t code into the Chinese type name that SellProvider queries filter on and that
        // the breadcrumb shows. An unknown code yields "", which is what then reaches the query.
        switch (str)
        {
            case "xq": return "小区楼";
            case "pt": return "民房/宿舍楼";
            case "gj": return "高层住宅";
            case "xzl": return "写字楼";
            case "szl": return "商品楼";
            case "ck": return "仓库";
            case "cf": return "厂房";
            case "sp": return "商铺";
            case "gy": return "公寓";
            case "bx": return "别墅";
            default: return "";
        }
    }
    /// <summary>
    /// 返回户型的汉字表现
    /// </summary>
    /// <param name="str">户型</param>
    /// <returns></returns>
    private string ReturnHouseHold(string str)
    {
        // Turns an h code into the layout name used by SellProvider and the breadcrumb. "under"
        // and "un" share the basement label, and unknown codes yield "".
        switch (str)
        {
            case "single": return "单间";
            case "one": return "一房";
            case "two": return "二房";
            case "three": return "三房";
            case "four": return "四房";
            case "five": return "五房";
            case "fs": return "复式";
            case "under":
            case "un": return "地下室";
            case "oth": return "其它户型";
            default: return "";
        }
    }
    /// <summary>
    /// 根据区域获取总的记录数
    /// </summary>
    /// <param name="gid">区域</param>
    private void LoadCountsOfRegion(int gid)
    {
        try
        {
            // The count is read from the first cell of the first row. An empty table or a
            // non-numeric cell throws, and the catch leaves RecordCount unchanged.
            DataTable dt = SellProvider.GetCountsOfRegion(gid);
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据行政区域获取总的记录数
    /// </summary>
    /// <param name="aid">行政区域</param>
    private void LoadCountsofArea(int aid)
    {
        try
        {
            // Same pattern for a single area: the first cell of the first row becomes the total.
            DataTable dt = SellProvider.GetCountsOfArea(aid);
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch { }

    }
    /// <summary>
    /// 仅根据户型获取页面总记录数
    /// </summary>
    /// <param name="h"></param>
    private void LoadCountsOfHuXing(string h)
    {
        try
        {
            // The h code is translated first, so the count uses the same label that BindByHuXing
            // queries with.
            DataTable dt = SellProvider.GetCountsOfHuXingDT(ReturnHouseHold(h));
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据户型和对应的区域获取页面总记录数
    /// </summary>
    /// <param name="h"></param>
    /// <param name="gid"></param>
    private void LoadCountsOfHuXingRegion(string h, int gid)
    {
        try
        {
            // Layout label and region id together. This must match BindByRegionHuXing's filter for
            // the pager totals to fit the rows shown.
            DataTable dt = SellProvider.GetCountsOfHuXingRegion(ReturnHouseHold(h), gid);
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据户型和对应的行政区域获取页面总记录数
    /// </summary>
    /// <param name="h"></param>
    /// <param name="aid"></param>
    private void LoadCountsOfHuXingArea(string h, int aid)
    {
        try
        {
            // Reader variant: Read moves to the single result row, and column 0 holds the total.
            SqlDataReader dr = SellProvider.GetCountsOfHuXingArea(ReturnHouseHold(h), aid);
            dr.Read();
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 仅根据价格范围获取页面总计录数
    /// </summary>
    /// <param name="p"></param>
    private void LoadCountsOfPrice(string p)
    {
        // No try/catch here. A failure propagates to SetAspNetPager's catch, which also leaves
        // RecordCount unchanged.
        switch (p)
        {
            // The labelled cases pass "0" as the lower bound and the label's figure as the upper
            // bound.
            case "30万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "30");
                break;
            case "50万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "50");
                break;
            case "80万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "80");
                break;
            case "100万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "100");
                break;
            case "120万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "120");
                break;
            case "150万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "150");
                break;
            case "180万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "180");
                break;
            case "220万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "220");
                break;
            case "250万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "250");
                break;
            case "280万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "280");
                break;
            case "320万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "320");
                break;
            case "350万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "350");
                break;
            case "400万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "400");
                break;
            case "450万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "450");
                break;
            case "500万以内":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "500");
                break;
            case "1000万以上":
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice("0", "1000");
                break;
            default:
                // Link values such as "35-50" arrive here and are split into ("35", "50"). A value
                // without '-' gives a one-element array, so index 1 throws and SetAspNetPager's
                // catch absorbs it.
                AspNetPager1.RecordCount = SellProvider.GetCountsOfPrice(ReturnTwoPrice(p)[0], ReturnTwoPrice(p)[1]);
                break;
        }
    }
    /// <summary>
    /// 根据搜索条件获取页面的总记录数
    /// </summary>
    /// <param name="gid"></param>
    /// <param name="hx"></param>
    /// <param name="price1"></param>
    /// <param name="date"></param>
    /// <param name="key"></param>
    private void LoadCountsOfSearch(int gid, string hx, string price1, string date, string key)
    {
        try
        {
            // The price label becomes a ceiling. "不限" becomes 100000, far above every labelled
            // band, so it acts as no limit.
            int price = getRequestPrice(price1);
            if (price1 == "不限")
            {
                price = 100000;
            }
            // For "不限", the date window runs from the fixed start date written below up to now.
            // Other labels use the ranges from getRequestPubDate.
            DateTime[] dt = getRequestPubDate(date);
            if (date == "不限")
            {
                dt[0] = Convert.ToDateTime("2007-08-01");
                dt[1] = DateTime.Now;
            }
            AspNetPager1.RecordCount = SellProvider.GetCountsBySearchResult(gid, hx, price, dt[0], dt[1], key);
        }
        catch
        {
        }
    }
    /// <summary>
    /// 根据行政区域和类型获取页面总记录数
    /// </summary>
    /// <param name="gid"></param>
    /// <param name="lx"></param>
    private void LoadCountsofRegionAndLeiXing(int gid, string lx)
    {
        try
        {
            // The t code is translated before querying, mirroring BindByRegionLeiXing.
            SqlDataReader dr = SellProvider.GetCountsOFHouseTypeAndRegionID(ReturnHouseType(lx), gid);
            dr.Read();
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据行政区位置和类型获取页面的总记录数
    /// </summary>
    /// <param name="aid"></param>
    /// <param name="lx"></param>
    private void LoadCountsofAreaAndLeiXing(int aid, string lx)
    {
        try
        {
            // Area plus type count, mirroring BindByAreaLeiXing's filter.
            SqlDataReader dr = SellProvider.GetCountsOFHouseTypeAndAreaID(ReturnHouseType(lx), aid);
            dr.Read();
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

    /// <summary>
    /// 仅根据类型获取页面的总计录数
    /// </summary>
    /// <param name="lx"></param>
    private void LoadCountsOfLeiXing(string lx)
    {
        try
        {
            // Type-only count for a lone t parameter.
            SqlDataReader dr = SellProvider.GetCountsOfLeiXing(ReturnHouseType(lx));
            dr.Read();
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据行政区域和价格范围获取总的记录数
    /// </summary>
    /// <param name="gid"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    private void LoadCountsOfPriceRegion(int gid, int p1, int p2)
    {
        try
        {
            // p1 and p2 are already integers, parsed by SetAspNetPager from the "low-high" string.
            SqlDataReader dr = SellProvider.GetCountsOfByPriceAndRegion(gid, p1, p2);
            dr.Read();
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据行政区域和价格获取页面的总计录数
    /// </summary>
    /// <param name="aid"></param>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    private void LoadCountsOfPriceArea(int aid, int p1, int p2)
    {
        try
        {
            // Area plus price-band count. The bounds come from the same split used by
            // BindByAreaPrice.
            SqlDataReader dr = SellProvider.GetCountsOfByPriceAndArea(aid, p1, p2);
            dr.Read();
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 获取全部的总记录数
    /// </summary>
    private void LoadCountsOfAll()
    {
        try
        {
            // Total of all listings, used when the query string is empty.
            SqlDataReader dr = SellProvider.GetCountOfAllDR();
            dr.Read();
            AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 获取今日更新的房源数量
    /// </summary>
    private void LoadCountsByToday ()
    {
        try
        {
            // Count for action=today, paired with BindByToday.
            DataTable dt = SellProvider.GetCountsByToday();
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// isagent is false for type=person and true for any other type value, as chosen in
    /// SetAspNetPager.
    /// </summary>
    private void LoadCountsOfUserType(bool isagent)
    {
        try
        {
            DataTable dt = SellProvider.GetCountsOfUserType(isagent);
            int RecordCounts = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            AspNetPager1.RecordCount = RecordCounts; 
        }
        catch { }
    }
    private void LoadByUserType (bool isagent)
    {
        try
        {
            // StartRecordIndex is 1-based, so subtracting 1 gives a zero-based row offset. For
            // example, page 3 with PageSize 20 starts at record 41, so offset 40 and 20 rows are
            // requested.
            DataTable dt = SellProvider.GetByUserType(isagent, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 返回键值对数组
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    private string[] ReturnTwoPrice(string p)
    {
        // Splits a "low-high" price string: "0-35" gives ["0", "35"]. Callers index [0] and [1]
        // directly, so the string must contain exactly one '-' between two numbers.
        return p.Split('-');
    }
    /// <summary>
    /// 设置AspNetPager的总记录数
    /// </summary>
    private void SetAspNetPager()
    {
        try
        {
            // The branches are tested in order and only the first match runs. BindGrid tests the
            // same conditions in the same order, so keep the two lists in step when adding a
            // filter. If no branch matches, RecordCount keeps its previous value.
            if (Request.QueryString["RegionID"] != null && Request.QueryString.Count == 1)
            {
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                LoadCountsOfRegion(gid);
            }
            else if (Request.QueryString["AreaID"] != null && Request.QueryString.Count == 1)
            {
                int aid = int.Parse(Request.QueryString["AreaID"].ToString());
                LoadCountsofArea(aid);
            }
            else if (Request.QueryString["p"] != null && Request.QueryString.Count == 1)
            {
                string p = Request.QueryString["p"].ToString();
                LoadCountsOfPrice(p);
            }
                //根据搜索框完成检索
            else if (Request.QueryString["RegionID"] != null && Request.QueryString["SellPrice"] != null && Request.QueryString["SellDate"] != null && Request.QueryString["Words"] != null)
            {
                // The search form branch needs all four of RegionID, SellPrice, SellDate and
                // Words. It sits after the single-parameter branches, which cannot match once four
                // parameters are present.
                int gid = int.Parse(Request.QueryString["RegionID"].ToString());
                string hx = "";
                string price = Request.QueryString["SellPrice"].ToString();
                string date = Request.QueryString["SellDate"].ToString();
                // The keyword is URL-decoded here before counting. Layout is passed empty because
                // the search form sends no layout.
                string key = Server.UrlDecode(Request.QueryString["Words"].ToString());
                LoadCountsOfSearch(gid, hx, price, date, key);
            }
            else if (Request.QueryString["RegionID"] != null && Request.QueryString["t"] != null)
            {
                string t = Request.QueryString["t"].ToString();
                // Convert.ToInt32 on a missing or non-numeric id throws, and the outer catch
                // absorbs it.
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                LoadCountsofRegionAndLeiXing(gid, t);
            }
            else if (Request.QueryString["AreaID"] != null && Request.QueryString["t"] != null)
            {
                string t = Request.QueryString["t"].ToString();
                int aid = Convert.ToInt32(Request.QueryString["AreaID"]);
                LoadCountsofAreaAndLeiXing(aid, t);
            }
            else if (Request.QueryString["t"] != null && Request.QueryString.Count == 1)
            {
                string t = Request.QueryString["t"].ToString();
                LoadCountsOfLeiXing(t);
            }
            else if (Request.QueryString["h"] != null && Request.QueryString.Count == 1)
            {
                string h = Request.QueryString["h"].ToString();
                LoadCountsOfHuXing(h);
            }
            else if (Request.QueryString["RegionID"] != null && Request.QueryString["h"] != null)
            {
                string h = Request.QueryString["h"].ToString();
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                LoadCountsOfHuXingRegion(h, gid);
            }
            else if (Request.QueryString["AreaID"] != null && Request.QueryString["h"] != null)
            {
                string h = Request.QueryString["h"].ToString();
                int aid = Convert.ToInt32(Request.QueryString["AreaID"]);
                LoadCountsOfHuXingArea(h, aid);
            }
            else if (Request.QueryString["RegionID"] != null && Request.QueryString["p"] != null)
            {
                // Region plus price: the p string is split and both halves parsed to int. For
                // example "120-200" gives 120 and 200.
                int gid = Convert.ToInt32(Request.QueryString["RegionID"].ToString());
                string[] p = ReturnTwoPrice(Request.QueryString["p"].ToString());
                int p1 = Convert.ToInt32(p[0].ToString());
                int p2 = Convert.ToInt32(p[1].ToString());
                LoadCountsOfPriceRegion(gid, p1, p2);
            }
            else if (Request.QueryString["AreaID"] != null && Request.QueryString["p"] != null)
            {
                int aid = Convert.ToInt32(Request.QueryString["AreaID"].ToString());
                string[] p = ReturnTwoPrice(Request.QueryString["p"].ToString());
                int p1 = Convert.ToInt32(p[0].ToString());
                int p2 = Convert.ToInt32(p[1].ToString());
                LoadCountsOfPriceArea(aid, p1, p2);
            }
            else if (Request.QueryString["KeyWord"] != null)
            {
                // Keyword count: the single row's first column holds the total.
                using (SqlDataReader dr = SellProvider.GetCountsOfKeyWords(Request.QueryString["KeyWord"].ToString()))
                {
                    dr.Read();
                    AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
                    dr.Dispose();
                }
            }
            else if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "today")
            {
                LoadCountsByToday();
            }
            else if (Request.QueryString.Count == 0)
            {
                LoadCountsOfAll();
            }
            else if (Request.QueryString["type"] !=null && Request.QueryString.Count == 1)
            {
                string type = Request.QueryString["type"].ToString();
                // Any type value other than "person" counts agency listings.
                if (type == "person")
                    LoadCountsOfUserType(false);
                else
                    LoadCountsOfUserType(true);
            }
        }
        catch
        { 
        }
    }
    /// <summary>
    /// AspNetPager1的PageChanged事件处理
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // Every bound control is rebuilt on each page change because Page_Load skips postbacks.
        // BindGrid reads the pager's new StartRecordIndex.
        BindGrid();
        LoadTitle();
        SetAspNetPager();
        LoadUrl();
        LoadNav();
        loadTop();
    }

    /// <summary>
    ///查询出全部记录并绑定到dlselllist里
    /// </summary>
    private void BindAll()
    {
        try
        {
            // Unfiltered page of listings at the pager's current offset.
            DataTable dt = SellProvider.GetAll (AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }

    }
    /// <summary>
    /// 根据区域ID获取数据并绑定到dlselllist
    /// </summary>
    /// <param name="gid">区域ID</param>
    private void BindByRegionID(int gid)
    {
        try
        {
            // One page of listings for a region, at the same offset and size as every other Bind*
            // call.
            DataTable dt = SellProvider.GetPagedByRegion(gid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据行政区域ID获取数据并绑定到dlselllist
    /// </summary>
    /// <param name="aid">行政区位置ID</param>
    private void BindByAreaID(int aid)
    {
        try
        {
            // One page of listings for an area.
            DataTable dt = SellProvider.GetPagedByArea (aid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据搜索条件获取数据并绑定到DataList
    /// </summary>
    /// <param name="gid">区域ID</param>
    /// <param name="hx">户型</param>
    /// <param name="p">价格</param>
    /// <param name="date">日期</param>
    /// <param name="key">关键字</param>
    private void BindBySearch(int gid, string hx, string p, string date, string key)
    {
        try
        {
            // The date label becomes [start, end]. The end is then overwritten with now, so only
            // the start depends on the label.
            DateTime[] dt = getRequestPubDate(date); //得到起止日期
            int price = 0;
            // "不限" becomes a 100000 ceiling. Other labels go through getRequestPrice, so an
            // unknown label becomes 0.
            if (p == "不限")
                price = 100000;
            else
                price = getRequestPrice(p); //起始价格
            if (date == "不限")
            {
                dt[0] = Convert.ToDateTime("2008-6-01");
            }
            dt[1] = DateTime.Now;
            // The region id, empty layout, price ceiling, date window and raw Words value are all
            // passed together with the paging offset and size.
            DataTable SearchResult = SellProvider.GetSearchResult(gid, hx, price, dt[0], dt[1],key,AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
            dlselllist.DataSource = SearchResult.DefaultView;
            dlselllist.DataBind();
            SearchResult.Dispose();
        }
        catch
        {
        
        }
    }
    /// <summary>
    /// 根据区域和类型查找数据并绑定到DataList
    /// </summary>
    /// <param name="gid">区域ID</param>
    /// <param name="leixing">类型</param>
    private void BindByRegionLeiXing(int gid,string leixing)
    {
        try
        {
            // The type code is translated to its label before querying. An unknown code sends "".
            DataTable dt = SellProvider.GetByRegionLeiXing(gid, ReturnHouseType(leixing),AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据区域和类型查找数据并绑定到DataList
    /// </summary>
    /// <param name="aid">区域ID</param>
    /// <param name="leixing">类型</param>
    private void BindByAreaLeiXing(int aid, string leixing)
    {
        try
        {
            // Area plus type page, matching LoadCountsofAreaAndLeiXing's filter.
            DataTable dt = SellProvider.GetByAreaLeiXing(aid, ReturnHouseType(leixing),AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据户型查找数据并绑定到DataList
    /// </summary>
    /// <param name="hx">户型</param>
    private void BindByHuXing(string hx)
    {
        try
        {
            // Layout-only page for a lone h parameter.
            DataTable dt = SellProvider.GetByHuXing(ReturnHouseHold(hx), AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据类型查找数据并绑定到DataList
    /// </summary>
    /// <param name="lx">类型</param>
    private void BindByLeiXing(string lx)
    {
        try
        {
            // Type-only page for a lone t parameter.
            DataTable dt = SellProvider.GetByLeiXing(ReturnHouseType(lx), AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据区域和户型查找数据并绑定到DataList
    /// </summary>
    /// <param name="gid">区域</param>
    /// <param name="hx">户型</param>
    private void BindByRegionHuXing(int gid, string hx)
    {
        // Region plus layout page, matching LoadCountsOfHuXingRegion.
        DataTable dt = SellProvider.GetByRegionHuXing(gid, ReturnHouseHold(hx), AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
        dlselllist.DataSource = dt.DefaultView;
        dlselllist.DataBind();
        dt.Dispose();
    }
    /// <summary>
    /// 根据地切和户型查找数据并绑定到DataList
    /// </summary>
    /// <param name="aid">地区</param>
    /// <param name="hx">户型</param>
    private void BindByAreaHuXing(int aid, string hx)
    {
        try
        {
            // Area plus layout page, matching LoadCountsOfHuXingArea.
            DataTable dt = SellProvider.GetByAreaHuXing(aid, ReturnHouseHold(hx), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据价格查找数据并绑定到DataList
    /// </summary>
    /// <param name="p">价格</param>
    private void BindByPrice(string p)
    {
        try
        {
            // The lone p value is split into integer bounds. A non-numeric or dash-less value
            // throws, the catch swallows it, and dlselllist stays unbound.
            string[] prices = ReturnTwoPrice(p);
            int p1 = Convert.ToInt32(prices[0].ToString());
            int p2 = Convert.ToInt32(prices[1].ToString());
            DataTable dt = SellProvider.GetByPrice(p1, p2, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据区域和价格查找数据并绑定到DataList
    /// </summary>
    /// <param name="gid">区域</param>
    /// <param name="p">价格</param>
    private void BindByRegionPrice(int gid, string p)
    {
        try
        {
            // Region plus price band page, using the same split as LoadCountsOfPriceRegion.
            string[] prices = ReturnTwoPrice(p);
            int p1 = Convert.ToInt32(prices[0].ToString());
            int p2 = Convert.ToInt32(prices[1].ToString());
            DataTable dt = SellProvider.GetByPriceAndRegion(gid, p1, p2, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 根据区域和价格查找数据并绑定到DataList
    /// </summary>
    /// <param name="aid">地区</param>
    /// <param name="p">价格</param>
    private void BindByAreaPrice(int aid, string p)
    {
        try
        {
            // Area plus price band page, using the same split as LoadCountsOfPriceArea.
            string[] prices = ReturnTwoPrice(p);
            int p1 = Convert.ToInt32(prices[0].ToString());
            int p2 = Convert.ToInt32(prices[1].ToString());
            DataTable dt = SellProvider.GetByPriceAndArea(aid, p1, p2, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 查今日数据
    /// </summary>
    private void BindByToday()
    {
        try
        {
            // Today's listings, paged like the others.
            DataTable dt = SellProvider.GetPagedByToday(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 绑定DataList
    /// </summary>
    private void BindGrid()
    {
        // The region and area pick lists are filled first, whichever filter branch runs below.
        LoadArea();
        // The branch order mirrors SetAspNetPager exactly, so the rows bound here belong to the
        // set counted there.
        if (Request.QueryString["RegionID"] != null && Request.QueryString.Count == 1 )
        {
            BindByRegionID(int.Parse(Request.QueryString["RegionID"].ToString()));
            
        }
        else if (Request.QueryString["AreaID"] != null && Request.QueryString.Count == 1)
        {
            BindByAreaID(int.Parse(Request.QueryString["AreaID"].ToString()));
        }
        else if (Request.QueryString["p"] != null && Request.QueryString.Count == 1)
        {
            BindByPrice(Request.QueryString["p"].ToString());
        }
        else if (Request.QueryString["RegionID"] != null && Request.QueryString["SellPrice"] != null && Request.QueryString["SellDate"] != null && Request.QueryString["Words"] != null)
        {
            // The search branch passes an empty layout and the Words value as read from the query
            // string.
            BindBySearch (int.Parse(Request.QueryString["RegionID"].ToString()), "", Request.QueryString["SellPrice"].ToString(), Request.QueryString["SellDate"].ToString(), Request.QueryString["Words"].ToString());
        }
        else if (Request.QueryString["RegionID"] != null && Request.QueryString["t"] != null)
        {
            BindByRegionLeiXing(int.Parse(Request.QueryString["RegionID"].ToString()), Request.QueryString["t"].ToString());
        }
        else if (Request.QueryString["AreaID"] != null && Request.QueryString["t"] != null)
        {
            BindByAreaLeiXing(int.Parse(Request.QueryString["AreaID"].ToString()), Request.QueryString["t"].ToString());
        }
        else if (Request.QueryString["t"] != null && Request.QueryString.Count == 1)
        {
            BindByLeiXing(Request.QueryString["t"].ToString());
        }
        else if (Request.QueryString["h"] != null && Request.QueryString.Count == 1)
        {
            BindByHuXing(Request.QueryString["h"].ToString());
        }
        else if (Request.QueryString["RegionID"] != null && Request.QueryString["h"] != null)
        {
            BindByRegionHuXing(int.Parse(Request.QueryString["RegionID"].ToString()), Request.QueryString["h"].ToString());
        }
        else if (Request.QueryString["AreaID"] != null && Request.QueryString["h"] != null)
        {
            BindByAreaHuXing(int.Parse(Request.QueryString["AreaID"].ToString()), Request.QueryString["h"].ToString());
        }
        else if (Request.QueryString["RegionID"] != null && Request.QueryString["p"] != null)
        {
            BindByRegionPrice(int.Parse(Request.QueryString["RegionID"].ToString()), Request.QueryString["p"].ToString());
        }
        else if (Request.QueryString["AreaID"] != null && Request.QueryString["p"] != null)
        {
            BindByAreaPrice(int.Parse(Request.QueryString["AreaID"].ToString()), Request.QueryString["p"].ToString());
        }
        else if (Request.QueryString["KeyWord"] != null)
        {
            // Keyword results are bound inline, using the same offset and page size as the Bind*
            // helpers.
            string key = Request.QueryString["KeyWord"].ToString();
            DataTable dt = SellProvider.GetByKeyword(key, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        else if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "today")
        {
            BindByToday();
        }
        else if (Request.QueryString.Count == 0)
        {
            // Only a completely empty query string lists everything. An unrecognised parameter
            // leaves dlselllist unbound.
            BindAll();
        }
        else if (Request.QueryString["type"] !=null && Request.QueryString.Count == 1)
        {
            // "person" selects individual listings; any other type value selects agency listings.
            string type = Request.QueryString["type"].ToString();
            if (type == "person")
                LoadByUserType(false);
            else
                LoadByUserType(true);
        }
    }
    /// <summary>
    /// 加载标题
    /// </summary>
    private void LoadTitle()
    {
        try
        {
            // The title is built from independent checks in sequence, and each later match
            // overwrites PageTitle. For example, ?RegionID=2&t=gy ends with the apartment title,
            // not the region one.
            string cityName = Common.GetCityName();
            // The region and area titles apply only when the id is the sole parameter. Combined
            // filters get their title from the t, h, p or KeyWord checks below.
            if (Request.QueryString["RegionID"] != null && Request.QueryString.Count == 1)
            {
                int RegionID = int.Parse(Request.QueryString["RegionID"].ToString());
                using (SqlDataReader dr = RegionProvider.Region_GetRegionName(RegionID))
                {
                    dr.Read();
                    PageTitle = cityName + dr["RegionName"].ToString() + "二手房信息,";
                    PageTitle += cityName + dr["RegionName"].ToString() + "房屋出售,";
                    PageTitle += dr["RegionName"].ToString() + "二手房";
                    dr.Close();dr.Dispose();
                }
            }
            if (Request.QueryString["AreaID"] != null && Request.QueryString.Count == 1)
            {
                int AreaID = int.Parse(Request.QueryString["AreaID"].ToString());
                using (SqlDataReader dr = RegionProvider.Area_GetAreaNameByID(AreaID))
                {
                    dr.Read();
                    PageTitle = cityName + dr["AreaName"].ToString() + "二手房信息,";
                    PageTitle += cityName + dr["AreaName"].ToString() + "房屋出售,";
                    PageTitle += dr["AreaName"].ToString() + "二手房";
                    dr.Close();dr.Dispose();
                }
            }
            // Type codes without a case here, such as szl, leave PageTitle as set earlier, which
            // is null for a lone t parameter.
            if (Request.QueryString["t"] != null)
            {
                string str = Request.QueryString["t"].ToString();
                switch (str)
                {
                    case "xq":
                        PageTitle = cityName + "二手房小区楼出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "pt":
                        PageTitle = cityName + "二手房小区宿舍楼/民房出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "gj":
                        PageTitle = cityName + "二手房高层楼房出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "xzl":
                        PageTitle = cityName + "写字楼出售信息,";
                        PageTitle += cityName + "写字楼,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "ck":
                        PageTitle = cityName + "仓库出售信息,";
                        PageTitle += cityName + "仓库,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "cf":
                        PageTitle = cityName + "厂房出售信息,";
                        PageTitle += cityName + "厂房出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "sp":
                        PageTitle = cityName + "商铺出售信息,";
                        PageTitle += cityName + "商铺出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "gy":
                        PageTitle = cityName + "公寓出售信息,";
                        PageTitle += cityName + "单身公寓出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "bx":
                        PageTitle = cityName + "别墅出售信息,";
                        PageTitle += cityName + "高级别墅,";
                        PageTitle += cityName + "二手房";
                        break;
                }
            }
            // Only one to five and fs have titles here. single, un and oth leave PageTitle
            // unchanged.
            if (Request.QueryString["h"] != null)
            {
                string str = Request.QueryString["h"].ToString();
                switch (str)
                {
                    case "one":
                        PageTitle = cityName + "二手房一房一厅或单间出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "two":
                        PageTitle = cityName + "二手房两房出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "three":
                        PageTitle = cityName + "二手房三房出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "four":
                        PageTitle = cityName + "二手房四房出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "five":
                        PageTitle = cityName + "二手房五房出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                    case "fs":
                        PageTitle = cityName + "二手房复式结构房出售信息,";
                        PageTitle += cityName + "房屋出售,";
                        PageTitle += cityName + "二手房";
                        break;
                }
            }
            if (Request.QueryString["p"] != null)
            {
                // The raw p value is HTML-encoded before it goes into the title, for example
                // "35-50" gives "<city>35-50万二手房出售信息,".
                PageTitle = cityName + HttpUtility.HtmlEncode(Request.QueryString["p"].ToString()) + "万二手房出售信息,";
                PageTitle += cityName + "二手房";
            }
            if (Request.QueryString["KeyWord"] != null)
            {
                // The keyword is HTML-encoded once and reused in all three title parts.
                string key = HttpUtility.HtmlEncode(Request.QueryString["KeyWord"].ToString());
                PageTitle = cityName + key + "二手房信息,";
                PageTitle += cityName + key + "房屋出售,";
                PageTitle += cityName + "二手房";
            }
        }
        catch { }
    }
    /// <summary>
    /// 加载区域选项列表
    /// </summary>
    private void LoadRegion()
    {
        try
        {
            // The DataList enumerates the reader during DataBind, which uses up its rows. The
            // following Read then returns false, so the loop body runs once.
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                regionList.DataSource = dr;
                regionList.DataBind();
            } while (dr.Read());
            dr.Close(); dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 加载行政区域选项列表
    /// </summary>
    private void LoadArea()
    {
        try
        {
            // The region list is always loaded. The area list is loaded only when a location id is
            // present.
            LoadRegion();
            if (Request.QueryString["RegionID"] != null)
            {
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                LoadAreaByRegion(gid);
            }
            else if (Request.QueryString["AreaID"] != null)
            {
                int aid = Convert.ToInt32(Request.QueryString["AreaID"]);
                // For an area id, the parent region is looked up first, so the area list shows
                // every area of that region, the current one included.
                SqlDataReader dr = RegionProvider.Region_GetRegionIDByAreaID(aid);
                dr.Read();
                int gid = Convert.ToInt32(dr[0].ToString());
                LoadAreaByRegion(gid);
                dr.Close();dr.Dispose();
            }
        }
        catch { }
    }
    /// <summary>
    /// 根据区域ID加载对应的行政区域
    /// </summary>
    /// <param name="gid">区域ID</param>
    private void LoadAreaByRegion(int gid)
    {
        try
        {
            // Binding consumes all the reader's rows in the first pass, as in LoadRegion, so the
            // loop ends after one binding.
            SqlDataReader dr = RegionProvider.Area_GetByRegionID(gid);
            do
            {
                areaList.DataSource = dr;
                areaList.DataBind();
            } while (dr.Read());
            dr.Close(); dr.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 过滤字符串以显示出来
    /// </summary>
    /// <param name="title">标题</param>
    /// <param name="fcz">副产品</param>
    /// <param name="age">年代</param>
    /// <returns></returns>
    public string FilterTitle(string id,string title, string fcz, string age)
    {
        // Called from the markup for each listing row. It returns an anchor that opens the
        // listing's detail page in a new window, with the title shortened by
        // Common.myStringWidthoutDot to a limit of 30.
        if (age == "")
            age = "不详，";
        // id must parse as Int64. There is no catch here, so a non-numeric id throws while the
        // list renders.
        return "<a target=_blank  href="+FormatUrl.SellContentUrl(Convert.ToInt64( id))+">" + Common.myStringWidthoutDot(title, 30) + "</a>";
    }
}
