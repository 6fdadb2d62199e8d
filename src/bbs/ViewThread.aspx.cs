/*
 * Shows one thread chosen by the Tid query value, with its opening post, poster details and
 * replies, and accepts a new reply. On first load it applies the login-required setting, counts a
 * view and fills the public strings the markup renders. It then binds the reply list. Poster
 * details come from several lookups keyed by uid; uid 0 means anonymous, and most helpers return
 * empty text on failure. Posting a reply records the last-reply time and user on the thread,
 * stores the reply as audited or pending per settings, and redirects to a tips page.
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

public partial class BBS_ViewThread : System.Web.UI.Page
{
    /// <summary>
    /// Thread title followed by subclass and class names joined with underscores.
    /// </summary>
    public string PageTitle;
    /// <summary>
    /// Link to the new-post form with this thread's class and subclass passed as c and s.
    /// </summary>
    public string PostUrl;
    public string PostTitle;
    /// <summary>
    /// HTML trail linking the class, then the subclass.
    /// </summary>
    public string Current;
    /// <summary>
    /// HTML for the poster's picture, built by FilterPic.
    /// </summary>
    public string PostUserPic;
    /// <summary>
    /// Poster name: for agents, a profile link plus shop region; otherwise plain text.
    /// </summary>
    public string PostUserName;
    public string PostUserThreadCounts;
    public string PostUserReplyCounts;
    public string PostUserRegDate;
    public string PostDate;
    public string PostContent;
    public string Click;
    public string ReplyCounts;
    /// <summary>
    /// Set to the no-replies text only when the thread has no replies.
    /// </summary>
    public string Blank;
    public string ReplyMsg;
    public string Msg;
    /// <summary>
    /// Rent listing count of the thread's poster, linked to the shop rent page for agents.
    /// </summary>
    public string LouZhuRentCounts;
    public string LouZhuSellCounts;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.IsBBSClosed())
            {
                Response.Redirect(Common.GetSiteUrl() + "/tips.aspx?flag=bbsclosed");
            }
            else
            {
                // LoadMsg runs before LoadContent, so for a locked thread the lock texts overwrite
                // the login-required button text.
                LoadMsg();
                LoadContent();
                LoadReply();
            }
        }
    }

    private void LoadMsg()
    {
        // Index 1 is the IsLoginPost setting, compared as the text "True".
        string[] bbsSets = BBSSet();

        //是否需要登录
        if (bbsSets[1].ToString() == "True")
        {
            // Same check as the new-post form: no UserLogin cookie disables the reply box and
            // button.
            if (Common.GetCookie("UserLogin") == "")
            {
                this.Msg = "本论坛需要登录才能发表，请先 <a href=" + FormatUrl.LoginUrl() + " style=color:blue;>[登录]</a> ";
                this.Msg += "<a href=" + FormatUrl.RegisterUrl() + " style=color:blue;>[注册]</a> ";

                this.TextBox1.Enabled = false;
                this.btnreply.Enabled = false;
                this.btnreply.Text = "请先登录";
            }
        }
    }

    private string[] BBSSet()
    {
        try
        {
            // Reads only IsAuditedPost and IsLoginPost, at indexes 0 and 1; returns null on any
            // failure.
            DataTable dt = BBSSettingsProvider.GetSetting();
            string[] bbsSets = new string[2];
            bbsSets[0] = dt.Rows[0]["IsAuditedPost"].ToString();
            bbsSets[1] = dt.Rows[0]["IsLoginPost"].ToString();
            dt.Dispose();
            return bbsSets;
        }
        catch
        {
            return null;
        }
    }
    
    private void UpdateThreadClick(long tid)
    {
        // Counts a view before the thread row is fetched; failures are ignored so the page still
        // shows.
        try
        {
            BBSProvider.UpdateClicked(tid);
        }
        catch { }
    }

    /// <summary>
    /// 更新最后发表时间和用户
    /// </summary>
    /// <param name="lastdate"></param>
    /// <param name="lastuser"></param>
    private void UpdateLastReply(DateTime lastdate, string lastuser, long bid)
    {
        // Failures are swallowed, so the reply is still stored even when this update fails.
        try
        {
            BBSProvider.UpdateLastReply(lastdate, lastuser,bid);
        }
        catch { }
    }

    private void LoadContent()
    {
        try
        {
            // Without Tid, or on any failure below such as a non-numeric Tid or no matching row,
            // the visitor is sent to the forum home.
            if (Request.QueryString["Tid"] != null)
            {
                long tid = long.Parse(Request.QueryString["Tid"].ToString());
                UpdateThreadClick(tid);
                // All display values below come from the first row of this table.
                DataTable dt = BBSProvider.GetSingleDT(tid);

                //当前贴子在哪个栏目
                int cid = int.Parse(dt.Rows[0]["Cid"].ToString());
                int sid = int.Parse(dt.Rows[0]["Sid"].ToString());

                //当前页面的Tilte
                this.PageTitle = dt.Rows[0]["Title"].ToString();
                // E.g. title "Hello", subclass "Sale" and class "Homes" give "Hello_Sale_Homes".
                this.PageTitle += "_" + GetSNameByID(sid) + "_" + GetCNameByID(cid);

                //点击数
                this.Click = dt.Rows[0]["Clicked"].ToString();
                //回复数
                this.ReplyCounts = dt.Rows[0]["ReplyCounts"].ToString();

                //当前位置
                this.Current = "<a href=" + FormatUrl.BBSClassUrl(cid.ToString())+ ">" + GetCNameByID(cid) + "</a>";
                this.Current += " > ";
                this.Current += "<a href=" + FormatUrl.BBSSubClassUrl(sid.ToString()) + ">" + GetSNameByID(sid) + "</a>";

                //楼主所在类别
                this.PostUrl = "Post.aspx?c=" + cid.ToString() + "&s=" + sid.ToString();

                //楼主的相关信息
                long uid = 0;
                if (dt.Rows[0]["Uid"] != "0")
                {
                    // uid stays 0 unless set here; 0 sends every helper below down its anonymous
                    // branch.
                    uid = long.Parse(dt.Rows[0]["Uid"].ToString());
                }
                // For uid 0 this returns the anonymous label and an empty date; on lookup failure
                // both entries are empty.
                string[] userinfo = GetUserLoginAccAndRegDate(uid, dt.Rows[0]["Uip"].ToString());
                // Agents get a profile link, their shop region and rent and sell counts linked to
                // their shop pages; others get plain text and plain counts.
                if (Common.GetUserType(userinfo[0].ToString()))
                {    //如果UserName是经纪人
                    this.PostUserName = "<a href=" + FormatUrl.ShowAgent(uid) + " target=_blank>" + userinfo[0].ToString() + "</a><br>";
                    this.PostUserName += GetShopRegion(uid) + "经纪人";

                    this.LouZhuRentCounts = "<a href=" + FormatUrl.ShopRentUrl(uid) + " target=_blank>" + GetRentCountsByUid(uid) + "</a>";
                    this.LouZhuSellCounts = "<a href=" + FormatUrl.ShopSellUrl(uid) + " target=_blank>" + GetSellCountsByUid(uid) + "</a>";
                }
                else
                {   //否则UserName是普通用户
                    this.PostUserName = userinfo[0].ToString();
                    this.LouZhuRentCounts = GetRentCountsByUid(uid);
                    this.LouZhuSellCounts = GetSellCountsByUid(uid);
                }

                // Index 1 is the registration date text, empty for anonymous posters.
                this.PostUserRegDate = userinfo[1].ToString();
                // An anonymous poster passes "0", which gives the default picture.
                this.PostUserPic = FilterPic(uid.ToString());
                this.PostUserThreadCounts = GetUserThreadCounts(uid);
                this.PostUserReplyCounts = GetUserReplyCounts(uid);

                // Shortened by Common.myStringWidthDot with width 45 for display; PageTitle keeps
                // the full title.
                this.PostTitle = Common.myStringWidthDot(dt.Rows[0]["Title"].ToString(), 45);
                this.PostDate = dt.Rows[0]["AddDate"].ToString();
                this.PostContent = dt.Rows[0]["Content"].ToString();

                // A thread whose IsLock text is "True" has its reply box and button disabled and
                // relabeled.
                string lockstyle = dt.Rows[0]["IsLock"].ToString();
                if (lockstyle == "True")
                {
                    this.TextBox1.Enabled = false;
                    this.TextBox1.Text = "该贴已被管理员锁住，不能回复";
                    this.btnreply.Enabled = false;
                    this.btnreply.Text = "该贴已锁，不能回复";
                }
                dt.Dispose();
            }
            else
            {
                Response.Redirect(FormatUrl.BBSDefaultUrl());
            }
        }
        catch
        {
            Response.Redirect(FormatUrl.BBSDefaultUrl());
        }
    }

    #region GetParentTitle
    /// <summary>
    /// 根据cid得到栏目名
    /// </summary>
    /// <param name="cid"></param>
    /// <returns></returns>
    private string GetCNameByID(int cid)
    {
        // Returns the class name, or empty text when the row is missing or the lookup fails.
        try
        {
            DataTable dt = BBSClassProvider.GetSingle(cid);
            string title = dt.Rows[0]["CName"].ToString();
            dt.Dispose();
            return title;
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// 根据sid得到栏目名
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    private string GetSNameByID(int sid)
    {
        // Same as GetCNameByID, for the subclass name.
        try
        {
            DataTable dt = BBSSubClassProvider.GetSingle(sid);
            string title = dt.Rows[0]["SName"].ToString();
            dt.Dispose();
            return title;
        }
        catch
        {
            return "";
        }
    }
    #endregion

    #region user

    /// <summary>
    /// 根据uid & uip 得到LoginAcc & 注册日期
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="uip"></param>
    /// <returns></returns>
    private string[] GetUserLoginAccAndRegDate(long uid,string uip)
    {
        // Always returns two entries, login name and registration date: anonymous gives the
        // anonymous label and an empty date, failure gives two empty strings.
        try
        {
            string[] userinfo = new string[2];
            if (uid != 0)
            {
                DataTable dt = UserProvider.GetAccAndRegDateByID(uid);
                userinfo[0] = dt.Rows[0]["LoginAcc"].ToString();
                userinfo[1] = dt.Rows[0]["AddDate"].ToString();
                dt.Dispose();
                return userinfo;
            }
            else
            {
                userinfo[0] = "匿名";
                userinfo[1] = "";
                return userinfo;
            }
        }
        catch
        {
            return new string[] { "", "" };
        }
    }

    /// <summary>
    /// 根据uid&uip得到LoginAcc
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="uip"></param>
    /// <returns></returns>
    public string GetUserLoginAcc(long uid, string uip)
    {
        // Builds the text stored as the thread's last-reply user: the login name for ordinary
        // users, or for agents an HTML block with profile link, region and linked rent and sell
        // counts.
        try
        {
            string strUser = "";
            if (uid != 0)
            {
                DataTable dt = UserProvider.GetAccAndRegDateByID(uid);
                strUser = dt.Rows[0]["LoginAcc"].ToString();
                if (Common.GetUserType(strUser))
                {
                    string zone = GetShopRegion(uid);
                    strUser = "<a href=" + FormatUrl.ShowAgent(uid) + " target=_blank>" + strUser + "</a><br>";
                    strUser += zone + "经纪人<br>";
                    strUser += "出租：<a href=" + FormatUrl.ShopRentUrl(uid) + " target=_blank>" + GetRentCountsByUid(uid) + "</a>";
                    strUser += "<br>出售：<a href=" + FormatUrl.ShopSellUrl(uid) + " target=_blank>" + GetSellCountsByUid(uid) + "</a>";
                }
                dt.Dispose();
                return strUser;
            }
            else
            {
                // Anonymous replies record the anonymous label as last-reply user.
                strUser = "匿名";
                return strUser;
            }
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// 得到出租数按uid
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    private string GetRentCountsByUid(long uid)
    {
        try
        {
            // Uid 0 returns empty text without a query; a reader with no row makes dr[0] throw,
            // also giving empty text.
            if (uid != 0)
            {
                SqlDataReader dr = RentProvider.GetCountsOfUser(uid);
                dr.Read();
                string res = dr[0].ToString();
                dr.Close();
                dr.Dispose();
                return res;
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

    /// <summary>
    /// 得到出售数按uid
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    private string GetSellCountsByUid(long uid)
    {
        try
        {
            if (uid != 0)
            {
                // Same as GetRentCountsByUid, for sale listings.
                SqlDataReader dr = SellProvider.GetCountsOfUser(uid);
                dr.Read();
                string res = dr[0].ToString();
                dr.Close();
                dr.Dispose();
                return res;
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

    /// <summary>
    /// 获得主题数
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public string GetUserThreadCounts (long uid)
    {
        try
        {
            // Thread count of the poster as text, taken from the first cell; empty for anonymous
            // or on failure.
            if (uid != 0)
            {
               DataTable dt = BBSProvider.GetCountsOfUid(uid);
               string str =dt.Rows[0][0].ToString();
               dt.Dispose();
               return str;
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

    /// <summary>
    /// 获得回复数
    /// </summary>
    /// <param name="uid"></param>
    public string GetUserReplyCounts(long uid)
    {
        try
        {
            // Reply count of the poster as text, taken from the first cell; empty for anonymous or
            // on failure.
            if (uid != 0)
            {
                DataTable dt = BBSReplyProvider.GetCountsOfUid(uid);
                string str = dt.Rows[0][0].ToString();
                dt.Dispose();
                return str;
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

    /// <summary>
    /// 过滤图片
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public string FilterPic(string uid)
    {
        // This helper has no try, so a failed lookup throws into LoadContent, whose catch sends
        // the visitor to the forum home.
        if (uid != "0")
        {
            SqlDataReader dr = UserProvider.GetUserTypeByUid(uid);
            dr.Read();
            string res = dr["IsAgent"].ToString();
            dr.Close();
            dr.Dispose();
            // Only IsAgent "True" gets the shop picture linked to the agent page; others, like
            // anonymous posters, get the default image.
            if (res == "True")
            {
                return "<a href=" + FormatUrl.ShowAgent(long.Parse(uid)) + " target=_blank><img src=" + GetUserPic(uid) + " /></a><br>";
            }
            else
            {
                return "<img src=" + Common.GetSiteUrl() + "/images/agentphoto.gif /><br>";
            }
        }
        else
        {
            return "<img src=" + Common.GetSiteUrl() + "/images/agentphoto.gif /><br>";
        }
    }

    /// <summary>
    /// 得到用户区域
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    private string GetShopRegion(long uid)
    {
        try
        {
            // Reads RegionName from the user's shop; users without a shop get empty text.
            SqlDataReader dr = ShopProvider.GetShopByUserID(uid);
            dr.Read();
            string res = dr["RegionName"].ToString();
            dr.Close();
            dr.Dispose();
            return res;
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// 得到用户形象照片
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    private string GetUserPic(string uid)
    {
        try
        {
            // Prefixes the site url to the stored picture path, e.g. "pics/a.jpg" becomes the site
            // url plus "/pics/a.jpg"; on failure the img src is empty.
            DataTable dt = ShopProvider.GetShopPic(long.Parse(uid));
            string picurl = dt.Rows[0]["SPic"].ToString();
            dt.Dispose();
            return Common.GetSiteUrl() + "/" + picurl;
        }
        catch
        {
            return "";
        }
    }
    #endregion

    #region reply
    /// <summary>
    /// 加载回复
    /// </summary>
    private void LoadReply()
    {
        if (Request.QueryString["Tid"] != null)
        {
            // A non-numeric Tid never reaches here, since LoadContent's redirect ends the response
            // first.
            long bid = long.Parse(Request.QueryString["Tid"].ToString());
            DataTable dt = BBSReplyProvider.GetByBidDT(bid);
            // With no replies only the no-replies text is set and the list stays unbound.
            if (dt.Rows.Count == 0)
            {
                this.Blank = "暂无回复";
            }
            else
            {
                this.dlreplylist.DataSource = dt.DefaultView;
                this.dlreplylist.DataBind();
                dt.Dispose();
            }
        }
        else
        {
        }
    }

    protected void btnreply_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Tid"] != null)
        {
            // Settings index 0 is the audit flag and index 1 the login flag.
            string[] bbsSets = BBSSet();
            long bid = long.Parse(Request.QueryString["Tid"].ToString());
            DateTime replyDate = DateTime.Now;
            // The reply is filtered by Common.FilterDanger, then spaces become &nbsp; and newlines
            // <br>, so plain-text layout survives as HTML.
            string content = Common.FilterDanger(this.TextBox1.Text).Replace(" ", "&nbsp;").Replace("\n","<br>");
            long uid = 0;
            // uid stays 0 for visitors without the UserLogin cookie.
            if (Common.GetCookie("UserLogin") != "") uid = Common.GetUserID(Common.GetCookie("UserLogin"));
            string uip = Request.UserHostAddress;
            bool isaudited = false;
            // Stored as audited only when the audit setting reads exactly "False".
            if (bbsSets[0].ToString() == "False") isaudited = true;

            if(bbsSets[1].ToString() == "True")
            {
                if (Common.GetCookie("UserLogin") != "")
                {
                    // The thread's last-reply fields are updated before the reply is inserted, so
                    // they change even if the insert then fails.
                    UpdateLastReply(replyDate, GetUserLoginAcc(uid, uip),bid);
                    this.DoReply(bid, content, replyDate, uid, uip, isaudited);
                }
                else
                {
                    // When login is required, a visitor without the cookie is sent to the login
                    // page and nothing is stored.
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
            else
            {
                // Same steps without the login check; anonymous replies use uid 0.
                UpdateLastReply(replyDate, GetUserLoginAcc(uid, uip), bid);
                this.DoReply(bid, content, replyDate, uid, uip, isaudited);
            }
        }
    }

    private void DoReply(long bid, string content, DateTime adddate, long uid, string uip, bool isaudited)
    {
        if (ReplyPost(bid, content, adddate, uid, uip, isaudited))
        {
            // The tips url carries the thread id and the audit flag as True or False.
            Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=replysucc&bid=" + bid + "&isa=" + isaudited);
        }
        else
        {
            Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=replyfail");
        }
    }

    /// <summary>
    /// 回复贴子
    /// </summary>
    /// <param name="bid"></param>
    /// <param name="content"></param>
    /// <param name="adddate"></param>
    /// <param name="uid"></param>
    /// <param name="uip"></param>
    /// <param name="isaudited"></param>
    /// <returns></returns>
    private bool ReplyPost(long bid ,string content, DateTime adddate, long uid, string uip, bool isaudited)
    {
       // Exceptions from BBSReplyProvider.Add are not caught here and propagate out of the click
       // handler.
       return BBSReplyProvider.Add(bid, content, adddate, uid, uip, isaudited);
    }

    
    #endregion
}
