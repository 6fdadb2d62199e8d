/*
 * Static helpers for the site's web pages. They turn stored flags, prices, sizes and picture paths
 * into short HTML fragments for data-bound display, and read site, payment, scoring and forum
 * settings from configuration or from provider classes. They also handle cookies, refresh headers,
 * password hashing, and image watermarking, thumbnailing and format conversion with
 * System.Drawing. The provider lookups share one pattern: fetch a DataTable or SqlDataReader, read
 * the first row, dispose it, and turn any exception into a default of "", 0 or false. Exceptions
 * can come from an empty result, a missing column or an unparsable value. Picture helpers call
 * GetSiteUrl on every use, so each such call runs another settings lookup.
 */
using System;
using System.Web;
using System.Net.Mail;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public class Common
{
    //标题按照颜色筛选
    public static string FilterTitle(string title,string titlecolor,int titlelength)
    {
        string tilte;
        if (titlecolor == "蓝色")
        {
            tilte = "<font color=blue>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
            return tilte;
        }
        if ( titlecolor == "红色")
        {
             tilte = "<font color=red>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
             return tilte;
        }
        if (titlecolor == "绿色")
        {
            tilte = "<font color=green>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
            return tilte;
        }
        if (titlecolor == "黑色")
        {
            tilte = "<font color=black>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
            return tilte;
        }
        if (titlecolor == "白色")
        {
            tilte = "<font color=white>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
            return tilte;
        }
        if (titlecolor == "黄色")
        {
            tilte = "<font color=yellow>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
            return tilte;
        }
        if (titlecolor == "棕色")
        {
            // The brown label is rendered with the HTML colour orange, not brown.
            tilte = "<font color=orange>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
            return tilte;
        }
        if (titlecolor == "灰色")
        {
            tilte = "<font color=gray>" + Common.myStringWidthoutDot(title, titlelength) + "</font>";
            return tilte;
        }
        // The last two labels change weight or slant instead of colour, so they use b and i tags
        // rather than a font tag.
        if (titlecolor == "加粗")
        {
            tilte = "<b>" + Common.myStringWidthoutDot(title, titlelength) + "</b>";
            return tilte;
        }
        if (titlecolor == "斜体")
        {
            tilte = "<i>" + Common.myStringWidthoutDot(title, titlelength) + "</i>";
            return tilte;
        }
        return myStringWidthoutDot(title, titlelength);
    }
    //获取设置中楼盘是否需要通过审核
    public static string GetLouPanTG()
    {
        try
        {
            // NameValueCollection.Get returns null for an absent key, so a missing setting reaches
            // callers as null, not "". The catch only covers a failure to read the configuration
            // itself.
            return ConfigurationManager.AppSettings.Get("loupanTG");
        }
        catch
        {
            return "";
        }
    }

    //获取设置中是否需要匿名发布审核
    public static string GetNiMinFaBu()
    {
        try
        {
            return ConfigurationManager.AppSettings.Get("niminfabu");
        }
        catch
        {
            return "";
        }
    }
    //获取设置中是否需要审核
    public static string GetIsAuditedInfo()
    {
        try
        {
            return ConfigurationManager.AppSettings.Get("isauditedinfo");
        }
        catch
        {
            return "";
        }
    }
    //获取选取的标题颜色
    public static string GetTitleColor(DropDownList ddl)
    {
        // Starts empty, so a selected value outside the listed labels returns "". For example "红色"
        // returns "red" and "默认" returns "default".
        string color = "";
        switch (ddl.SelectedValue)
        {
            case "默认":
                color = "default";
                break;
            case "红色":
                color = "red";
                break;
            case "蓝色":
                color = "blue";
                break;
            case "黑色":
                color = "black";
                break;
            case "白色":
                color = "white";
                break;
            case "黄色":
                color = "yellow";
                break;
            case "绿色":
                color = "green";
                break;
            case "棕色":
                color = "orange";
                break;
            case "灰色":
                color = "gray";
                break;
            case "加粗":
                color = "bold";
                break;
            case "斜体":
                color = "xieti";
                break;
        }
        return color;
    }
    public static string GetCityName()
    {
        try
        {
            return ConfigurationManager.AppSettings.Get("city");
        }
        catch
        {
            return "";
        }
    }
    //返回默认图片
    public static string ReturnDefaultPic(string str)
    {
        // Only the exact empty string is replaced by the default picture. A null path is returned
        // unchanged.
        if (str == "")
            return GetSiteUrl()+"/images/defaultlppic.jpg";
        return str;
    }
    public static string GetSiteUrl()
    {
        try
        {
            // Takes the SiteUrl column of the first row. An empty table throws when indexed and
            // yields "", so the picture helpers then build root-relative paths such as
            // "/images/defaultlppic.jpg".
            DataTable dt = SSProvider.GetSiteUrlDT();
            string str = dt.Rows[0]["SiteUrl"].ToString();
            dt.Dispose();
            return str;
        }
        catch
        {
            return "";
        }
    }
    public static string GetSiteName()
    {
        try
        {
            DataTable dt = SSProvider.GetSiteNameDT();
            string str = dt.Rows[0]["SiteName"].ToString();
            dt.Dispose();
            return str;
        }
        catch
        {
            return "";
        }
    }
        
    public static long GetUserID(string name)
    {
        try
        {
            // An unknown name leaves the table empty, and the resulting exception returns 0. That
            // is the same value FilterUserID shows as anonymous.
            DataTable dt = UserProvider.GetIDByNameDT(name);
            long id = long.Parse(dt.Rows[0]["UserID"].ToString());
            dt.Dispose();
            return id;
        }
        catch
        {
            return 0;
        }
    }
    public static bool GetUserType(string name)
    {
        SqlDataReader dr = null;
        try
        {
            // The result of Read is not checked. When there is no row, the IsAgent indexer throws
            // and the catch returns false, the same result as for a non-agent.
            dr = UserProvider.GetUserType(name);
            dr.Read();
            bool b= bool.Parse(dr["IsAgent"].ToString());
            dr.Close();
            dr.Dispose();
            return b;
        }
        catch
        {
            if (dr != null)
                dr.Dispose();
            return false;
        }
    }

    /// <summary>
    /// Each Replace works on the text left by the previous one, matching case-sensitively and
    /// ignoring word boundaries. For example, "sc&lt;ript" loses its "&lt;" first and becomes
    /// "script", which the later script removal then deletes. "welcome" loses "com" and becomes
    /// "wele". A null content throws at the first Replace.
    /// </summary>
    public static string FilterDanger(string content)
    {
        string temp=content;
        // Angle brackets go first, so later entries only ever see text that has no tags left.
        temp = temp.Replace("<", "");
        temp = temp.Replace(">", "");
        temp = temp.Replace("<script", "");
        temp = temp.Replace("script", "");
        temp = temp.Replace("&gt", "");
        temp = temp.Replace("&lt", "");
        temp = temp.Replace("&SCRIPT", "");
        temp = temp.Replace("&script", "");
        temp = temp.Replace("&Script", "");
        temp = temp.Replace("●", "");
        temp = temp.Replace("★", "");
        temp = temp.Replace("◇", "");
        temp = temp.Replace("◆", "");
        temp = temp.Replace("■", "");
        temp = temp.Replace("▼", "");
        temp = temp.Replace("⊙", "");
        temp = temp.Replace("※", "");
        temp = temp.Replace("☆", "");
        temp = temp.Replace("◎", "");
        temp = temp.Replace("▲", "");
        temp = temp.Replace("△", "");
        temp = temp.Replace("〓", "");
        temp = temp.Replace("】", "");
        temp = temp.Replace("』", "");
        temp = temp.Replace("『", "");
        temp = temp.Replace("【", "");
        temp = temp.Replace("◣", "");
        temp = temp.Replace("◥", "");
        temp = temp.Replace("◥█◣", "");
        temp = temp.Replace("█", "");
        temp = temp.Replace("select", "");
        temp = temp.Replace("delete", "");
        temp = temp.Replace("exec", "");
        temp = temp.Replace("'", "");
        temp = temp.Replace("http://", "");
        temp = temp.Replace("www", "");
        temp = temp.Replace("com", "");
        temp = temp.Replace("枪", "");
        // This is the only entry that substitutes "****" instead of deleting the match.
        temp = temp.Replace("办理证件", "****");
        temp = temp.Replace("法轮功", "");
        temp = temp.Replace("李洪志", "");
        temp = temp.Replace("淫", "");
        temp = temp.Replace("麻醉", "");
        temp = temp.Replace("迷药", "");
        temp = temp.Replace("窃", "");
        temp = temp.Replace("六合彩", "");
        temp = temp.Replace("群发", "");
        temp = temp.Replace("色情", "");
        temp = temp.Replace("摇头", "");
        temp = temp.Replace("黑社会", "");
        temp = temp.Replace("毒", "");
        temp = temp.Replace("杀", "");
        temp = temp.Replace("假币", "");
        temp = temp.Replace("监听", "");
        temp = temp.Replace("药", "");
        temp = temp.Replace("侦探", "");
        temp = temp.Replace("反华", "");
        temp = temp.Replace("官商", "");
        temp = temp.Replace("蒙汗", "");
        temp = temp.Replace("奸", "");
        temp = temp.Replace("透视", "");
        temp = temp.Replace("偷拍", "");
        temp = temp.Replace("激情", "");
        temp = temp.Replace("电影", "");
        temp = temp.Replace("骚", "");
        temp = temp.Replace("催情", "");
        temp = temp.Replace("器材", "");
        temp = temp.Replace("毕业证", "");
        return temp;
    }
    public static string FilterPicInfo(string spic)
    {
        // A null path does not equal "", so it takes the icon branch just like a real path.
        if (spic == "")
            return "";
        else
            return "<img src=" + GetSiteUrl() + "/images/picinfo.gif>";
    }
    #region write and read cookie
    public static void WriteCookie(string key, string value) {
        try {
            // The value is URL-encoded on write and decoded in GetCookie, and the cookie expires
            // one day after the server's local time. Failures, such as running without an
            // HttpContext, are swallowed.
            HttpCookie myCookie = new HttpCookie(key);
            myCookie.Value = HttpContext.Current.Server.UrlEncode(value);
            myCookie.Expires = DateTime.Now.AddDays(1);
            HttpContext.Current.Response.AppendCookie(myCookie);
        } catch {}
    }

    public static string GetCookie(string key) {
        try {
            HttpCookie myCookie = HttpContext.Current.Request.Cookies[key];
            // The "AdminLogin" cookie is returned only if its decoded, trimmed value equals the
            // session entry under the same key. Object Equals needs the session entry to be a
            // string with the same content. A missing cookie makes myCookie null, which throws and
            // returns "".
            if (key == "AdminLogin" && !HttpContext.Current.Server.UrlDecode(myCookie.Value).Trim().Equals(HttpContext.Current.Session[key])) return "";
            return HttpContext.Current.Server.UrlDecode(myCookie.Value);
        } catch {
            return "";
        }
    }
    #endregion

    //define the ostream of the update.
    public static string UpdateMsg(bool flag)
    {
        // The four message helpers choose between a success text and a system-error text for their
        // kind of operation.
        if (flag == true)
            return "更新成功";
        else
            return "系统错误，更新失败";
    }
    //define the ostream of the Del.
    public static string DelMsg(bool flag)
    {
        if (flag == true)
            return "删除成功";
        else
            return "系统错误，删除失败";
    }
    //define the ostream of the add.
    public static string AddMsg(bool flag)
    {
        if (flag == true)
            return "添加成功";
        else
            return "系统错误，添加失败";
    }
    //define the ostream of the other opearations.
    public static string OtherMsg(bool flag)
    {
        if (flag == true)
            return "操作成功";
        else
            return "系统错误，操作失败";
    }
    ///<summary>
    ///message shown while waiting a regular time before returning
    ///</summary>
    public static string AutoRedirectMsg(int timeout)
    {
        // Example: a timeout of 3 yields "3秒钟后自动返回".
        return timeout + "秒钟后自动返回";
    }
    public static string myStringWidthDot(string str, int len)
    {
        // Example: ("abcdef", 3) gives "abc...", while a string of length 3 or less is returned
        // whole. A null string or a negative len throws.
        return (str.Length > len ? str.Substring(0, len) + "..." : str);
    }
    public static string myStringWidthoutDot(string str, int len)
    {
        // Same cut as myStringWidthDot without the ellipsis; FilterTitle uses this one.
        return (str.Length > len ? str.Substring(0, len) : str);
    }
    public static string FilterIsAudited(string isa)
    {
        // The flag helpers compare with "True", the text bool.ToString produces. Any other text,
        // including "true", takes the second branch.
        if (isa == "True")
            return "";
        else
            return "<font color=red>未审核</font>";
    }
    public static string FilterIsTop(string isa)
    {
        if (isa == "True")
            return "<font color=red>置顶</font>";
        else
            return "";
    }
    public static string FilterIsTopAll(string isa)
    {
        if (isa == "True")
            return "<img src=" + GetSiteUrl() + "/images/headtopic_2.gif /> ";
        else
            return "";
    }
    public static string FilterIsLock(string isa)
    {
        if (isa == "True")
            return "<font color=red>锁</font>";
        else
            return "";
    }
    public static string FilterIsHired(string isa)
    {
        if (isa=="True")
            return "<font color=red>已租</font>";
        else
            return "";
    }
    public static string FilterIsRecom(string isr)
    {
        if (isr == "True")
            return "<font color=red>荐</font>";
        else
            return "";
    }
    public static string FilterQiuZuPrice(string p)
    {
        // Splits on commas and joins the first two pieces, dropping the comma; "500,800" becomes
        // "500800". Input with no comma throws IndexOutOfRangeException, which is not caught here.
        string[] arry = p.Split(',');
        return arry[0] +arry[1];
    }
    public static string FilterDiaoQi(string endDate)
    {
        DateTime end;
        try
        {            
            // Parsing uses the server's current culture, and the date is compared with local time.
            // A date already past is shown as expired in red, and unparsable text returns "".
            end=DateTime.Parse(endDate);
            if (end < DateTime.Now)
            {
                return "<font color=Red>(到期)</font>";
            }
            return "<font color=Gray>(未到期)</font>";
        }
        catch { return ""; }
    }
    public static string FilterUserID(string u)
    {
        // A user id of "0" is rendered as anonymous, in gray.
        if (u == "0")
            return "<font color=Gray>匿名</font>";
        else
            return u;
    }
    public static string FilterIsAgent(string isa)
    {
        if (isa == "True")
            return "中介";
        else
            return "个人";
    }
    public static string FilterDegree(string score)
    {
        // int.Parse is not guarded, so a non-numeric or empty score throws to the caller. Any
        // positive score counts as the gold level.
        if (int.Parse(score) > 0)
            return "<font color=red>金牌会员</font>";
        else
            return "普通会员";
    }
    public static string FilterAgentDegree(string score)
    {
        if (int.Parse(score) > 0)
            return "<font color=red>金牌经纪人</font>";
        else
            return "普通经纪人";
    }
    public static string FilterMsgIsRead(string isr)
    {
        if (isr == "True")
            return "已读";
        else
            return "<font color=red>未读</font>";
    }
    public static string FilterHouseSize(string hz)
    {
        // A size of "0" returns a non-breaking space so the table cell is not left empty. Other
        // sizes get the square-metre sign.
        if (hz != "0")
            return hz + "㎡";
        else
            return "&nbsp;";
    }
    public static string FilterSellPrice(string p)
    {
        // A price of "0" means negotiable. Other prices are shown bold, with 万 after sale prices
        // and 元 after rent prices.
        if (p == "0")
            return "<font color=#f4872c>面议</font>";
        else
            return "<font color=#f4872c><b>" + p + "万</b></font>";
    }
    public static string FilterRentPrice(string p)
    {
        if (p == "0")
            return "<font color=#f4872c>面议</font>";
        else
            return "<font color=#f4872c><b>" + p + "元</b></font>";
    }
    public static string FilterRentPrice(string p,string un)
    {
        if (p == "0")
            return "<font color=#f4872c>面议</font>";
        else
        {
            // Only the unit "/平方米" is shortened to "/㎡". Any other unit is appended outside the
            // bold price unchanged.
            if (un == "/平方米")
                un = "/㎡";
            return "<font color=#f4872c><b>" + p + "元</b></font>" + un;
        }
    }
    public static string FilterPrice(string p)
    {
        // Same joining as FilterQiuZuPrice, but an empty string is returned as it is. A non-empty
        // value with no comma still throws.
        if (p != "")
        {
            string[] arry = p.Split(',');
            return arry[0].ToString() + arry[1].ToString();
        }
        return p;
    }
    public static string FilterIco(string spic)
    {
        if (spic != "")
            return "<img src=" + GetSiteUrl() + "/images/pic.gif align=absmiddle>";
        else
            return "";
    }
    public static string FilterLouPanDefaultPic(string spic)
    {
        // A stored picture path is treated as relative to the site root and joined with a slash.
        // An empty path uses the default picture for this listing kind.
        if (spic == "")
            return GetSiteUrl() + "/images/defaultlppic.jpg";
        else
            return GetSiteUrl() + "/" + spic;
    }
    public static string FilterPic(string spic)
    {
        if (spic == "")
            return GetSiteUrl() + "/images/agentphoto.gif";
        else
            return GetSiteUrl() + "/" + spic;
    }
    public static string FilterRemoverPic(string spic)
    {
        if (spic == "")
            return GetSiteUrl() + "/images/recombj.jpg";
        else
            return GetSiteUrl() + "/" + spic;
    }
    public static string FilterInfoPic(string spic)
    {
        // Unlike the other picture helpers, a stored path is returned as it is, without the site
        // URL in front.
        if (spic == "")
            return GetSiteUrl() +"/images/defaultlppic.jpg";
        else
            return spic;
    }
    public static string FilterHasLeft(string h)
    {
        if (h == "True")
            return "有电梯";
        else
            return "无电梯";
    }
    public static string FilterRealName(string rname,string acc)
    {
        // Falls back to the account name when no real name is stored.
        if (rname == "")
            return acc;
        else
            return rname;
    }
    public static string FilterQQ(string qq,string msn,string name)
    {
            // A non-empty id builds an instant-messaging contact link and status image, with the
            // id and name concatenated into the markup as given. Otherwise it builds a mailto link
            // from the second value.
            if (qq != "")
            {
                return "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + qq + "&Site=" + name + "&Menu=yes' target=_blank><img border='0' align='absMiddle'  SRC=http://wpa.qq.com/pa?p=1:" + qq + ":1 alt='点击这里通过QQ给我发消息'></a>";
            }
            else
            {
                return "<a href=mailto:" + msn + "><img src=" + GetSiteUrl() + "/images/sendmail.gif align=absmiddle ></a>";
            }
    }
    public static string FilterLouPanPrice(string str)
    {
        // "0" means the price per square metre is unknown, shown as "不详".
        if (str != "0")
            return str + "元/㎡";
        else
            return "不详";
    }
    /// <summary>
    /// 是否本站的相对地址（不含 //host 形式）
    /// </summary>
    public static bool IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url) || url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            return false;
        Uri parsed;
        return Uri.TryCreate(url, UriKind.Relative, out parsed);
    }
    public static bool ValidaIsAgent(string acc)
    {
        SqlDataReader dr = null;
        try
        {
            // Uses the same provider call as GetUserType but reads the first column by position
            // rather than by name. An empty result also yields false.
            dr = UserProvider.GetUserType(acc);
            dr.Read();
            bool ret= bool.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
            return ret;
        }
        catch
        {
            if (dr != null)
                dr.Dispose();
            return false;
        }
    }
    ///<summary>
    ///实现用回车键提交页面
    ///</summary>
    public static void EnterSubmit(TextBox tb,Button btn,ImageButton ib)
    {
        // Exactly one of btn and ib is expected to be null. If neither is null, an empty onkeydown
        // handler is attached, and if both are null, reading ib.ClientID throws.
        string strJs = "";
        if (btn == null)
        {
            // On Enter (13), the key code is changed to 9 (Tab) before the chosen control is
            // clicked by its client id.
            strJs = "if(event.keyCode==13){event.keyCode=9;document.getElementById('" + ib.ClientID + "').click();}";
        }
        if (ib == null)
        {
            strJs = "if(event.keyCode==13){event.keyCode=9;document.getElementById('" + btn.ClientID + "').click();}";
            
        }
        tb.Attributes.Add("onkeydown", strJs);
    }
    ///<summary>
    ///add water pic
    ///</summary>
    public static void AddWaterOfPic(string Path, string Path_syp, string Path_sypf) 
    {
        try 
        {
            // Backslashes in every path become forward slashes before the file is opened or saved.
            // Path is the base picture, Path_sypf the watermark and Path_syp the output.
            System.Drawing.Image image = System.Drawing.Image.FromFile(Path.Replace(@"\", "/"));
            System.Drawing.Image copyImage = System.Drawing.Image.FromFile(Path_sypf.Replace(@"\", "/"));
            Graphics g = Graphics.FromImage(image);
            // The watermark is drawn at its own pixel size, flush with the bottom-right corner.
            // For an 800x600 picture and a 100x50 mark, the target rectangle is (700, 550, 100,
            // 50).
            g.DrawImage(copyImage, new Rectangle(image.Width - copyImage.Width, image.Height - copyImage.Height, copyImage.Width, copyImage.Height), 0, 0, copyImage.Width, copyImage.Height, GraphicsUnit.Pixel);
            g.Dispose();
            image.Save(Path_syp.Replace(@"\", "/"));
            image.Dispose();
        }
        catch { }
    }
    public static void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, string mode)
    {
        System.Drawing.Image originalImage = System.Drawing.Image.FromFile(originalImagePath.Replace(@"\", "/"));

        int towidth = width;
        int toheight = height;
        int x = 0;
        int y = 0;
        int ow = originalImage.Width;
        int oh = originalImage.Height;

        // "HW" and any unknown mode stretch the picture to exactly width x height. "W" keeps the
        // width and scales the height, so a 1000x500 source at width 200 gives a height of 100.
        // "H" keeps the height and scales the width.
        switch (mode)
        {
            case "HW":
                break;
            case "W":
                toheight = originalImage.Height * width / originalImage.Width;
                break;
            case "H":
                towidth = originalImage.Width * height / originalImage.Height;
                break;
            // "Cut" keeps the target size and crops a centred source region with the target's
            // aspect ratio. For a 1000x500 source and a 200x200 target, the source is wider, so
            // oh=500, ow=500, x=250 and y=0.
            case "Cut":
                // The double casts keep integer division from truncating the two aspect ratios
                // before they are compared.
                if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                {
                    oh = originalImage.Height;
                    ow = originalImage.Height * towidth / toheight;
                    y = 0;
                    x = (originalImage.Width - ow) / 2;
                }
                else
                {
                    ow = originalImage.Width;
                    // Here height equals toheight, because "Cut" never changes the target size, so
                    // this mirrors the other branch. Integer division rounds the cropped size
                    // down.
                    oh = originalImage.Width * height / towidth;
                    x = 0;
                    y = (originalImage.Height - oh) / 2;
                }

                break;
            default:
                break;
        }
        //新建一个bmp图片 
        System.Drawing.Image bitmap = new System.Drawing.Bitmap(towidth, toheight);

        //新建一个画板 
        Graphics g = System.Drawing.Graphics.FromImage(bitmap);

        //设置高质量插值法 
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

        //设置高质量,低速度呈现平滑程度 
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

        //清空画布并以透明背景色填充 
        g.Clear(System.Drawing.Color.Transparent);

        //在指定位置并且按指定大小绘制原图片的指定部分 
        g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
            new Rectangle(x, y, ow, oh),
            GraphicsUnit.Pixel);

        try
        {
            //以jpg格式保存缩略图 
            bitmap.Save(thumbnailPath.Replace(@"\", "/"), System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        catch (System.Exception e)
        {
            // Save errors are rethrown to the caller, and the finally block still releases the
            // source, the bitmap and the graphics.
            throw e;
        }
        finally
        {
            originalImage.Dispose();
            bitmap.Dispose();
            g.Dispose();
        }
    }
    public static void ConvertImage(System.IO.Stream fs, System.Drawing.Imaging.ImageFormat DesiredFormat, string NewFilename)
    {
        System.Drawing.Image SrcImage = null;
        try
        {
            // Decodes whatever image the stream holds and re-saves it in DesiredFormat. Any decode
            // or save failure returns silently, and the finally block disposes the image if one
            // was created.
            SrcImage = System.Drawing.Image.FromStream(fs);
            SrcImage.Save(NewFilename.Replace(@"\", "/"), DesiredFormat);
        }
        catch
        {
            return;
        }
        finally
        {
            if (SrcImage != null)
                SrcImage.Dispose();
        }
    }
    public static void RedirectPage(string pageurl, int timeout)
    {
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        // Sends a refresh header such as "3;url=list.aspx" for a timeout of 3. The page then
        // reloads at the given address after that many seconds.
        HttpContext.Current.Response.AppendHeader("refresh", "" + timeout + ";url=" + pageurl + "");
        // Flush sends the headers at once, so headers can no longer be changed later in the same
        // response.
        HttpContext.Current.Response.Flush();
    }
    public static string Encrypt(string password)
    {

        // Lowercasing first makes the hash case-insensitive. The text is then taken as UTF-16
        // bytes (UnicodeEncoding) before MD5.
        password = password.ToLower();
        byte[] data = new UnicodeEncoding().GetBytes(password);
        byte[] dataMD5 = new MD5CryptoServiceProvider().ComputeHash(data);
        // The 16 hash bytes become uppercase hex pairs joined by dashes, 47 characters in all.
        // Stored values must be made the same way to compare equal.
        return System.BitConverter.ToString(dataMD5);
    }
    //获取支付宝商家ID
    public static string GetAliPayPartnerID()
    {
        try
        {
            // Each payment getter runs its own query through the same provider method, so reading
            // all three values costs three lookups. Any failure returns "".
            DataTable dt = PSProvider.GetAliPaySettings();
            string str = dt.Rows[0]["AliPayPartnerID"].ToString();
            dt.Dispose();
            return str;
        }
        catch
        {
            return "";
        }
    }   
    //获取支付宝邮箱
    public static string GetAliPayUserEmail()
    {
        try
        {
            DataTable dt = PSProvider.GetAliPaySettings();
            string str = dt.Rows[0]["AliPayUserEmail"].ToString();
            dt.Dispose();
            return str;
        }
        catch
        {
            return "";
        }
    }
    //获取支付宝Key
    public static string GetAliPaySafeKey()
    {
        try
        {
            DataTable dt = PSProvider.GetAliPaySettings();
            string str = dt.Rows[0]["AliPaySafeKey"].ToString();
            dt.Dispose();
            return str;
        }
        catch
        {
            return "";
        }
    }
    //是否启用支付宝
    public static bool GetIsUseAliPay()
    {
        try
        {
            DataTable dt = PSProvider.GetIsUseAliPay();
            // Reads the first column of the first row as a bool, so any failure to read or parse
            // reports the feature as disabled.
            bool f = bool.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return f;
        }
        catch
        {
            return false;
        }
    }
    //获取宝监一年积分数
    public static string GetOneYearScores()
    {
        try {
            // Each period's settings are paired: the score getter returns the raw text, or "" on
            // failure, while the matching price getter parses with float.Parse in the current
            // culture and returns 0 on failure.
            DataTable dt = PSProvider.GetBaoOneYear();
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        } catch {
            return "";
        }
    }
    //获取宝监一年价格
    public static float GetOneYearPrice()
    {
        try
        {
            DataTable dt = PSProvider.GetBaoOneYearPrice();
            float p = float.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return p;
        }
        catch
        {
            return 0.0f;
        }
    }
    //获取宝监半年积分数
    public static string GetHalfYearScores()
    {
        try
        {
            DataTable dt = PSProvider.GetBaoHalfYear();
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        }
        catch
        {
            return "";
        }
    }
    //获取宝监半年价格
    public static float GetHalfYearPrice()
    {
        try
        {
            DataTable dt = PSProvider.GetBaoHalfYearPrice();
            float p = float.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return p;
        }
        catch
        {
            return 0.0f;
        }
    }
    //获取宝监三个月积分数
    public static string GetThreeMonthScores()
    {
        try
        {
            DataTable dt = PSProvider.GetBaoThreeMonth();
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        }
        catch
        {
            return "";
        }
    }
    //获取宝监三个月价格
    public static float GetThreeMonthPrice()
    {
        try
        {
            DataTable dt = PSProvider.GetBaoThreeMonthPrice();
            float p = float.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return p;
        }
        catch
        {
            return 0.0f;
        }
    }
    //获取宝监一个月积分数
    public static string GetOneMonthScores()
    {
        try
        {
            DataTable dt = PSProvider.GetBaoOneMonth();
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        }
        catch
        {
            return "";
        }
    }
    //获取宝监一个月价格
    public static float GetOneMonthPrice()
    {
        try
        {
            DataTable dt = PSProvider.GetBaoOneMonthPrice();
            float p = float.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return p;
        }
        catch
        {
            return 0.0f;
        }
    }
    //获取用户积分数
    public static int GetUserScores(long uid)
    {
        try
        {
            DataTable dt = UserProvider.GetUserScoreDT(uid);
            // Parses the first cell of the user's score row. An unknown user or a non-integer
            // value gives 0, the same as a real score of zero.
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    //获取个人信息条数设置
    public static int GetPersonInfoCount()
    {
        try
        {
            DataTable dt = PSProvider.GetPersonInfoCounts();
            int pc = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return pc;
        }
        catch
        {
            return 0;
        }
    }
    //获取点数兑换规则
    public static float GetScoreOfOneYuan()
    {
        try
        {
            // Reads the conversion value as a float, and it is 0 when the setting cannot be read.
            DataTable dt = PSProvider.GetScoresOfOneYuang();
            float s = float.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    //获取置顶几天
    public static int GetTopCounts()
    {
        try
        {
            // The day-count and cost getters that follow all parse the first cell as an int. A
            // missing or malformed setting reads as 0 rather than raising an error.
            DataTable dt = PSProvider.GetTopCounts();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    //获取推荐几天
    public static int GetRecomRentCounts()
    {
        try
        {
            DataTable dt = PSProvider.GetRecomRentCounts();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    public static int GetRecomSellCounts()
    {
        try
        {
            DataTable dt = PSProvider.GetRecomSellCounts();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    //获取推荐经纪人几天
    public static int GetRecomAgentCounts()
    {
        try
        {
            DataTable dt = PSProvider.GetRecomAgentCounts();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;                  
        }
    }
    //获取刷新消耗点数
    public static int GetRefleshScore()
    {
        try
        {
            DataTable dt = PSProvider.GetRefleshScores();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    //获取推荐消耗点数
    public static int GetRecomScore()
    {
        try
        {
            DataTable dt = PSProvider.GetRecomScores();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    //获取置顶消耗点数
    public static int GetTopScore()
    {
        try
        {
            DataTable dt = PSProvider.GetTopScores();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }   
    //获取推荐经纪人点数
    public static int GetRecomAgentScore()
    {
        try
        {
            DataTable dt = PSProvider.GetRecomAgentScores();
            int s = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            return s;
        }
        catch
        {
            return 0;
        }
    }
    //获取用户的邮件条数
    public static string GetUserMsgCounts(long uid)
    {
        try
        {
            // Count getters return the first cell as text unchanged, and "" rather than "0" when
            // the query or read fails.
            DataTable dt = MsgProvider.GetCountsOfByUserID(uid);
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        }
        catch
        {
            return "";
        }                       
    }
    //获取用户的委托房源条数
    public static string GetUserWTCounts(long uid)
    {
        try
        {
            DataTable dt = WeiTouProvider.GetCountsOfByUserID(uid);
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        }
        catch
        {
            return "";
        }
    }
    //获取用户的租房点评条数
    public static string GetUserRentCommCounts(long uid)
    {
        try
        {
            DataTable dt = CommentProvider.GetCountsOfUser(uid);
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        }
        catch
        {
            return "";
        }
    }

    public static string GetUserSellCommCounts(long uid)
    {
        try
        {
            DataTable dt = SellCommentProvider.GetCountsOfUser(uid);
            string s = dt.Rows[0][0].ToString();
            dt.Dispose();
            return s;
        }
        catch
        {
            return "";
        }
    }
    public static bool IsBBSClosed()
    {
        try
        {
            DataTable dt = BBSSettingsProvider.GetSetting();
            // Reads the IsClosed column. Any failure reports the forum as open.
            bool l = bool.Parse(dt.Rows[0]["IsClosed"].ToString());
            dt.Dispose();
            return l;
        }
        catch
        {
            return false;
        }
    }
   //返回宽
    public static string ReturnWidth(string size) 
    {
        // Size text is expected as "width,height". For "120,90", ReturnWidth gives "120" and
        // ReturnHight gives "90".
        string[] arry = size.Split(',');
        return arry[0].ToString();
    }
    //返回高
    public static string ReturnHight(string size)
    {
        string[] arry = size.Split(',');
        // Text with no comma has only one piece, so this index throws IndexOutOfRangeException to
        // the caller.
        return arry[1].ToString();
    }
}
