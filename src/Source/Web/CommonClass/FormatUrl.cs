/*
 * Builds absolute links to the site's pages, one static method per link, each joining
 * Common.GetSiteUrl() with a relative path. Most methods choose the path from GetUrlType, which
 * reads one column value from SystemProvider.GetTodayNewsCounts(). When that text is exactly "1"
 * they return a .htm name. For "0", for any other value, and for the empty string returned on
 * failure they return an .aspx page with query-string parameters. No state is kept between calls,
 * so each GetUrlType call reads the data source again, and a method whose "0" check fails reads
 * once more for its "1" check. Callers need no setup or call order.
 */
using System.Data.SqlClient;
using System.Web;

/// <summary>
/// 添加时间：2008-03-26
/// 功能描述：Url处理类，根据路径管理对应生成静态页面的URl；
/// 返回Url:首页、内容页、会员、专家答疑、
///         租房(房源)、求租(求租需求)、买房(求购需求)、卖房(二手房源)、经纪人(中介会员)、楼盘、论坛；
///         其他动态处理相关的URL和链接；
///配置文件：功能所需要的系统配置,URL路径：UrlTypeUrl页面；
///数据结构：连接数据库，获取系统设置中配置值：获取当前路径类型;
/// </summary>

public class FormatUrl
{
    /// <summary>
    /// 获取URL路径设置的类型
    /// </summary>
    /// <returns>0:动态路径处理    1：静态路径处理</returns>
    public static string GetUrlType()
    {
        // Any exception from the provider call, the read or the column lookup lands in the catch
        // below, so callers never see an error, only an empty string.
        try
        {
            // Takes the TodayNewsCounts column of the first row as text; every link builder
            // compares this result against "0" and "1".
            SqlDataReader dr = SystemProvider.GetTodayNewsCounts();
            // The Boolean result of Read is not checked; if the reader holds no row, the column
            // lookup on the next line throws and the method returns "".
            dr.Read();
            string sResult = dr["TodayNewsCounts"].ToString();
            // The reader is disposed here on the success path, after its value has been copied
            // into a string.
            dr.Dispose();

            return sResult;
        }
        catch
        {
            // An empty string matches neither "0" nor "1", so link builders fall through to their
            // final else branch, which yields the .aspx form.
            return "";
        }
    }

    /// <summary>
    /// 首页URL地址
    /// </summary>
    /// <returns>http://ip:port/</returns>
    public static string HomeUrl()
    {
        // The home link does not depend on the URL setting and makes no database read; it is the
        // site root exactly as GetSiteUrl returns it, with nothing appended.
        return Common.GetSiteUrl();
    }

    /// <summary>
    /// 登陆地址链接
    /// </summary>
    /// <returns>http://ip:port/userlogin.aspx</returns>
    public static string LoginUrl() 
    {
        // This is the pattern for the link builders below: "0" and the final else return the same
        // .aspx address, so only an exact "1" switches to the .htm page. Example: with setting "1"
        // this returns <site>/UserLogin.htm; with "0", "" or "2" it returns <site>/userlogin.aspx.
        // Each GetUrlType call is a separate read, so a "1" setting costs two reads.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/userlogin.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/UserLogin.htm";
        else
            return Common.GetSiteUrl() + "/userlogin.aspx";
    }

    /// <summary>
    /// 会员注册地址链接
    /// </summary>
    /// <returns>http://ip:port/Register.aspx</returns>
    public static string RegisterUrl()
    {
        // Register.aspx and Register.htm share a base name; only the extension changes with the
        // setting.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/Register.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Register.htm";
        else
            return Common.GetSiteUrl() + "/Register.aspx";
    }

    /// <summary>
    /// 注册个人会员地址链接
    /// </summary>
    /// <returns>http://ip:port/Reg-Per.aspx</returns>
    public static string RegisterPersonUrl()
    {
        // The static name is not derived from the dynamic one: Reg-Per.aspx maps to
        // Register-Person.htm, so renaming either page means editing this method on its own.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/Reg-Per.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Register-Person.htm";
        else
            return Common.GetSiteUrl() + "/Reg-Per.aspx";
    }

    /// <summary>
    /// 注册经纪人地址链接
    /// </summary>
    /// <returns>http://ip:port/Reg-Age.aspx</returns>
    public static string RegisterAgentUrl()
    {
        // Reg-Age.aspx pairs with Register-Agent.htm; any value other than "1" gives the .aspx
        // page.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/Reg-Age.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Register-Agent.htm";
        else
            return Common.GetSiteUrl() + "/Reg-Age.aspx";
    }

