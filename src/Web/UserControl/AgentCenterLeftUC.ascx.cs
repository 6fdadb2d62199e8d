/*
 * Fills public string fields for the agent-center sidebar, all keyed on the UserLogin cookie. On
 * every request Page_Load runs LoadData for the profile block, then LoadrecomShopLink for the
 * agent-only links, then LoadCounts for per-user totals. LoadData splits on the IsAgent column.
 * Agents get shop, message and commission links plus their shop picture. Other users get buy and
 * rent-request management links with counts. Each loader wraps its database reads in a catch-all,
 * so a failure leaves the remaining fields null instead of breaking the page.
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

public partial class AgentCenterLeft : System.Web.UI.UserControl
{
      /// <summary>
      /// Fields stay null until a loader sets them. Several hold ready-made HTML fragments rather
      /// than plain text.
      /// </summary>
      public string SPic, RealName, Degree, Score, Counts, LastLoginDate, LastLoginIP, PageTitle, Affiche, UpdateMyPwd, QG, FBQG, QZ, FBQZ, RecomShop, LoadEditPhotoUrl, BBSCounts,SellCounts,SellCommCounts,RentCounts,RentCommCounts,OrderCounts;
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadData();
        LoadrecomShopLink();
        LoadCounts();
    }
    /// <summary>
    /// 帖子出租求租
    /// </summary>
    private void LoadCounts()
    {
        try
        {
            // An empty cookie means no logged-in user, so every count field stays null.
            if (Common.GetCookie("UserLogin") != "")
            {

                long userid = Common.GetUserID(Common.GetCookie("UserLogin")); 
                SellCommCounts= Common.GetUserSellCommCounts(userid);
                RentCommCounts = Common.GetUserRentCommCounts(userid);

                // Each count query is read as one row whose first column holds the total. If a
                // query returns no row, reading column 0 throws, the catch ends the method, and
                // the later counts stay null.
                SqlDataReader dr = SellProvider.GetCountsOfUser(userid);
                dr.Read();
                SellCounts=dr[0].ToString();
                dr.Close(); dr.Dispose();

                SqlDataReader dr1 = RentProvider.GetCountsOfUser(userid);
                dr1.Read();
                RentCounts=dr1[0].ToString();
                dr1.Close(); dr1.Dispose();

                DataTable dt = OrderProvider.GetCountsOfUser(userid);
                OrderCounts = dt.Rows[0][0].ToString();
                dt.Dispose();

                DataTable bbsdt = BBSProvider.GetCountsOfUid(userid);
                BBSCounts = bbsdt.Rows[0][0].ToString();
                bbsdt.Dispose();
            
            }
        }
        catch { }
    }
    private void LoadrecomShopLink()
    {
        
        // GetUserType receives the cookie value even when it is empty. A true result sets both the
        // recommend-shop link and the edit-photo link; otherwise only RecomShop is cleared and
        // LoadEditPhotoUrl stays null.
        if (Common.GetUserType(Common.GetCookie("UserLogin")))
        {
            RecomShop = "<a href=Users_RecomMyShop.aspx style=color:red;><u>推荐我的网店到首页</u></a><br>";
            LoadEditPhotoUrl = "<a href=MyAffiche.aspx>修改头像</a>";
        }
        else RecomShop = "";
    }
    private void LoadData()
    {
        try
        {
            //登陆用户
            if (Common.GetCookie("UserLogin") != "")
            {
                string userlogin = Common.GetCookie("UserLogin").ToString();
                long userid = Common.GetUserID(userlogin);

                SqlDataReader dr = UserProvider.GetSingleUser(userid);
                dr.Read();

                RealName = dr["RealName"].ToString();

                PageTitle = RealName + "的管理中心";

                Score = "积分：<font color=red><b>" + dr["AgentScore"].ToString() + "</b></font>";

                Counts = "登录次数：" + dr["LoginCounts"].ToString() + "次";

                LastLoginDate = "上次登录：" + dr["LastLoginDate"].ToString();

                LastLoginIP = "上次登录IP：" + dr["LastLoginIP"].ToString();

                // The comparison with "True" matches how a boolean column value converts to text.
                if (dr["IsAgent"].ToString() == "True")
                {
                    Degree = "类型：" + Common.FilterAgentDegree(dr["AgentScore"].ToString());                    
                    //网店信息
                    SqlDataReader shopdr = ShopProvider.GetShopByUserID(userid);
                    // hasShop guards the SPic read, so an agent with no shop row falls back to the
                    // default agent photo.
                    bool hasShop = shopdr.Read();
                    QG = "<a href=MyAffiche.aspx>网店设置</a>";
                    FBQG = "&nbsp;";

                    QZ = "<a href=MyMsgBox.aspx>我的消息箱</a> (" + Common.GetUserMsgCounts(userid) + ")";
                    FBQZ = "&nbsp;";

                    Affiche = "<a href=MyWT.aspx>委托信息</a> (" + Common.GetUserWTCounts(userid) + ")";

                    SPic = hasShop ? shopdr["SPic"].ToString() : "images/agentphoto.gif";

                    shopdr.Dispose();
                }
                else
                {
                    Degree = "类型：" + Common.FilterDegree(dr["AgentScore"].ToString()); ;

                    // GetUserQGCounts returns an empty string on failure, and the link then shows
                    // empty parentheses; the same holds for GetUserQZCounts below.
                    QG = "<a href=" + FormatUrl.MyAgentCenterBuy() + ">管理求购房源</a> (" + GetUserQGCounts(userid) + ")";
                    FBQG = "<a href=" + FormatUrl.AddBuyUrl() + ">发布求购信息</a>";


                    QZ = "<a href=" + FormatUrl.MyAgentCenterQiuZu() + ">管理求租房源</a> (" + GetUserQZCounts(userid) + ")";
                    FBQZ = "<a href=" + FormatUrl.AddQiuZuUrl() + ">发布求租信息</a>";

                    SPic = "images/agentphoto.gif";
                }

                dr.Close(); dr.Dispose();
            }
            else
            {
                //未登陆，跳转
                Response.Redirect("Tips.aspx?flag=nologin");
            }
        }
        catch { }
    }
    /// <summary>
    /// Returns the first column of the single row from BuyProvider.GetCountsOfUser as text. Any
    /// error, including a missing row, yields an empty string.
    /// </summary>
    private string GetUserQGCounts(long userid)
    {
        try
        {
            SqlDataReader dr = BuyProvider.GetCountsOfUser(userid);
            dr.Read();
            string counts = dr[0].ToString();
            dr.Close(); dr.Dispose();
            return counts;
        }
        catch { return ""; }
    }
    /// <summary>
    /// Same pattern as GetUserQGCounts, using QiuZuProvider's count query.
    /// </summary>
    private string GetUserQZCounts(long userid)
    {
        try
        {
            SqlDataReader dr = QiuZuProvider.GetCountsOfUser(userid);
            dr.Read();
            string counts = dr[0].ToString();
            dr.Close(); dr.Dispose();
            return counts;
        }
        catch { return ""; }
    }

}
