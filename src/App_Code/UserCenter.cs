/*
 * Builds the user-center summary for the user named by the "UserLogin" cookie and redirects to the
 * login page when that cookie is empty. LoadAffiche reads the site notice and then counts the
 * user's sale and rental listings. The first column of the user-type row decides which extra
 * figures are built. When it reads "True", these are the shop link, closed-deal counts, and
 * message and commission totals with unread counts; otherwise they are buy-wanted and rent-wanted
 * counts. LoadCounts fills the comment counts, and all values are HTML fragments in public fields
 * printed by the markup.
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

public class UserCenter : System.Web.UI.Page
{
    public string Affiche;
    public string ShopUrl;
    public string TotalES;
    public string TotalZF;
    public string TotalQG;
    public string TotalQZ;
    public string TotalMsg;
    public string NoReadMsg;
    public string TotalWT;
    public string NoReadWT;
    public string XXCJ;
    public string WTCJ;
    public string SellComCounts;
    public string RentComCounts;
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected AgentCenterLeft AgentCenterLeft1;
    protected Footer Footer1;
    protected HtmlForm form1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                LoadAffiche();
                LoadCounts();
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
    }
    /// <summary>
    /// Sale and rental comment counts come from Common helpers keyed by the user id taken from the
    /// cookie.
    /// </summary>
    private void LoadCounts()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                long uid = Common.GetUserID(Common.GetCookie("UserLogin"));
                SellComCounts = Common.GetUserSellCommCounts(uid);
                RentComCounts = Common.GetUserRentCommCounts(uid);
            }
        }
        catch { }
    }
    private void LoadAffiche()
    {
        try
        {
            // The notice is the "Affiche" column of the first row; if that table is empty the
            // method stops here and no counts are set.
            DataTable dt = SystemProvider.GetAffiche();
            Affiche = dt.Rows[0]["Affiche"].ToString();
            dt.Dispose();
            if (Common.GetCookie("UserLogin") != "")
            {
                long ui = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
                SqlDataReader dr = UserProvider.GetUserType(Common.GetCookie("UserLogin").ToString());
                dr.Read();

                // dr1 and dr3 hold closed-deal counts but are printed only in the "True" branch;
                // all five readers stay open until the end of the block.
                SqlDataReader dr1 = SellProvider.GetCountsOfUserAndIsSelled(ui,true);
                dr1.Read();
                SqlDataReader dr2 = SellProvider.GetCountsOfUser(ui);
                dr2.Read();
                TotalES = " <b>" + dr2[0].ToString() + "</b> 条二手房";
                SqlDataReader dr3 = RentProvider.GetCountsOfUserAndIsHired(ui, true);
                dr3.Read();
                SqlDataReader dr4 = RentProvider.GetCountsOfUser(ui);
                dr4.Read();
                TotalZF = " <b>" + dr4[0].ToString() + "</b> 条出租房";
                // "True" in the first column of the user-type row selects the shop-and-messages
                // view.
                if (dr[0].ToString() == "True")
                {
                    ShopUrl = "<span style=font-weight:normal;><font color=red>";
                    ShopUrl += "我的店铺地址为："; ;
                    ShopUrl+= FormatUrl.ShowAgent(ui)+"</font>";
                    XXCJ = "<img src=images/tj.gif align=absmiddle />&nbsp;";
                    XXCJ += "消息统计<br />";
                    WTCJ = "<img src=images/tj.gif align=absmiddle />&nbsp;";
                    WTCJ += "委托统计<br />";
                    TotalES += "（<font color=red><b> " + dr1[0].ToString() + "</b></font> 条已成交）";
                    TotalZF += "（<font color=red><b> " + dr3[0].ToString() + "</b></font> 条已成交）"; 

                    // Each total is column 0 of row 0 of its table and is followed by the matching
                    // count where IsRead is false, so totals of 12 and 3 print as 12 messages
                    // received with 3 unread.
                    DataTable dt1 = MsgProvider.GetCountsOfByUserID(ui);
                    TotalMsg = "总共收到：<b>" + dt1.Rows[0][0].ToString() + "</b> 条消息";
                    dt1.Dispose();
                    DataTable dt2 = MsgProvider.GetCountsOfByUserIDAndIsRead(ui, false);
                    TotalMsg += "，<font color=red><b>" + dt2.Rows[0][0].ToString() + "</b></font> 条未读";
                    dt2.Dispose();
                    DataTable dt3 = WeiTouProvider.GetCountsOfByUserID(ui);
                    TotalWT = "总共收到：<b>" + dt3.Rows[0][0].ToString() + "</b> 条委托";
                    dt3.Dispose();
                    DataTable dt4 = WeiTouProvider.GetCountsOfByUserIDAndISRead(ui, false);
                    TotalWT += "，<font color=red><b>" + dt4.Rows[0][0].ToString() + "</b></font> 条未读";
                    dt4.Dispose();
                }
                else
                {
                    // Other users see their buy-wanted and rent-wanted counts instead; TotalQZ
                    // starts with a comma so it reads as a continuation of TotalQG.
                    SqlDataReader dr5 = BuyProvider.GetCountsOfUser(ui);
                    dr5.Read();
                    SqlDataReader dr6 = QiuZuProvider.GetCountsOfUser(ui);
                    dr6.Read();
                    TotalQG = "<b>" + dr5[0].ToString() + "</b> 条求购信息";
                    TotalQZ = "，<b>" + dr6[0].ToString() + "</b> 条求租信息";
                    dr5.Close();
                    dr6.Close();
                    dr5.Dispose();
                    dr6.Dispose();
                }
                dr.Close();
                dr2.Close();
                dr1.Close();
                dr3.Close();
                dr4.Close();
                dr.Dispose();
                dr2.Dispose();
                dr1.Dispose();
                dr3.Dispose();
                dr4.Dispose();
            }
        }
        catch
        {
        }
    }
}