    /// <summary>
    /// 找回登录密码地址链接
    /// </summary>
    /// <returns>http://ip:port/GetUserPwd.aspx</returns>
    public static string GetPwdUrl()
    {
        // GetUserPwd.aspx corresponds to ForgetPassword.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/GetUserPwd.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/ForgetPassword.htm";
        else
            return Common.GetSiteUrl() + "/GetUserPwd.aspx";
    }

    /// <summary>
    /// 友情链接地址链接
    /// </summary>
    /// <returns>http://ip:port/Friend-Links.aspx</returns>
    public static string LinksUrl()
    {
        // Friend-Links.aspx corresponds to Links.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/Friend-Links.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Links.htm";
        else
            return Common.GetSiteUrl() + "/Friend-Links.aspx";
    }

    /// <summary>
    /// 增加友情链接地址链接
    /// </summary>
    /// <returns>http://ip:port/AddLink.aspx</returns>
    public static string AddLink()
    {
        // Returns AddLink.aspx, or PubLink.htm when the setting is "1"; the same Add-to-Pub naming
        // recurs for the other publishing pages in this class.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AddLink.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/PubLink.htm";
        else
            return Common.GetSiteUrl() + "/AddLink.aspx"; 
    }

    /// <summary>
    /// 关于我们地址链接
    /// </summary>
    /// <returns>http://ip:port/AboutUs.aspx</returns>
    public static string AboutUsUrl()
    {
        // The base name AboutUs is the same in both modes; only the extension differs.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AboutUs.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/AboutUs.htm";
        else
            return Common.GetSiteUrl() + "/AboutUs.aspx";
    }

    /// <summary>
    /// 联系我们地址链接
    /// </summary>
    /// <returns>http://ip:port/ContactUs.aspx</returns>
    public static string ContactUsUrl()
    {
        // The base name ContactUs is the same in both modes; the extension follows the setting.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ContactUs.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/ContactUs.htm";
        else
            return Common.GetSiteUrl() + "/ContactUs.aspx";
    }

    /// <summary>
    /// 广告服务地址链接
    /// </summary>
    /// <returns>http://ip:port/AdService.aspx</returns>
    public static string AdUrl()
    {
        // AdService.aspx in dynamic mode versus Ad.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AdService.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Ad.htm";
        else
            return Common.GetSiteUrl() + "/AdService.aspx";
    }

    /// <summary>
    /// 核心网站地图地址链接
    /// </summary>
    /// <returns>http://ip:port/SiteMaps.aspx</returns>
    public static string SiteMapUrl()
    {
        // The dynamic page is SiteMaps.aspx (plural) while the static page is SiteMap.htm
        // (singular).
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SiteMaps.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/SiteMap.htm";
        else
            return Common.GetSiteUrl() + "/SiteMaps.aspx";
    }

    /// <summary>
    /// 意见反馈地址链接
    /// </summary>
    /// <returns>http://IP:Port/Userfeedback.aspx</returns>
    public static string GetFeedBackUrl()
    {
        // The emitted names are lowercase userfeedback.aspx and feedback.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/userfeedback.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/feedback.htm";
        else
            return Common.GetSiteUrl() + "/userfeedback.aspx";
    }

    /// <summary>
    /// 修改密码地址链接
    /// </summary>
    /// <returns>http://ip:port/UpdateMyPassword.aspx</returns>
    public static string UpdateLoginPwdUrl() 
    {
        // UpdateMyPassword keeps its name in both modes.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/UpdateMyPassword.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/UpdateMyPassword.htm";
        else
            return Common.GetSiteUrl() + "/UpdateMyPassword.aspx";
    }

    /// <summary>
    /// QQ群链接
    /// </summary>
    /// <returns>http://ip:port/Qqgroup.aspx</returns>
    public static string QQGroupUrl() 
    {
        // qqgroup.aspx maps to qqqun.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/qqgroup.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/qqqun.htm";
        else
            return Common.GetSiteUrl() + "/qqgroup.aspx";
    }

    #region 租房服务URL统一管理

    /// <summary>
    /// 发布租房需求地址
    /// </summary>
    /// <returns>http://ip:port/AddRent.aspx</returns>
    public static string AddRentUrl()
    {
        // Publishing page for rental listings: AddRent.aspx, or PubRent.htm when the setting is
        // "1".
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AddRent.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/PubRent.htm";
        else
            return Common.GetSiteUrl() + "/AddRent.aspx";
    }

    /// <summary>
    /// 租房信息显示页地址
    /// </summary>
    /// <param name="rentID">房源ID</param>
    /// <returns>http://ip:port/showRent.aspx?rentid=?</returns>
    public static string RentContentUrl(string rentID)
    {
        // The ID is appended as given, with no encoding or check. Example with rentID "25":
        // setting "1" gives <site>/Rent25.htm, and anything else gives
        // <site>/showRent.aspx?rentid=25. A null ID becomes empty text in both forms, for example
        // <site>/Rent.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/showRent.aspx?rentid=" + rentID;
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/" + string.Format("Rent" + rentID + ".htm");
        else
            return Common.GetSiteUrl() + "/showRent.aspx?rentid=" + rentID;
    }

