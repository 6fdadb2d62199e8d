/*
 * Renders a paged list of rental listings, with the filter chosen entirely by the query string:
 * region or area IDs, type code t, layout code h, price range p, renttype, source, KeyWord,
 * action=today, or the full set of search-form fields. On first load, Page_Load builds the title,
 * sets the pager's total with SetAspNetPager, binds the current page of rows with BindGrid, then
 * fills the filter links, the breadcrumb text and the top list; a page change repeats the same
 * steps. SetAspNetPager and BindGrid each walk an if/else chain in which the first matching
 * query-string pattern picks one RentProvider count or page query, so the two chains must describe
 * the same filter. Public string fields carry the link URLs and HTML fragments built here. Most
 * steps swallow exceptions, so a field or control keeps its earlier value when data or input is
 * missing.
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
using AjaxPro;


/// <summary>
/// Page class whose fields are plain instance fields, so every request, including a page change,
/// must rebuild them. IRequiresSessionState gives the handler session access, though this class
/// itself does not touch Session.
/// </summary>
public class RentList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /******************* 页面Meta信息 *******************************/
    public string PageTitle;
    /// <summary>
    /// Region breadcrumb fragment: an anchor preceded by ' &gt; '. When an area is selected it also
    /// ends with ' &gt; ', so AreaName can follow it directly.
    /// </summary>
    public string RegName;
    /// <summary>
    /// Anchor HTML for the selected area; LoadNav fills it only when AreaID is in the query string.
    /// </summary>
    public string AreaName;
    /// <summary>
    /// Last breadcrumb segment naming the active filter. LoadNav overwrites it key by key, so the
    /// last matching key in its order wins.
    /// </summary>
    public string Sub;
    //房屋类型导航
    public string XiaoQu;
    public string MinFang;
    public string GaoCheng;
    public string XieZi;
    public string ShangPu;
    public string CangKu;
    public string ChangFang;
    public string ShangPin;
    public string GongYu;
    public string BeiXu;
    //户型导航
    public string Single;
    public string One;
    public string Two;
    public string Three;
    public string Four;
    public string Five;
    public string FuShi;
    public string Under;
    public string Oth;
    //租金导航
    public string SW;
    public string WS;
    public string BS;
    public string YES;
    public string EBW;
    public string YH;
    public string SQ;

    /// <summary>
    /// Rent type links for renttype zz, rz and dz, held in ZZ, RZ and DZ respectively.
    /// </summary>
    public string ZZ;
    public string RZ;
    public string DZ;

    protected LoginUC LoginUC2;
    protected Header Header1;
    protected Search_Rent Search_Rent1;
    /// <summary>
    /// regionList is bound to every region by LoadRegion. areaList is bound only when a region can
    /// be resolved from RegionID or AreaID.
    /// </summary>
    protected DataList regionList;
    protected DataList areaList;
    /// <summary>
    /// dltoplist shows the top listings from loadTop; dlselllist shows the current page of filtered
    /// listings from BindGrid.
    /// </summary>
    protected DataList dltoplist;
    protected DataList dlselllist;
    /// <summary>
    /// SetAspNetPager sets its RecordCount. Its StartRecordIndex and PageSize define the row window
    /// of every paged query in BindGrid.
    /// </summary>
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected Footer Footer2;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET builds everything here. A page change rebuilds the same state through
        // AspNetPager1_PageChanged.
        if (!IsPostBack)
        {
            LoadTitle();
            // RecordCount is set before rows are bound, so the pager's page links and the bound
            // rows come from the same query-string pattern.
            SetAspNetPager();
            BindGrid();
            LoadUrl();
            LoadNav();
            loadTop();
        }
    }
    /// <summary>
    /// Fills the side list with Common.GetTopCounts() rows from RentProvider.GetSomeTop. Any
    /// failure leaves dltoplist unbound.
    /// </summary>
    private void loadTop()
    {
        try
        {
            int i = Common.GetTopCounts();
            DataTable dt = RentProvider.GetSomeTop(i, true);
            dltoplist.DataSource = dt.DefaultView;
            dltoplist.DataBind();
            // The table is disposed only after DataBind has built the DataList items from its
            // rows.
            dt.Dispose();
        }
        catch
        { }
    }
    /*********************导航*******************************/
    private void LoadRegion()
    {
        try
        {
            // Binds the regions returned by RegionProvider.Region_GetAll to regionList; the reader
            // is closed here once binding is done.
            SqlDataReader dr = RegionProvider.Region_GetAll();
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
        { }
    }
    /// <summary>
    /// Binds the region list, then the areas of the region in view. The region comes directly from
    /// RegionID, or is looked up from AreaID through Region_GetRegionIDByAreaID. With neither key,
    /// areaList stays unbound.
    /// </summary>
    private void LoadArea()
    {
        try
        {
            LoadRegion();
            // RegionID takes precedence, so an AreaID in the same request is ignored for area
            // binding.
            if (Request.QueryString["RegionID"] != null)
            {
                // A non-numeric RegionID throws FormatException here. The catch swallows it after
                // regionList has already been bound by LoadRegion.
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                LoadAreaByRegion(gid);
            }
            else if (Request.QueryString["AreaID"] != null)
            {
                int aid = Convert.ToInt32(Request.QueryString["AreaID"]);
                SqlDataReader dr = RegionProvider.Region_GetRegionIDByAreaID(aid);
                // The first column of the first row is read as the region ID. An unknown AreaID
                // returns no row, so reading dr[0] throws and the catch skips area binding.
                dr.Read();
                int gid = Convert.ToInt32(dr[0].ToString());
                LoadAreaByRegion(gid);
                dr.Close();
                dr.Dispose();
            }
        }
        catch
        { }
    }
    private void LoadAreaByRegion(int gid)
    {
        try
        {
            // Binds the areas of region gid to areaList and closes the reader afterwards.
            SqlDataReader dr = RegionProvider.Area_GetByRegionID(gid);
            do
            {
                areaList.DataSource = dr;
                areaList.DataBind();
            }
            while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    /// <summary>
    /// Builds the breadcrumb fields RegName, AreaName and Sub. Region and area names come from the
    /// database and go into anchors whose href comes from FormatUrl. Filter keys are checked in the
    /// order t, h, p, action, source, renttype.
    /// </summary>
    private void LoadNav()
    {
        try
        {
            // With no query string, both fragments are reset to empty. Sub is not touched and
            // keeps its default null.
            if (Request.QueryString.Count == 0)
            {
                RegName = "";
                AreaName = "";
            }
            // For ?RegionID=3 this yields ' > ' plus an anchor to the region URL, whose title and
            // text are the region name followed by '出租房'.
            if (Request.QueryString["RegionID"] != null)
            {
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                //区
                SqlDataReader dr = RegionProvider.Region_GetRegionName(gid);
                dr.Read();
                RegName = " > <a href=" + FormatUrl.RentListByRegionUrl(gid.ToString()) + " title=" + dr["RegionName"].ToString() + "出租房>" + dr["RegionName"].ToString() + "出租房</a>";
                dr.Close();
                dr.Dispose();
                AreaName = "";
            }
            // The area breadcrumb needs its parent region, so the area row's RegionID column
            // drives a second name lookup.
            if (Request.QueryString["AreaID"] != null)
            {
                int aid = Convert.ToInt32(Request.QueryString["AreaID"]);
                //区 > 小区
                SqlDataReader dr = RegionProvider.Area_GetSingleDR(aid);
                dr.Read();
                string rid = dr["RegionID"].ToString();
                AreaName = "<a href=" + FormatUrl.RentListByAreaUrl(aid.ToString()) + " title=" + dr["AreaName"].ToString() + "出租房>" + dr["AreaName"].ToString() + "出租房</a>";
                //区
                SqlDataReader red = RegionProvider.Region_GetRegionName(int.Parse(rid));
                red.Read();
                // Unlike the region-only case, this fragment ends with ' > ', so AreaName can be
                // rendered right after it.
                RegName = " > <a href=" + FormatUrl.RentListByRegionUrl(rid) + " title=" + red["RegionName"].ToString() + ">" + red["RegionName"].ToString() + "出租房</a> > ";
                // Both readers stay open until both strings are built, then both are closed.
                dr.Close();
                red.Close();
                red.Dispose();
                dr.Dispose();
            }

            // Each later check below overwrites Sub. For ?t=xq&h=one, the layout text from h
            // replaces the type text from t.
            if (Request.QueryString["t"] != null)
            {
                // An unknown t code maps to an empty string, leaving Sub as just ' > '.
                Sub = " > " + ReturnHouseType(Request.QueryString["t"].ToString());
            }
            if (Request.QueryString["h"] != null)
            {
                Sub = " > " + ReturnHouseHold(Request.QueryString["h"].ToString());
            }
            if (Request.QueryString["p"] != null)
            {
                // '500' and '3000-9999' get fixed wording. Any other value is HTML-encoded before
                // going into the markup, e.g. p=1000-1500 gives ' > 1000-1500元之间的出租房'.
                if (Request.QueryString["p"].ToString() == "500")
                    Sub = " > 500元以下的出租房";
                else if (Request.QueryString["p"].ToString() == "3000-9999")
                    Sub = " > 3000元以上的出租房";
                else
                    Sub = " > " + HttpUtility.HtmlEncode(Request.QueryString["p"].ToString()) + "元之间的出租房";
            }
            // action counts only when it equals 'today'; other values leave Sub as set above.
            if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "today")
            {
                Sub = " > 今日房源";
            }
            if (Request.QueryString["source"] != null)
            {
                string agent = Request.QueryString["source"].ToString();
                // Only 'p' and 'a' change Sub; any other source value keeps the earlier text.
                switch (agent)
                {
                    case "p":
                        Sub = " > 个人房源";
                        break;
                    case "a":
                        Sub = " > 经纪人房源";
                        break;
                    default:
                        break;
                }
            }
            if (Request.QueryString["renttype"] != null)
            {
                string rt = Request.QueryString["renttype"].ToString();
                // Unknown renttype codes leave Sub unchanged here, whereas FilterRentType maps
                // them to the zz rent type for the queries.
                switch (rt)
                {
                    case "zz":
                        Sub = " > 整租房";
                        break;
                    case "rz":
                        Sub = " > 日租房";
                        break;
                    case "dz":
                        Sub = " > 短租房";
                        break;
                    default:
                        break;
                }
            }

        }
        catch
        { }
    }
    /// <summary>
    /// Turns a price label from the search form into an upper bound in yuan, e.g. '1200以内' returns
    /// 1200. '5000以上' returns 1000000 so any higher rent passes. An unrecognised label, including
    /// '不限', returns 0, and callers replace that when they see '不限'.
    /// </summary>
    private int getRequestPrice(string temp)
    {
        int price = 0;
        switch (temp)
        {
            case "400以内":
                price = 400;
                break;
            case "600以内":
                price = 600;
                break;
            case "800以内":
                price = 800;
                break;
            case "1000以内":
                price = 1000;
                break;
            case "1200以内":
                price = 1200;
                break;
            case "1400以内":
                price = 1400;
                break;
            case "1600以内":
                price = 1600;
                break;
            case "1800以内":
                price = 1800;
                break;
            case "2000以内":
                price = 2000;
                break;
            case "2200以内":
                price = 2200;
                break;
            case "2400以内":
                price = 2400;
                break;
            case "2600以内":
                price = 2600;
                break;
            case "2800以内":
                price = 2800;
                break;
            case "3000以内":
                price = 3000;
                break;
            case "3500以内":
                price = 3500;
                break;
            case "4000以内":
                price = 4000;
                break;
            case "4500以内":
                price = 4500;
                break;
            case "5000以内":
                price = 5000;
                break;
            case "5000以上":
                price = 1000000;
                break;
            default:
                break;
        }
        return price;
    }
    /// <summary>
    /// Turns a publish-date label into a [start, end] pair ending at the current time, e.g. '一周内'
    /// gives now minus 7 days to now. Unmatched labels leave both entries at DateTime.MinValue, so
    /// callers set them explicitly for '不限'.
    /// </summary>
    private DateTime[] getRequestPubDate(string pb)
    {
        DateTime[] dts = new DateTime[2];
        switch (pb)
        {
            case "三天内":
                dts[1] = DateTime.Now;
                dts[0] = DateTime.Now.AddDays(-3);
                break;
            case "一周内":
                dts[1] = DateTime.Now;
                dts[0] = DateTime.Now.AddDays(-7);
                break;
            case "半个月内":
                dts[1] = DateTime.Now;
                dts[0] = DateTime.Now.AddDays(-15);
                break;
            case "一个月内":
                dts[1] = DateTime.Now;
                dts[0] = DateTime.Now.AddDays(-30);
                break;
            default:
                break;
        }
        return dts;
    }
    /// <summary>
    /// Sets the house-type links to the unscoped URLs built by FormatUrl, for requests with no
    /// region or area selected.
    /// </summary>
    private void LoadLeiXingUrl()
    {
        XiaoQu = FormatUrl.XiaoQuUrl();
        MinFang = FormatUrl.PuTongUrl();
        GaoCheng = FormatUrl.GaoChengZhuZhaiUrl();
        XieZi = FormatUrl.XieZiLouUrl();
        ShangPin = FormatUrl.ShangPinLouUrl();
        CangKu = FormatUrl.CangKuUrl();
        ChangFang = FormatUrl.ChangFangUrl();
        ShangPu = FormatUrl.ShangPuUrl();
        GongYu = FormatUrl.GongYuUrl();
        BeiXu = FormatUrl.BieXuUrl();
    }
    /// <summary>
    /// Builds house-type links that keep the current area, e.g. aid 12 gives
    /// 'RentList.aspx?AreaID=12&amp;t=xq'. Callers pass aid already URL-encoded. Only AreaID and t
    /// are carried, so choosing a type drops any other active filter.
    /// </summary>
    private void LoadLeiXingWidthAreaUrl(string aid)
    {
        XiaoQu = "RentList.aspx?AreaID=" + aid + "&t=" + "xq";
        MinFang = "RentList.aspx?AreaID=" + aid + "&t=" + "pt";
        GaoCheng = "RentList.aspx?AreaID=" + aid + "&t=" + "gj";
        XieZi = "RentList.aspx?AreaID=" + aid + "&t=" + "xzl";
        ShangPin = "RentList.aspx?AreaID=" + aid + "&t=" + "szl";
        CangKu = "RentList.aspx?AreaID=" + aid + "&t=" + "ck";
        ChangFang = "RentList.aspx?AreaID=" + aid + "&t=" + "cf";
        ShangPu = "RentList.aspx?AreaID=" + aid + "&t=" + "sp";
        GongYu = "RentList.aspx?AreaID=" + aid + "&t=" + "gy";
        BeiXu = "RentList.aspx?AreaID=" + aid + "&t=" + "bx";
    }
    /// <summary>
    /// Region counterpart of LoadLeiXingWidthAreaUrl, keeping RegionID instead of AreaID in each
    /// link.
    /// </summary>
    private void LoadLeiXingWidthRegionUrl(string gid)
    {
        XiaoQu = "RentList.aspx?RegionID=" + gid + "&t=" + "xq";
        MinFang = "RentList.aspx?RegionID=" + gid + "&t=" + "pt";
        GaoCheng = "RentList.aspx?RegionID=" + gid + "&t=" + "gj";
        XieZi = "RentList.aspx?RegionID=" + gid + "&t=" + "xzl";
        ShangPin = "RentList.aspx?RegionID=" + gid + "&t=" + "szl";
        CangKu = "RentList.aspx?RegionID=" + gid + "&t=" + "ck";
        ChangFang = "RentList.aspx?RegionID=" + gid + "&t=" + "cf";
        ShangPu = "RentList.aspx?RegionID=" + gid + "&t=" + "sp";
        GongYu = "RentList.aspx?RegionID=" + gid + "&t=" + "gy";
        BeiXu = "RentList.aspx?RegionID=" + gid + "&t=" + "bx";
    }
    /// <summary>
    /// Unscoped layout links are built locally, whereas the unscoped type and price links come from
    /// FormatUrl.
    /// </summary>
    private void LoadHuXingUrl()
    {
        Single = "RentList.aspx?h=" + "single";
        One = "RentList.aspx?h=" + "one";
        Two = "RentList.aspx?h=" + "two";
        Three = "RentList.aspx?h=" + "three";
        Four = "RentList.aspx?h=" + "four";
        Five = "RentList.aspx?h=" + "five";
        FuShi = "RentList.aspx?h=" + "fs";
        Under = "RentList.aspx?h=" + "un";
        Oth = "RentList.aspx?h=" + "oth";
    }
    /// <summary>
    /// Area-scoped layout links; the h codes are the ones ReturnHouseHold decodes into layout
    /// names.
    /// </summary>
    private void LoadHuXingWidthAreaUrl(string aid)
    {
        Single = "RentList.aspx?AreaID=" + aid + "&h=" + "single";
        One = "RentList.aspx?AreaID=" + aid + "&h=" + "one";
        Two = "RentList.aspx?AreaID=" + aid + "&h=" + "two";
        Three = "RentList.aspx?AreaID=" + aid + "&h=" + "three";
        Four = "RentList.aspx?AreaID=" + aid + "&h=" + "four";
        Five = "RentList.aspx?AreaID=" + aid + "&h=" + "five";
        FuShi = "RentList.aspx?AreaID=" + aid + "&h=" + "fs";
        Under = "RentList.aspx?AreaID=" + aid + "&h=" + "un";
        Oth = "RentList.aspx?AreaID=" + aid + "&h=" + "oth";
    }
    /// <summary>
    /// Region-scoped layout links. They carry only RegionID and h, so an active type or price
    /// filter is dropped on click.
    /// </summary>
    private void LoadHuXingWidthRegionUrl(string gid)
    {
        Single = "RentList.aspx?RegionID=" + gid + "&h=" + "single";
        One = "RentList.aspx?RegionID=" + gid + "&h=" + "one";
        Two = "RentList.aspx?RegionID=" + gid + "&h=" + "two";
        Three = "RentList.aspx?RegionID=" + gid + "&h=" + "three";
        Four = "RentList.aspx?RegionID=" + gid + "&h=" + "four";
        Five = "RentList.aspx?RegionID=" + gid + "&h=" + "five";
        FuShi = "RentList.aspx?RegionID=" + gid + "&h=" + "fs";
        Under = "RentList.aspx?RegionID=" + gid + "&h=" + "un";
        Oth = "RentList.aspx?RegionID=" + gid + "&h=" + "oth";
    }
    /// <summary>
    /// Unscoped price links from FormatUrl, one for each range field from SW to SQ.
    /// </summary>
    private void LoadPriceUrl()
    {
        SW = FormatUrl.RentListByPrice500Url();
        WS = FormatUrl.RentListByPrice5001000Url();
        BS = FormatUrl.RentListByPrice10001500Url();
        YES = FormatUrl.RentListByPrice15002000Url();
        EBW = FormatUrl.RentListByPrice20002500Url();
        YH = FormatUrl.RentListByPrice25003000Url();
        SQ = FormatUrl.RentListByPrice3000Url();
    }
    /// <summary>
    /// Area-scoped price links. The p values use the 'low-high' form that ReturnTwoPrice splits,
    /// with 9999 as the upper bound of the top range.
    /// </summary>
    private void LoadPriceWidthAreaUrl(string aid)
    {
        SW = "RentList.aspx?AreaID=" + aid + "&p=0-500";
        WS = "RentList.aspx?AreaID=" + aid + "&p=500-1000";
        BS = "RentList.aspx?AreaID=" + aid + "&p=1000-1500";
        YES = "RentList.aspx?AreaID=" + aid + "&p=1500-2000";
        EBW = "RentList.aspx?AreaID=" + aid + "&p=2000-2500";
        YH = "RentList.aspx?AreaID=" + aid + "&p=2500-3000";
        SQ = "RentList.aspx?AreaID=" + aid + "&p=3000-9999";
    }
    /// <summary>
    /// Region-scoped version of the same seven price ranges.
    /// </summary>
    private void LoadPriceWidthRegionUrl(string gid)
    {
        SW = "RentList.aspx?RegionID=" + gid + "&p=0-500";
        WS = "RentList.aspx?RegionID=" + gid + "&p=500-1000";
        BS = "RentList.aspx?RegionID=" + gid + "&p=1000-1500";
        YES = "RentList.aspx?RegionID=" + gid + "&p=1500-2000";
        EBW = "RentList.aspx?RegionID=" + gid + "&p=2000-2500";
        YH = "RentList.aspx?RegionID=" + gid + "&p=2500-3000";
        SQ = "RentList.aspx?RegionID=" + gid + "&p=3000-9999";
    }
    /// <summary>
    /// Unscoped rent type links; zz, rz and dz are the codes FilterRentType maps to distinct names.
    /// </summary>
    private void LoadRentTypeUrl()
    {
        ZZ = "RentList.aspx?renttype=zz";
        RZ = "RentList.aspx?renttype=rz";
        DZ = "RentList.aspx?renttype=dz";
    }
    /// <summary>
    /// Region-scoped rent type links, carrying RegionID and renttype only.
    /// </summary>
    private void LoadRentTypeWidthRegionUrl(string gid)
    {
        ZZ = "RentList.aspx?RegionID=" + gid + "&renttype=zz";
        RZ = "RentList.aspx?RegionID=" + gid + "&renttype=rz";
        DZ = "RentList.aspx?RegionID=" + gid + "&renttype=dz";
    }
    /// <summary>
    /// Area-scoped rent type links, carrying AreaID and renttype only.
    /// </summary>
    private void LoadRentTypeWidthAreaUrl(string aid)
    {
        ZZ = "RentList.aspx?AreaID=" + aid + "&renttype=zz";
        RZ = "RentList.aspx?AreaID=" + aid + "&renttype=rz";
        DZ = "RentList.aspx?AreaID=" + aid + "&renttype=dz";
    }
    /// <summary>
    /// Chooses the scope of every filter link group. Links are unscoped when the request has no
    /// parameters or a single filter key, region-scoped with RegionID, and area-scoped with AreaID.
    /// </summary>
    private void LoadUrl()
    {
        try
        {
            // && binds tighter than ||, so this reads Count == 0 || (one of the listed keys &&
            // Count == 1). A request such as ?t=xq&h=one matches neither part, so the links stay
            // unset unless a RegionID or AreaID block below fills them.
            if (Request.QueryString.Count == 0 || (Request.QueryString["t"] != null || Request.QueryString["p"] != null || Request.QueryString["h"] != null || Request.QueryString["KeyWord"] != null || Request.QueryString["action"] != null || Request.QueryString["source"] != null || Request.QueryString["renttype"] != null)
                && Request.QueryString.Count == 1)
            {
                LoadLeiXingUrl();
                LoadHuXingUrl();
                LoadPriceUrl();
                LoadRentTypeUrl();
            }

            if (Request.QueryString["RegionID"] != null)
            {
                // The ID is URL-encoded before being concatenated into links, so characters such
                // as & or = in it are escaped instead of starting new query parameters.
                string gid = HttpUtility.UrlEncode(Request.QueryString["RegionID"].ToString());
                if (Request.QueryString["h"] != null || Request.QueryString["p"] != null || Request.QueryString["t"] != null || Request.QueryString["renttype"] != null)
                {
                    LoadLeiXingWidthRegionUrl(gid);
                    LoadHuXingWidthRegionUrl(gid);
                    LoadPriceWidthRegionUrl(gid);
                    LoadRentTypeWidthRegionUrl(gid);
                }
                LoadLeiXingWidthRegionUrl(gid);
                LoadHuXingWidthRegionUrl(gid);
                LoadPriceWidthRegionUrl(gid);
                LoadRentTypeWidthRegionUrl(gid);
            }
            // The area block runs after the region block, so when both IDs are present the
            // area-scoped links are the ones left in the fields.
            if (Request.QueryString["AreaID"] != null)
            {
                string aid = HttpUtility.UrlEncode(Request.QueryString["AreaID"].ToString());
                if (Request.QueryString["h"] != null || Request.QueryString["p"] != null || Request.QueryString["t"] != null || Request.QueryString["renttype"] != null)
                {
                    LoadLeiXingWidthAreaUrl(aid);
                    LoadHuXingWidthAreaUrl(aid);
                    LoadPriceWidthAreaUrl(aid);
                    LoadRentTypeWidthAreaUrl(aid);
                }
                LoadLeiXingWidthAreaUrl(aid);
                LoadHuXingWidthAreaUrl(aid);
                LoadPriceWidthAreaUrl(aid);
                LoadRentTypeWidthAreaUrl(aid);
            }
        }
        catch
        { }
    }
    /*********************导航*******************************/

    private string ReturnHouseType(string str)
    {
        // Maps a t code to the house-type name that the RentProvider queries filter on; unknown
        // codes give ''. These literals hold no % or + sequences, so UrlDecode returns them as
        // written.
        if (str == "xq")
            return Server.UrlDecode("小区住宅");
        else if (str == "pt")
            return Server.UrlDecode("民房/宿舍楼");
        else if (str == "gj")
            return Server.UrlDecode("高层住宅");
        else if (str == "xzl")
            return Server.UrlDecode("写字楼");
        else if (str == "szl")
            return Server.UrlDecode("商品楼");
        else if (str == "ck")
            return Server.UrlDecode("仓库");
        else if (str == "cf")
            return Server.UrlDecode("厂房");
        else if (str == "sp")
            return Server.UrlDecode("商铺");
        else if (str == "gy")
            return Server.UrlDecode("公寓");
        else if (str == "bx")
            return Server.UrlDecode("别墅");
        else
            return "";
    }
    private string ReturnHouseHold(string str)
    {
        // Maps an h code to the layout name used by the count and page queries. Unknown codes give
        // '', and that empty name is still passed on to RentProvider.
        if (str == "single")
            return Server.UrlDecode("单间");
        else if (str == "one")
            return Server.UrlDecode("一房");
        else if (str == "two")
            return Server.UrlDecode("二房");
        else if (str == "three")
            return Server.UrlDecode("三房");
        else if (str == "four")
            return Server.UrlDecode("四房");
        else if (str == "five")
            return Server.UrlDecode("五房");
        else if (str == "fs")
            return Server.UrlDecode("复式");
        else if (str == "un")
            return Server.UrlDecode("地下室");
        else if (str == "oth")
            return Server.UrlDecode("其它户型");
        else
            return "";
    }
    //统计
    private void LoadCountsOfRegion(int gid)
    {
        try
        {
            // Reads the total from the first cell of the first row. An empty table throws on
            // Rows[0], and the catch leaves RecordCount at its previous value.
            DataTable dt = RentProvider.GetCountsOfRegion(gid);
            this.AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsofArea(int aid)
    {
        try
        {
            // Area counterpart of LoadCountsOfRegion, reading the first cell of GetCountsOfArea's
            // table.
            DataTable dt = RentProvider.GetCountsOfArea(aid);
            this.AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfHuXing(string h)
    {
        try
        {
            // Counts listings with the layout named by code h; the first column of the reader's
            // first row is parsed as the total.
            SqlDataReader dr = RentProvider.GetCountsOfHuXing(ReturnHouseHold(h));
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfHuXingRegion(string h, int gid)
    {
        try
        {
            // Same layout count, limited to region gid.
            SqlDataReader dr = RentProvider.GetCountsOfHuXingRegion(ReturnHouseHold(h), gid);
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close(); dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfHuXingArea(string h, int aid)
    {
        try
        {
            // Same layout count, limited to area aid.
            SqlDataReader dr = RentProvider.GetCountsOfHuXingArea(ReturnHouseHold(h), aid);
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close(); dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfPrice(string p)
    {
        // Counts listings in one of the seven fixed ranges only. Any other p value matches no case
        // and leaves RecordCount unchanged; e.g. '0-400' is not counted, because p is not split
        // here.
        switch (p)
        {
            case "0-500":
                this.AspNetPager1.RecordCount = RentProvider.GetCountsOfPrice(0, 500);
                break;
            case "3000-9999":
                this.AspNetPager1.RecordCount = RentProvider.GetCountsOfPrice(3000, 9999);
                break;
            case "500-1000":
                this.AspNetPager1.RecordCount = RentProvider.GetCountsOfPrice(500, 1000);
                break;
            case "1000-1500":
                this.AspNetPager1.RecordCount = RentProvider.GetCountsOfPrice(1000, 1500);
                break;
            case "1500-2000":
                this.AspNetPager1.RecordCount = RentProvider.GetCountsOfPrice(1500, 2000);
                break;
            case "2000-2500":
                this.AspNetPager1.RecordCount = RentProvider.GetCountsOfPrice(2000, 2500);
                break;
            case "2500-3000":
                this.AspNetPager1.RecordCount = RentProvider.GetCountsOfPrice(2500, 3000);
                break;
            default:
                break;
        }
    }
    private void LoadCountsOfSearch(int gid, string hx, string price1, string date, string renttype,bool isagent,string key)
    {
        // Counts results of the full search form. The price label becomes an upper bound through
        // getRequestPrice, and the date label becomes a range through getRequestPubDate.
        int price = getRequestPrice(price1);
        // getRequestPrice returns 0 for '不限', so the bound is replaced here with 100000; a label
        // such as '2000以内' stays 2000.
        if (price1 == "不限")
        {
            price = 100000;
        }
        DateTime[] dts = getRequestPubDate(date);
        // Without this override, '不限' would leave both dates at DateTime.MinValue; instead the
        // range runs from a fixed start date to now.
        if (date == "不限")
        {
            dts[0] = Convert.ToDateTime("2007-08-01");
            dts[1] = DateTime.Now;
        }
        // This call has no try of its own, but SetAspNetPager's catch covers any failure here.
        this.AspNetPager1.RecordCount = RentProvider.GetCountsBySearchResult(gid, hx, price, dts[0], dts[1], renttype, isagent,key);
    }
    private void LoadCountsofRegionAndLeiXing(int gid, string lx)
    {
        try
        {
            // Counts one house type within a region, converting code lx to the stored name first.
            SqlDataReader dr = RentProvider.GetCountsOFHouseTypeAndRegionID(ReturnHouseType(lx), gid);
            dr.Read();
            this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsofAreaAndLeiXing(int aid, string lx)
    {
        try
        {
            // Counts one house type within an area, converting code lx to the stored name first.
            SqlDataReader dr = RentProvider.GetCountsOFHouseTypeAndAreaID(ReturnHouseType(lx), aid);
            dr.Read();
            this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfLeiXing(string lx)
    {
        try
        {
            // Counts one house type across all regions.
            SqlDataReader dr = RentProvider.GetCountsOfLeiXing(ReturnHouseType(lx));
            dr.Read();
            this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfPriceRegion(int gid, int p1, int p2)
    {
        try
        {
            // Counts region gid between p1 and p2, which SetAspNetPager splits out of a 'low-high'
            // p value.
            SqlDataReader dr = RentProvider.GetCountsOfByPriceAndRegion(gid, p1, p2);
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfPriceArea(int aid, int p1, int p2)
    {
        try
        {
            // Counts area aid between p1 and p2, parsed the same way as for regions.
            SqlDataReader dr = RentProvider.GetCountsOfByPriceAndArea(aid, p1, p2);
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfAll()
    {
        try
        {
            // Total of all listings, used when the request has no parameters.
            SqlDataReader dr = RentProvider.GetCountsOfAllDR();
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString()); dr.Close(); dr.Dispose();
        }
        catch
        { }
    }
    private string FilterRentType(string rt)
    {
        // Maps a renttype code to the stored rent type name. Anything other than zz, rz or dz
        // falls back to '整租', so renttype=xx counts and lists the same rows as zz.
        if (rt == "zz")
            return "整租";
        else if (rt == "rz")
            return "日租";
        else if (rt == "dz")
            return "短租";
        else
            return "整租";
    }
    private void LoadCountsOfRentType(string rt)
    {
        try
        {
            // Counts listings of one rent type, reading the first column of the first row.
            SqlDataReader dr = RentProvider.GetCountsOfRentType(FilterRentType(rt));
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());

            dr.Close();
            dr.Dispose();
        }
        catch
        { }

    }
    private void LoadCountsOfRentTypeRegion(string rt, int gid)
    {
        try
        {
            // Rent type count limited to region gid.
            SqlDataReader dr = RentProvider.GetCountsOfRentTypeRegion(FilterRentType(rt), gid);
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());

            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadCountsOfRentTypeArea(string rt, int aid)
    {
        try
        {
            // Rent type count limited to area aid.
            SqlDataReader dr = RentProvider.GetCountsOfRentTypeArea(FilterRentType(rt), aid);
            dr.Read(); this.AspNetPager1.RecordCount = int.Parse(dr[0].ToString());

            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }

    private string[] ReturnTwoPrice(string p)
    {
        // Splits a 'low-high' price value on '-', e.g. '1500-2000' gives {"1500", "2000"}. A value
        // without '-' gives one element, so callers reading index 1 throw and their catch skips
        // the count or binding.
        string temp = p;
        return temp.Split('-');
    }
    /// <summary>
    /// 设置分页控件  
    /// 页码，每页显示多少条，总条数
    /// </summary> 
    private void SetAspNetPager()
    {
        try
        {
            // Branches are tested top to bottom, and only the first match sets RecordCount; if
            // none matches, RecordCount is left unchanged. Single-key branches require Count == 1,
            // so ?RegionID=5 alone counts the whole region, while ?RegionID=5&t=xq falls through
            // to the region-and-type branch below.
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
            else if (Request.QueryString["RegionID"] != null && Request.QueryString["HuXing"] != null && Request.QueryString["Price"] != null && Request.QueryString["PubDate"] != null && Request.QueryString["KeyWord"] != null && Request.QueryString["HeZu"] != null && Request.QueryString["UserType"] != null)
            {   //精确搜索
                // Full search requires all seven keys. HuXing, KeyWord and HeZu are URL-decoded
                // here before counting, and UserType equal to '经纪人' selects agent listings.
                int gid = int.Parse(Request.QueryString["RegionID"].ToString());
                string hx = Server.UrlDecode(Request.QueryString["HuXing"].ToString());
                string p = Request.QueryString["Price"].ToString();
                string date = Request.QueryString["PubDate"].ToString();
                string keyw = Server.UrlDecode(Request.QueryString["KeyWord"].ToString());
                string hz = Server.UrlDecode(Request.QueryString["HeZu"].ToString());
                bool isage = Request.QueryString["UserType"].ToString() == "经纪人";
                LoadCountsOfSearch(gid, hx, p, date, hz, isage,keyw);
            }
            else if (Request.QueryString["RegionID"] != null && Request.QueryString["t"] != null)
            {
                // For ?RegionID=5&t=xq&h=one this branch wins, so the h filter is not counted.
                // BindGrid tests the same pair before any h branch, so the count and the rows stay
                // matched.
                string lx = Request.QueryString["t"].ToString();
                int gid = Convert.ToInt32(Request.QueryString["RegionID"]);
                LoadCountsofRegionAndLeiXing(gid, lx);
            }
            else if (Request.QueryString["AreaID"] != null && Request.QueryString["t"] != null)
            {
                string lx = Request.QueryString["t"].ToString();
                int aid = Convert.ToInt32(Request.QueryString["AreaID"]);
                LoadCountsofAreaAndLeiXing(aid, lx);
            }
            else if (Request.QueryString["t"] != null && Request.QueryString.Count == 1)
            {
                string lx = Request.QueryString["t"].ToString();
                LoadCountsOfLeiXing(lx);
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
                // p must be in 'low-high' form here; e.g. p=500-1000 counts region gid between 500
                // and 1000.
                int gid = Convert.ToInt32(Request.QueryString["RegionID"].ToString());
                string[] section = ReturnTwoPrice(Request.QueryString["p"].ToString());
                int p1 = Convert.ToInt32(section[0].ToString());
                int p2 = Convert.ToInt32(section[1].ToString());
                LoadCountsOfPriceRegion(gid, p1, p2);
            }
            else if (Request.QueryString["AreaID"] != null && Request.QueryString["p"] != null)
            {
                int aid = Convert.ToInt32(Request.QueryString["AreaID"].ToString());
                string[] section = ReturnTwoPrice(Request.QueryString["p"].ToString());
                int p1 = Convert.ToInt32(section[0].ToString());
                int p2 = Convert.ToInt32(section[1].ToString());
                LoadCountsOfPriceArea(aid, p1, p2);
            }
            else if (Request.QueryString["renttype"] != null && Request.QueryString.Count == 1)
            {
                LoadCountsOfRentType(Request.QueryString["renttype"].ToString());
            }
            else if (Request.QueryString["renttype"] != null && Request.QueryString["RegionID"] != null)
            {
                LoadCountsOfRentTypeRegion(Request.QueryString["renttype"].ToString(), int.Parse((Request.QueryString["RegionID"].ToString())));
            }
            else if (Request.QueryString["renttype"] != null && Request.QueryString["AreaID"] != null)
            {
                LoadCountsOfRentTypeArea(Request.QueryString["renttype"].ToString(), int.Parse((Request.QueryString["AreaID"].ToString())));
            }
            else if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "today")
            {
                // The today branch comes after the region, area and rent type branches, so it
                // applies only when none of those matched.
                DataTable dt = RentProvider.GetCountsByToday();
                this.AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
            else if (Request.QueryString["source"] != null && Request.QueryString.Count == 1)
            {
                // source 'a' counts agent listings; any other value, including 'p', is passed as
                // false.
                DataTable dt = RentProvider.GetCountsOfUserType(Request.QueryString["source"].ToString() == "a");
                this.AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
            else if (Request.QueryString.Count == 0)
            {
                // Every earlier branch needs at least one key, so an empty query string always
                // ends up here.
                LoadCountsOfAll();
            }
            else if (Request.QueryString["KeyWord"] != null && Request.QueryString.Count == 1)
            {
                // The keyword total is the number of rows in the returned table, not a single
                // count cell.
                DataTable dt = RentProvider.GetCountsOfKeyWordsDT(Request.QueryString["KeyWord"].ToString());
                this.AspNetPager1.RecordCount = dt.Rows.Count;
                dt.Dispose();
            }
        }
        catch 
        {}
    }
    /// <summary>
    /// Runs after the pager has moved to the new page, so BindGrid reads the new StartRecordIndex.
    /// The remaining calls rebuild the title, totals, links and lists that plain fields do not keep
    /// between requests.
    /// </summary>
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        BindGrid();
        LoadTitle();
        SetAspNetPager();
        LoadUrl();
        LoadNav();
        loadTop();
    }
    private void BindAll()
    {
        try
        {
            // StartRecordIndex is one-based, so subtracting one gives the zero-based offset; page
            // 3 with PageSize 10 starts at offset 20.
            DataTable dt = RentProvider.GetPagedAllRent(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch
        { }
    }
    private void BindByRegionID(int gid)
    {
        try
        {
            // Binds one page of listings in region gid, using the same offset and size as every
            // other Bind helper.
            DataTable dt = RentProvider.GetByRegion(gid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    private void BindByAreaID(int aid)
    {
        try
        {
            // Binds one page of listings in area aid.
            DataTable dt = RentProvider.GetByArea(aid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// Binds one page of full-search results. Price labels are converted as in LoadCountsOfSearch.
    /// The end date is set to now for every label, and '不限' gets a fixed start date. HeZu and
    /// KeyWord are URL-decoded inside the call.
    /// </summary>
    private void BindBySearch(int gid, string hx, string p, string date, string hz,bool isage,string key)
    {
        try
        {
            DateTime[] dts = getRequestPubDate(date);
            int price = 0;
            if (p == "不限")
                price = 100000;
            else
                price = getRequestPrice(p);
            if (date == "不限")
            {
                dts[0] = Convert.ToDateTime("2008-6-01");
            }
            dts[1] = DateTime.Now;
            DataTable dt = RentProvider.GetSearchResult(gid, hx, price, dts[0], dts[1], Server.UrlDecode(hz),isage, Server.UrlDecode(key), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }

    }
    private void BindByRegionLeiXing(int gid, string leixing)
    {
        try
        {
            // Converts the type code to its stored name before querying within the region.
            DataTable dt = RentProvider.GetByRegionLeiXing(gid, ReturnHouseType(leixing), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByAreaLeiXing(int aid, string leixing)
    {
        try
        {
            // Converts the type code to its stored name before querying within the area.
            DataTable dt = RentProvider.GetByAreaLeiXing(aid, ReturnHouseType(leixing), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByHuXing(string hx)
    {
        try
        {
            // Converts the layout code to its stored name before the unscoped query.
            DataTable dt = RentProvider.GetByHuXing(ReturnHouseHold(hx), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByLeiXing(string lx)
    {
        try
        {
            // Unscoped house-type page; an unknown code passes '' as the type name.
            DataTable dt = RentProvider.GetAllByLeiXing(ReturnHouseType(lx), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByRegionHuXing(int gid, string hx)
    {
        try
        {
            // Region-scoped layout page, mirroring LoadCountsOfHuXingRegion.
            DataTable dt = RentProvider.GetByRegionHuXing(gid, ReturnHouseHold(hx), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByAreaHuXing(int aid, string hx)
    {
        try
        {
            // Area-scoped layout page, mirroring LoadCountsOfHuXingArea.
            DataTable dt = RentProvider.GetByAreaHuXing(aid, ReturnHouseHold(hx), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByPrice(string p)
    {
        try
        {
            // Splits p into bounds, e.g. '1000-1500' queries 1000 to 1500. A value like '500'
            // throws at price[1], and the list stays unbound.
            string[] price = ReturnTwoPrice(p);
            int p1 = Convert.ToInt32(price[0].ToString());
            int p2 = Convert.ToInt32(price[1].ToString());
            DataTable dt = RentProvider.GetByPrice(p1, p2, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByRegionPrice(int gid, string p)
    {
        try
        {
            string[] price = ReturnTwoPrice(p);
            int p1 = Convert.ToInt32(price[0].ToString());
            int p2 = Convert.ToInt32(price[1].ToString());
            // Region-scoped price page, using the bounds parsed just above.
            DataTable dt = RentProvider.GetByPriceAndRegion(gid, p1, p2, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByAreaPrice(int aid, string p)
    {
        try
        {
            string[] price = ReturnTwoPrice(p);
            int p1 = Convert.ToInt32(price[0].ToString());
            int p2 = Convert.ToInt32(price[1].ToString());
            // Area-scoped price page, using the bounds parsed just above.
            DataTable dt = RentProvider.GetByPriceAndArea(aid, p1, p2, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByRentType(string rt)
    {
        try
        {
            // Unknown codes bind the zz rows, since FilterRentType falls back to '整租'.
            DataTable dt = RentProvider.GetByRentType(FilterRentType(rt), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByRentTypeRegion(string rt, int gid)
    {
        try
        {
            // Rent type page limited to region gid.
            DataTable dt = RentProvider.GetByRentTypeRegion(FilterRentType(rt), gid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByRentTypeArea(string rt, int aid)
    {
        try
        {
            // Rent type page limited to area aid.
            DataTable dt = RentProvider.GetByRentTypeArea(FilterRentType(rt), aid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    private void BindByUserType(bool isagent)
    {
        try
        {
            // true selects agent listings and false personal ones, matching source 'a' and 'p' in
            // BindGrid.
            DataTable dt = RentProvider.GetByUserType(isagent, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind(); dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// Binds the area lists, then the current page of dlselllist chosen by the first query-string
    /// pattern that matches, in nearly the same order SetAspNetPager uses for the total.
    /// </summary>
    private void BindGrid()
    {
        LoadArea();
        if (Request.QueryString["RegionID"] != null && Request.QueryString.Count == 1)
        {
            // The ID is parsed in BindGrid itself, which has no try block, so a non-numeric value
            // throws here rather than inside the helper's catch.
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
        else if (Request.QueryString["RegionID"] != null && Request.QueryString["HuXing"] != null && Request.QueryString["Price"] != null && Request.QueryString["PubDate"] != null && Request.QueryString["KeyWord"] != null && Request.QueryString["HeZu"] != null && Request.QueryString["UserType"] != null)
        {   //精确搜索
            // UserType '经纪人' selects agent listings. HuXing, HeZu and KeyWord are passed as
            // received, and BindBySearch decodes HeZu and KeyWord itself.
            bool isagent = false;
            if (Request.QueryString["UserType"].ToString() == "经纪人")
                isagent = true;
            else
                isagent = false;
            BindBySearch(int.Parse(Request.QueryString["RegionID"].ToString()), Request.QueryString["HuXing"].ToString(), Request.QueryString["Price"].ToString(), Request.QueryString["PubDate"].ToString(), Request.QueryString["HeZu"].ToString(),isagent,Request.QueryString["KeyWord"].ToString());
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
        else if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "today")
        {
            // This branch has no try block of its own, so an exception from GetPagedByToday leaves
            // BindGrid.
            DataTable dt = RentProvider.GetPagedByToday(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        else if (Request.QueryString["source"] != null && Request.QueryString.Count == 1)
        {
            string agent = Request.QueryString["source"].ToString();
            // Only 'p' and 'a' bind anything; any other source value leaves dlselllist unbound.
            switch (agent)
            {
                case "p":
                    BindByUserType(false);
                    break;
                case "a":
                    BindByUserType(true);
                    break;
                default:
                    break;
            }
        }
        else if (Request.QueryString["renttype"] != null && Request.QueryString.Count == 1)
        {
            BindByRentType(Request.QueryString["renttype"].ToString());
        }
        else if (Request.QueryString["renttype"] != null && Request.QueryString["RegionID"] != null)
        {
            BindByRentTypeRegion(Request.QueryString["renttype"].ToString(), int.Parse((Request.QueryString["RegionID"].ToString())));
        }
        else if (Request.QueryString["renttype"] != null && Request.QueryString["AreaID"] != null)
        {
            BindByRentTypeArea(Request.QueryString["renttype"].ToString(), int.Parse((Request.QueryString["AreaID"].ToString())));
        }
        else if (Request.QueryString.Count == 0)
        {
            // No parameters: one page of every listing.
            BindAll();
        }
        else if (Request.QueryString["KeyWord"] != null && Request.QueryString.Count == 1)
        {
            // The keyword is passed as received from the query string, without the UrlDecode that
            // LoadTitle applies for display.
            DataTable dt = RentProvider.GetByKeyword(Request.QueryString["KeyWord"].ToString(), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
    }

    /// <summary>
    /// Builds PageTitle from the query string and the city name from Common. Checks run in sequence
    /// and each later match overwrites the earlier title, so KeyWord, checked last, takes
    /// precedence over every other key.
    /// </summary>
    private void LoadTitle()
    {
        try
        {
            string city=Common.GetCityName();
            
            // Region-only and area-only titles repeat the looked-up name with the city in two
            // phrases; city C and region R give 'CR出租房子,CR房屋出租信息,R出租房'.
            if (Request.QueryString["RegionID"] != null && Request.QueryString.Count == 1)
            {
                int gid = int.Parse(Request.QueryString["RegionID"].ToString());
                SqlDataReader dr = RegionProvider.Region_GetRegionName(gid);
                dr.Read();
                PageTitle = city+dr["RegionName"].ToString() + "出租房子,";
                PageTitle += city+dr["RegionName"].ToString() + "房屋出租信息,";
                PageTitle += dr["RegionName"].ToString() + "出租房";
                dr.Close();
                dr.Dispose();
            }
            if (Request.QueryString["AreaID"] != null && Request.QueryString.Count == 1)
            {
                int aid = int.Parse(Request.QueryString["AreaID"].ToString());
                SqlDataReader dr = RegionProvider.Area_GetAreaNameByID(aid);
                dr.Read();
                PageTitle = city+dr["AreaName"].ToString() + "出租房子,";
                PageTitle += city+dr["AreaName"].ToString() + "房屋出租信息,";
                PageTitle += dr["AreaName"].ToString() + "出租房";
                dr.Close();
                dr.Dispose();
            }
            if (Request.QueryString["renttype"] != null)
            {
                string rt = Request.QueryString["renttype"].ToString();
                switch (rt)
                {
                    case "zz":
                        PageTitle = city+"整租房出租,"+Common.GetSiteName();
                        break;
                    case "dz":
                        PageTitle = city+"短租房出租,"+Common.GetSiteName();
                        break;
                    case "rz":
                        PageTitle = city+"日租房出租,"+Common.GetSiteName();
                        break;
                    default:
                        break;
                }
            }
            if (Request.QueryString["source"] != null)
            {
                string agent = Request.QueryString["source"].ToString();
                switch (agent)
                {
                    case "p":
                        PageTitle =city+ "个人出租房源,"+city+"非中介出租房源,"+Common.GetSiteName();
                        break;
                    case "a":
                        PageTitle = city+"中介出租房源,"+city+"经纪人出租房源,"+Common.GetSiteName();
                        break;
                    default:
                        break;
                }
            }
            // Codes with no case here, such as szl, keep whatever title earlier checks set.
            if (Request.QueryString["t"] != null)
            {
                string lx = Request.QueryString["t"].ToString();
                switch (lx)
                {
                    case "xq":
                        PageTitle = city+"小区楼出租信息,";
                        PageTitle +=city+"出租信息,";
                        PageTitle += city+"出租房信息";
                        break;
                    case "pt":
                        PageTitle = city+"宿舍楼/民房出租信息";
                        PageTitle += city+"出租信息,";
                        PageTitle += city+"出租房信息";
                        break;
                    case "gj":
                        PageTitle = city+"高层楼房出租信息,";
                        PageTitle += city+"出租信息,";
                        PageTitle += city + "出租房信息";
                        break;
                    case "xzl":
                        PageTitle = city+"写字楼出租信息,";
                        PageTitle += city+"写字楼,";
                        PageTitle += city + "出租房信息";
                        break;
                    case "ck":
                        PageTitle = city+"仓库出租信息,";
                        PageTitle += city+"仓库,";
                        PageTitle += city + "出租房信息";
                        break;
                    case "cf":
                        PageTitle = city+"厂房出租信息,";
                        PageTitle += city+"厂房出租,";
                        PageTitle += city + "出租房信息";
                        break;
                    case "sp":
                        PageTitle = city+"商铺出租信息,";
                        PageTitle += city+"商铺出租,";
                        PageTitle += city + "出租房信息";
                        break;
                    case "gy":
                        PageTitle = city+"公寓出租信息,";
                        PageTitle += city+"单身公寓出租,";
                        PageTitle += city + "出租房信息";
                        break;
                    case "bx":
                        PageTitle = city+"别墅出租信息,";
                        PageTitle += city+"高级别墅,";
                        PageTitle += city + "出租房信息";
                        break;
                    default:
                        break;
                }
            }
            // un and oth have no case here, so those layouts keep the earlier title.
            if (Request.QueryString["h"] != null)
            {
                string h = Request.QueryString["h"].ToString();
                switch (h)
                {
                    case "single":
                        PageTitle = city+"单间出租信息,";
                        PageTitle +=city + "出租信息,";
                        PageTitle += city + "出租房";
                        break;
                    case "one":
                        PageTitle = city+"一房一厅出租信息,";
                        PageTitle += city + "出租信息,";
                        PageTitle += city + "出租房";
                        break;
                    case "two":
                        PageTitle = city+"两房出租信息,";
                        PageTitle += city + "出租信息,";
                        PageTitle += city + "出租房";
                        break;
                    case "three":
                        PageTitle = city+"三房出租信息,";
                        PageTitle += city + "出租信息,";
                        PageTitle += city + "出租房";
                        break;
                    case "four":
                        PageTitle = city+"四房出租信息,";
                        PageTitle += city + "出租信息,";
                        PageTitle += city + "出租房";
                        break;
                    case "five":
                        PageTitle = city+"五房出租信息,";
                        PageTitle += city + "出租信息,";
                        PageTitle += city + "出租房";
                        break;
                    case "fs":
                        PageTitle = city+"复式结构房出租信息,";
                        PageTitle += city + "出租信息,";
                        PageTitle += city + "出租房";
                        break;
                    default:
                        break;
                }
            }
            if (Request.QueryString["p"] != null)
            {
                // p is HTML-encoded because it is copied straight from the query string into the
                // title.
                PageTitle = city+HttpUtility.HtmlEncode(Request.QueryString["p"].ToString()) + "元左右出租房信息,";
                PageTitle += city+"出租房,";
                PageTitle += Common.GetSiteName();
            }
            // Requests with no parameters, and full searches carrying at least these five keys,
            // get the generic site title, unless the KeyWord check below replaces it.
            if ((Request.QueryString["RegionID"] != null && Request.QueryString["HuXing"] != null && Request.QueryString["Price"] != null && Request.QueryString["PubDate"] != null && Request.QueryString["KeyWord"] != null) || Request.QueryString.Count == 0)
            {
                PageTitle = Common.GetCityName()+"租房网,"+Common.GetCityName()+"租房信息,"+Common.GetSiteName();
            }
            if (Request.QueryString["KeyWord"] != null)
            {
                // The keyword is URL-decoded first and then HTML-encoded before it is placed in
                // the title.
                string key = HttpUtility.HtmlEncode(Server.UrlDecode( Request.QueryString["KeyWord"].ToString()));
                PageTitle = city+key + "出租信息,";
                PageTitle +=city+key + "房屋出租,";
                PageTitle +=city+"出租房";
            }
        }
        catch
        { }
    }
    /// <summary>
    /// 电话与手机
    /// </summary>
    public string FilterTel(string te, string mo)
    {
        // Returns mo whenever it is not the empty string, and te only when mo is empty; ('', '')
        // gives te, which is ''.
        if (mo == "")
            return te;
        else if (te == "")
            return mo;
        else
            return mo;
    }
}