    /// <summary>
    /// 租房区域搜索类
    /// </summary>
    /// <param name="gid">区域ID</param>
    /// <returns>http://ip:port/RentList.aspx?RegionID=?</returns>
    public static string RentListByRegionUrl(string gid)
    {
        // Region filter for the rental list: the ID goes into the RegionID query parameter or into
        // the Rent-Region-{gid}.htm name, so gid "3" gives Rent-Region-3.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?RegionID=" + gid;
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/" + string.Format("Rent-Region-" + gid + ".htm");
        else
            return Common.GetSiteUrl() + "/RentList.aspx?RegionID=" + gid;
    }

    /// <summary>
    /// 租房区域搜索类
    /// </summary>
    /// <param name="aid">区域ID</param>
    /// <returns>http://ip:port/RentList.aspx?AreaID=?</returns>
    public static string RentListByAreaUrl(string aid)
    {
        // Same shape as the region method, but it uses the AreaID parameter and the Rent-Area-
        // prefix; for example, aid "12" gives RentList.aspx?AreaID=12 or Rent-Area-12.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?AreaID=" + aid;
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/" + string.Format("Rent-Area-" + aid + ".htm");
        else
            return Common.GetSiteUrl() + "/RentList.aspx?AreaID=" + aid;
    }

    /// <summary>
    /// 租房商铺搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=sp</returns>
    public static string ShangPuUrl()
    {
        // The fixed-filter links from here on share RentList.aspx and differ only by their t code;
        // here t=sp pairs with Rent-ShangPu.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=sp";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-ShangPu.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=sp";
    }

    /// <summary>
    /// 租房写字楼搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=xzl</returns>
    public static string XieZiLouUrl()
    {
        // t=xzl pairs with Rent-XieZiLou.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=xzl";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-XieZiLou.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=xzl";
    }

    /// <summary>
    /// 租房小区搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=xq</returns>
    public static string XiaoQuUrl()
    {
        // t=xq pairs with Rent-XiaoQu.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=xq";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-XiaoQu.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=xq";
    }

    /// <summary>
    /// 租房普通住宅搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=pt</returns>
    public static string PuTongUrl()
    {
        // t=pt pairs with Rent-PuTongZhuZha.htm; the static name is emitted exactly as spelled
        // here.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=pt";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-PuTongZhuZha.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=pt";
    }

    /// <summary>
    /// 租房高层住宅搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=gj</returns>
    public static string GaoChengZhuZhaiUrl()
    {
        // t=gj pairs with Rent-GaoChengZhuZhai.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=gj";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-GaoChengZhuZhai.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=gj";
    }

    /// <summary>
    /// 租房商品楼搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=szl</returns>
    public static string ShangPinLouUrl()
    {
        // t=szl pairs with Rent-ShangPinLou.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=szl";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-ShangPinLou.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=szl";
    }

    /// <summary>
    /// 租房仓库搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=ck</returns>
    public static string CangKuUrl()
    {
        // t=ck pairs with Rent-CangKu.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=ck";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-CangKu.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=ck";
    }

    /// <summary>
    /// 租房场房搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=cf</returns>
    public static string ChangFangUrl()
    {
        // t=cf pairs with Rent-ChangFang.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=cf";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-ChangFang.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=cf";
    }

    /// <summary>
    /// 租房公寓搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=gy</returns>
    public static string GongYuUrl()
    {
        // t=gy pairs with Rent-GongYu.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=gy";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-GongYu.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=gy";
    }

    /// <summary>
    /// 租房别墅搜索类
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?t=bx</returns>
    public static string BieXuUrl()
    {
        // t=bx pairs with Rent-BieXu.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?t=bx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-BieXu.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?t=bx";
    }

    /// <summary>
    /// 租房价格500以下的房源
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?p=0-500</returns>
    public static string RentListByPrice500Url() 
    {
        // Price links pass the range as p=low-high in dynamic mode. The static name drops a zero
        // lower bound, so p=0-500 becomes Rent-Price-500.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?p=0-500";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-Price-500.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?p=0-500";
    }

    /// <summary>
    /// 租房价格500到1000的房源
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?p=500-1000</returns>
    public static string RentListByPrice5001000Url()
    {
        // When the lower bound is not zero, the static name joins both bounds with no separator:
        // 500-1000 becomes Rent-Price-5001000.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?p=500-1000";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-Price-5001000.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?p=500-1000";
    }

    /// <summary>
    /// 租房价格1000到1500的房源
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?p=1000-1500</returns>
    public static string RentListByPrice10001500Url()
    {
        // The range 1000-1500 becomes Rent-Price-10001500.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?p=1000-1500";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-Price-10001500.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?p=1000-1500";
    }

    /// <summary>
    /// 租房价格1500到2000的房源
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?p=1500-2000</returns>
    public static string RentListByPrice15002000Url()
    {
        // The range 1500-2000 becomes Rent-Price-15002000.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?p=1500-2000";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-Price-15002000.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?p=1500-2000";
    }

    /// <summary>
    /// 租房价格2000到2500的房源
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?p=2000-2500</returns>
    public static string RentListByPrice20002500Url()
    {
        // The range 2000-2500 becomes Rent-Price-20002500.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?p=2000-2500";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-Price-20002500.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?p=2000-2500";
    }

    /// <summary>
    /// 租房价格2500到3000的房源
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?p=2500-3000</returns>
    public static string RentListByPrice25003000Url()
    {
        // The range 2500-3000 becomes Rent-Price-25003000.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx?p=2500-3000";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Rent-Price-25003000.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx?p=2500-3000";
    }

    /// <summary>
    /// 租房价格3000以上的房源
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx?p=3000-9999</returns>
    public static string RentListByPrice3000Url()
    {
        // Unlike its neighbours, this method does not consult the URL setting: it returns the
        // query-string address with p=3000-9999 in every mode and makes no database read.
        return Common.GetSiteUrl() + "/RentList.aspx?p=3000-9999";
    }

    /// <summary>
    /// 租房服务首页
    /// </summary>
    /// <returns>http://ip:port/RentList.aspx</returns>
    public static string RentHomeUrl()
    {
        // The static rental home page is zufang.htm; in dynamic mode it is the unfiltered
        // RentList.aspx.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/RentList.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/zufang.htm";
        else
            return Common.GetSiteUrl() + "/RentList.aspx";
    }
    #endregion

    #region 求租服务URL统一管理
    /// <summary>
    /// 发布求租需求
    /// </summary>
    /// <returns></returns>
    public static string AddQiuZuUrl()
    {
        // Returns AddQiuZu.aspx or PubQiuZu.htm, following the Add-to-Pub naming of the other
        // publishing pages.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AddQiuZu.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/PubQiuZu.htm";
        else
            return Common.GetSiteUrl() + "/AddQiuZu.aspx";
    }

    /// <summary>
    /// Detail link for a QiuZu entry: the id goes into the QZID parameter of ShowWant.aspx or into
    /// QiuZu{id}.htm, so id "8" gives QiuZu8.htm. The id is appended as given.
    /// </summary>
    public static string QiuZuContentUrl(string id)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShowWant.aspx?QZID=" + id;
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/" + string.Format("QiuZu" + id + ".htm");
        else
            return Common.GetSiteUrl() + "/ShowWant.aspx?QZID=" + id;
    }

    /// <summary>
    /// 求租服务首页
    /// </summary>
    /// <returns>http://ip:port/QiuZu.aspx</returns>
    public static string QiuZuHomeUrl()
    {
        // QiuZu.aspx or QiuZu.htm; only the extension depends on the setting.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/QiuZu.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/QiuZu.htm";
        else
            return Common.GetSiteUrl() + "/QiuZu.aspx";
    }
    #endregion

    #region 卖房服务URL统一管理
    /// <summary>
    /// 发布卖房需求
    /// </summary>
    /// <returns></returns>
    public static string AddSellUrl()
    {
        // AddSell.aspx or PubSell.htm, again following the Add-to-Pub naming.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AddSell.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/PubSell.htm";
        else
            return Common.GetSiteUrl() + "/AddSell.aspx";
    }

    /// <summary>
    /// 卖房搜索URL(按区域)
    /// </summary>
    /// <param name="gid">区域ID</param>
    /// <returns>http://ip:port/SellList.aspx?RegionID=?</returns>
    public static string SellListByRegionUrl(string gid)
    {
        // Sale list by region uses the RegionID parameter or Sell-Region-{gid}.htm, mirroring the
        // rental region link.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?RegionID=" + gid;
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/" + string.Format("Sell-Region-" + gid + ".htm");
        else
            return Common.GetSiteUrl() + "/SellList.aspx?RegionID=" + gid;
    }

    /// <summary>
    /// 卖房搜索URL(按区域)
    /// </summary>
    /// <param name="aid">区域ID</param>
    /// <returns>http://ip:port/SellList.aspx?AreaID=?</returns>
    public static string SellListByAreaUrl(string aid)
    {
        // Sale list by area uses the AreaID parameter or Sell-Area-{aid}.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?AreaID=" + aid;
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/" + string.Format("Sell-Area-" + aid + ".htm");
        else
            return Common.GetSiteUrl() + "/SellList.aspx?AreaID=" + aid;
    }

    /// <summary>
    /// 卖房显示页URL
    /// </summary>
    /// <param name="sellID">卖房房源ID</param>
    /// <returns>http://ip:port/ShowSell.aspx?SellID=?</returns>
    public static string SellContentUrl(long sellID)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShowSell.aspx?SellID=" + sellID.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/" + string.Format("Sell" + sellID.ToString() + ".htm");
        else
            return Common.GetSiteUrl() + "/ShowSell.aspx?SellID=" + sellID.ToString();
    }

    /// <summary>
    /// 卖房服务首页
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx</returns>
    public static string SellHomeUrl()
    {
        // The static home page is ershoufang.htm; the dynamic one is the unfiltered SellList.aspx.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/ershoufang.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx";
    }

    /// <summary>
    /// 价格搜索为35以下
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?p=0-35</returns>
    public static string SellListByPrice35Url()
    {
        // Sale price links follow the rental scheme: p=0-35 pairs with Sell-Price-35.htm, with the
        // zero lower bound dropped.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?p=0-35";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-Price-35.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?p=0-35";
    }

    /// <summary>
    /// 价格搜索为35至50万
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?p=35-50</returns>
    public static string SellListByPrice3550Url()
    {
        // The range 35-50 becomes Sell-Price-3550.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?p=35-50";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-Price-3550.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?p=35-50";
    }

    /// <summary>
    /// 价格搜索为50至80万
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?p=50-80</returns>
    public static string SellListByPrice5080Url()
    {
        // The range 50-80 becomes Sell-Price-5080.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?p=50-80";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-Price-5080.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?p=50-80";
    }

    /// <summary>
    /// 价格搜索为80至120万
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?p=80-120</returns>
    public static string SellListByPrice80120Url()
    {
        // The range 80-120 becomes Sell-Price-80120.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?p=80-120";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-Price-80120.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?p=80-120";
    }

    /// <summary>
    /// 价格搜索为120至200万
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?p=120-200</returns>
    public static string SellListByPrice120200Url()
    {
        // The range 120-200 becomes Sell-Price-120200.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?p=120-200";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-Price-120200.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?p=120-200";
    }

    /// <summary>
    /// 价格搜索为200以上的
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?p=200-10000</returns>
    public static string SellListByPrice20010000Url()
    {
        // Here the static name keeps only the lower bound: p=200-10000 pairs with
        // Sell-Price-200.htm. Unlike RentListByPrice3000Url, this open-ended range does check the
        // setting.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?p=200-10000";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-Price-200.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?p=200-10000";
    }

    /// <summary>
    /// 按房型搜索(一房)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=one</returns>
    public static string SellListByHouseHoldOneUrl()
    {
        // Layout filters use the h parameter with an English word that is reused verbatim in the
        // file name; h=one pairs with Sell-HX-one.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=one";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-one.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=one";
    }

    /// <summary>
    /// 按房型搜索(两房)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=two</returns>
    public static string SellListByHouseHoldTwoUrl()
    {
        // h=two pairs with Sell-HX-two.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=two";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-two.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=two";
    }

    /// <summary>
    /// 按房型搜索(三房)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=three</returns>
    public static string SellListByHouseHoldThreeUrl()
    {
        // h=three pairs with Sell-HX-three.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=three";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-three.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=three";
    }

    /// <summary>
    /// 按房型搜索(四房)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=four</returns>
    public static string SellListByHouseHoldFourUrl()
    {
        // h=four pairs with Sell-HX-four.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=four";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-four.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=four";
    }

    /// <summary>
    /// 按房型搜索(五房)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=five</returns>
    public static string SellListByHouseHoldFiveUrl()
    {
        // h=five pairs with Sell-HX-five.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=five";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-five.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=five";
    }

    /// <summary>
    /// 按房型搜索(复式)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=fs</returns>
    public static string SellListByHouseHoldFsUrl()
    {
        // h=fs pairs with Sell-HX-fs.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=fs";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-fs.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=fs";
    }

    /// <summary>
    /// 按房型搜索(空房)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=under</returns>
    public static string SellListByHouseHoldUnUrl()
    {
        // The two forms use different codes here: the query value is under, but the static name
        // uses un (Sell-HX-un.htm).
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=under";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-un.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=under";
    }

    /// <summary>
    /// 按房型搜索(其它)
    /// </summary>
    /// <returns>http://ip:port/SellList.aspx?h=oth</returns>
    public static string SellListByHouseHoldOthUrl()
    {
        // h=oth pairs with Sell-HX-oth.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/SellList.aspx?h=oth";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Sell-HX-oth.htm";
        else
            return Common.GetSiteUrl() + "/SellList.aspx?h=oth";
    }
    #endregion

    #region 买房服务URL统一管理
    /// <summary>
    /// 发布买房需求
    /// </summary>
    /// <returns>http://ip:port/AddBuy.aspx</returns>
    public static string AddBuyUrl()
    {
        // AddBuy.aspx or PubBuy.htm, again the Add-to-Pub naming.
        if(GetUrlType()=="0")
           return Common.GetSiteUrl() + "/AddBuy.aspx";
        else if (GetUrlType() == "1")
           return Common.GetSiteUrl() + "/PubBuy.htm";
        else
            return Common.GetSiteUrl() + "/AddBuy.aspx";
    }

    /// <summary>
    /// 买房信息显示页
    /// </summary>
    /// <returns>http://ip:port/ShowBuy.aspx?BuyID=?</returns>
    public static string BuyHouseContentUrl(string id)
    {
        // ToString on a string returns the same text, so both forms embed id unchanged. A null id
        // makes the query-string branches throw a NullReferenceException, while the .htm branch
        // treats it as empty text. Example: id "42" gives Buy42.htm or ShowBuy.aspx?BuyID=42.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShowBuy.aspx?BuyID=" + id.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Buy" + id + ".htm";
        else
            return Common.GetSiteUrl() + "/ShowBuy.aspx?BuyID=" + id.ToString();
    }

    /// <summary>
    /// 买房服务首页地址
    /// </summary>
    /// <returns></returns>
    public static string BuyHouseHomeUrl()
    {
        // BuyList.aspx or BuyList.htm; only the extension depends on the setting.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/BuyList.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/BuyList.htm";
        else
            return Common.GetSiteUrl() + "/BuyList.aspx";
    }

    #endregion

    #region 会员中心
    /// <summary>
    /// 进入会员中心
    /// </summary>
    /// <returns>http://ip:port/AgentCenter.aspx</returns>
    public static string MyAgentCenter()
    {
        // AgentCenter.aspx maps to MyShop.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AgentCenter.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/MyShop.htm";
        else
            return Common.GetSiteUrl() + "/AgentCenter.aspx";
    }

    /// <summary>
    /// 会员中心-我发布的二手房列表
    /// </summary>
    /// <returns>http://ip:port/MySells.aspx</returns>
    public static string MyAgentCenterSell()
    {
        // MySells.aspx (plural) maps to MySell.htm (singular); the same plural-to-singular pairing
        // holds for the next three links.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/MySells.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/MySell.htm";
        else
            return Common.GetSiteUrl() + "/MySells.aspx";
    }

    /// <summary>
    /// 会员中心-我发布的租房列表
    /// </summary>
    /// <returns>http://ip:port/MyRents.aspx</returns>
    public static string MyAgentCenterRent()
    {
        // MyRents.aspx maps to MyRent.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/MyRents.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/MyRent.htm";
        else
            return Common.GetSiteUrl() + "/MyRents.aspx";
    }

    /// <summary>
    /// 会员中心-我发布的买房求购列表
    /// </summary>
    /// <returns>http://ip:port/MyBuys.aspx</returns>
    public static string MyAgentCenterBuy()
    {
        // MyBuys.aspx maps to MyBuy.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/MyBuys.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/MyBuy.htm";
        else
            return Common.GetSiteUrl() + "/MyBuys.aspx";
    }

    /// <summary>
    /// 会员中心-我发布的租房求租列表
    /// </summary>
    /// <returns>http://ip:port/MyQiuZus.aspx</returns>
    public static string MyAgentCenterQiuZu()
    {
        // MyQiuZus.aspx maps to MyQiuZu.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/MyQiuZus.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/MyQiuZu.htm";
        else
            return Common.GetSiteUrl() + "/MyQiuZus.aspx";
    }

    #endregion

    #region 中介会员
    /// <summary>
    /// Home link for the agent listing: Agent.aspx, or ZhongJie.htm when the setting is "1". The
    /// region link below reuses Agent.aspx with a RegionID parameter.
    /// </summary>
    public static string AgentHomeUrl()
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/Agent.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/ZhongJie.htm";
        else
            return Common.GetSiteUrl() + "/Agent.aspx";
    }
    /// <summary>
    /// 按区域搜索中介信息URL
    /// </summary>
    /// <param name="gid"></param>
    /// <returns></returns>
    public static string AgentListByRegionUrl(string gid)
    {
        // For example, gid "5" gives Agent-Region-5.htm or Agent.aspx?RegionID=5.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/Agent.aspx?RegionID=" + gid;
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Agent-Region-"+gid + ".htm";
        else
            return Common.GetSiteUrl() + "/Agent.aspx?RegionID=" + gid;
    }

    /// <summary>
    /// 显示中介信息URL
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static string ShowAgent(long uid)
    {
        // Agent detail link keyed by a long user ID: ShowAgent.aspx?UserID={uid} or Shop{uid}.htm,
        // so uid 77 yields Shop77.htm.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShowAgent.aspx?UserID=" + uid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Shop" + uid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/ShowAgent.aspx?UserID=" + uid.ToString();
    }

    /// <summary>
    /// The four Shop links here take the same long user ID and share one scheme:
    /// ShopX.aspx?UserID={uid} in dynamic mode and Shop-X-{uid}.htm in static mode. For ShopSell
    /// and uid 77 that gives Shop-Sell-77.htm.
    /// </summary>
    public static string ShopSellUrl(long uid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShopSell.aspx?UserID=" + uid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Shop-Sell-" + uid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/ShopSell.aspx?UserID=" + uid.ToString();
    }
    /// <summary>
    /// Rent version of the scheme: ShopRent.aspx?UserID={uid} or Shop-Rent-{uid}.htm.
    /// </summary>
    public static string ShopRentUrl(long uid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShopRent.aspx?UserID=" + uid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Shop-Rent-" + uid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/ShopRent.aspx?UserID=" + uid.ToString();
    }

    /// <summary>
    /// WT version of the scheme: ShopWT.aspx?UserID={uid} or Shop-WT-{uid}.htm.
    /// </summary>
    public static string ShopWTUrl(long uid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShopWT.aspx?UserID=" + uid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Shop-WT-" + uid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/ShopWT.aspx?UserID=" + uid.ToString();
    }

    /// <summary>
    /// The emitted page name is ShopSendMsg: ShopSendMsg.aspx?UserID={uid} or
    /// Shop-SendMsg-{uid}.htm.
    /// </summary>
    public static string ShopMsgUrl(long uid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShopSendMsg.aspx?UserID=" + uid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/Shop-SendMsg-" + uid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/ShopSendMsg.aspx?UserID=" + uid.ToString();
    }

    #endregion

    #region 专家答疑
    /// <summary>
    /// 提问
    /// </summary>
    /// <returns></returns>
    public static string AddAsk()
    {
        // AddAsk.aspx maps to PostQuestion.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AddAsk.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/PostQuestion.htm";
        else
            return Common.GetSiteUrl() + "/AddAsk.aspx";
    }

    /// <summary>
    /// 专家答疑首页
    /// </summary>
    /// <returns></returns>
    public static string AskHomeUrl()
    {
        // The static target of the Ask home is news.htm, and the Ask list and detail links below
        // likewise map to News-prefixed static names.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AskCenter.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/news.htm";
        else
            return Common.GetSiteUrl() + "/AskCenter.aspx";
    }

    /// <summary>
    /// List by Sid: AskList.aspx?Sid={sid} or NewsList-Sid-{sid}.htm, so sid 2 gives
    /// NewsList-Sid-2.htm. Because sid is an int, no null case arises.
    /// </summary>
    public static string AskListBySid(int sid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AskList.aspx?Sid=" + sid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/NewsList-Sid-" + sid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/AskList.aspx?Sid=" + sid.ToString();
    }

    /// <summary>
    /// Cid variant: AskList.aspx?Cid={cid} or NewsList-Cid-{cid}.htm, so cid 7 gives
    /// NewsList-Cid-7.htm.
    /// </summary>
    public static string AskListByCid(int cid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AskList.aspx?Cid=" + cid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/NewsList-Cid-" + cid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/AskList.aspx?Cid=" + cid.ToString();
    }

    /// <summary>
    /// Takes uid as a string; ToString returns the same text, and a null uid throws in the
    /// query-string branches. The static form is NewsList-Uid-{uid}.htm.
    /// </summary>
    public static string AskListByUser(string uid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AskList.aspx?Uid=" + uid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/NewsList-Uid-" + uid + ".htm";
        else
            return Common.GetSiteUrl() + "/AskList.aspx?Uid=" + uid.ToString();
    }

    /// <summary>
    /// Unfiltered list: AskList.aspx or NewsList.htm.
    /// </summary>
    public static string AskList()
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AskList.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/NewsList.htm";
        else
            return Common.GetSiteUrl() + "/AskList.aspx";
    }

    /// <summary>
    /// Detail link: ShowAsk.aspx?AskID={id} or News{id}.htm, so id "9" gives News9.htm.
    /// </summary>
    public static string AskContentUrl(string id)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShowAsk.aspx?AskID=" + id.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/News" + id + ".htm";
        else
            return Common.GetSiteUrl() + "/ShowAsk.aspx?AskID=" + id.ToString();
    }
 
    #endregion

    #region 会员自己管理服务URL统一管理
    /// <summary>
    /// 我的个人中心URL
    /// </summary>
    /// <returns></returns>
    public static string MyUCenter()
    {
        // UserCenter.aspx maps to MyUserCenter.htm in static mode.
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/UserCenter.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/MyUserCenter.htm";
        else
            return Common.GetSiteUrl() + "/UserCenter.aspx";
    }
    #endregion

    #region 楼盘服务URL统一管理
    /// <summary>
    /// Home of the building listing: GZHouses.aspx or LouPan.htm. The region and area links below
    /// reuse GZHouses.aspx with gid and aid parameters.
    /// </summary>
    public static string LouPanHomeUrl()
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/GZHouses.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/LouPan.htm";
        else
            return Common.GetSiteUrl() + "/GZHouses.aspx";
    }


    /// <summary>
    /// AddHouse.aspx or pubHouse.htm; the static name starts with a lowercase p.
    /// </summary>
    public static string AddLouPan()
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/AddHouse.aspx";
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/pubHouse.htm";
        else
            return Common.GetSiteUrl() + "/AddHouse.aspx";
    }

    /// <summary>
    /// ShowHouse.aspx?HouseID={id} or House{id}.htm. Both branches call ToString on id, so a null
    /// id throws whichever mode is set.
    /// </summary>
    public static string LouPanContentUrl(string id)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/ShowHouse.aspx?HouseID=" + id.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/House" + id.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/ShowHouse.aspx?HouseID=" + id.ToString();
    }

    /// <summary>
    /// Takes an int, so gid 4 gives GZHouses.aspx?gid=4 or House-Region-4.htm.
    /// </summary>
    public static string LouPanByRegionID(int gid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/GZHouses.aspx?gid=" + gid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/House-Region-" + gid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/GZHouses.aspx?gid=" + gid.ToString();
    }

    /// <summary>
    /// The parameter is named gid but is emitted under aid: GZHouses.aspx?aid={gid} or
    /// House-Area-{gid}.htm.
    /// </summary>
    public static string LouPanByAreaID(int gid)
    {
        if (GetUrlType() == "0")
            return Common.GetSiteUrl() + "/GZHouses.aspx?aid=" + gid.ToString();
        else if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/House-Area-" + gid.ToString() + ".htm";
        else
            return Common.GetSiteUrl() + "/GZHouses.aspx?aid=" + gid.ToString();
    }

    #endregion

    #region 论坛服务
    /// <summary>
    /// 论坛默认地址
    /// </summary>
    /// <returns></returns>
    public static string BBSDefaultUrl()
    {
        // The forum links test only for "1". Every other value, including "" on failure, reaches
        // the else branch and gives the .aspx page under /bbs. The outcome matches the two-check
        // methods above, with a single database read per call.
        if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/bbs/index.htm";
        else
            return Common.GetSiteUrl() + "/bbs/Default.aspx";
    }

    /// <summary>
    /// 类别链接地址
    /// </summary>
    /// <param name="cid">类别ID号</param>
    /// <returns></returns>
    public static string BBSClassUrl(string cid)
    {
        // Class link: /bbs/class-{cid}.htm or /bbs/CateList.aspx?Cid={cid}, so cid "6" gives
        // class-6.htm.
        if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/bbs/class-" + cid + ".htm";
        else
            return Common.GetSiteUrl() + "/bbs/CateList.aspx?Cid=" + cid;
    }

    /// <summary>
    /// 栏目链接地址
    /// </summary>
    /// <param name="sid">栏目ID</param>
    /// <returns></returns>
    public static string BBSSubClassUrl(string sid)
    {
        // Uses the same CateList.aspx page as the class link but with Sid, and the sclass- prefix
        // in static mode; sid "4" gives sclass-4.htm.
        if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/bbs/sclass-" + sid + ".htm";
        else
            return Common.GetSiteUrl() + "/bbs/CateList.aspx?Sid=" + sid;
    }

    /// <summary>
    /// 内容链接地址
    /// </summary>
    /// <param name="tid">帖子ID</param>
    /// <returns></returns>
    public static string BBSContentUrl(string tid)
    {
        // Thread link: post-{tid}.htm or ViewThread.aspx?Tid={tid}, so tid "100" gives
        // <site>/bbs/post-100.htm.
        if (GetUrlType() == "1")
            return Common.GetSiteUrl() + "/bbs/post-" + tid + ".htm";
        else
            return Common.GetSiteUrl() + "/bbs/ViewThread.aspx?Tid=" + tid;
    }
    #endregion
}
