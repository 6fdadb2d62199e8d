/*
 * Lets a logged-in user pay score points for a recommended placement of their shop. On first load,
 * a placement that is still active shows its end date and disables submit. Otherwise the page
 * checks whether placement slots are full and whether the user's score is enough, then shows
 * contact details and the cost for the selected number of days. Changing the days recomputes the
 * cost. Submitting deducts the cost and sets the shop's placement end date. Messages go into the
 * public Tips field.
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

public partial class Users_RecomMyShop :System .Web.UI.Page
{

    public string Tel;
    public string QQ;
    public string Tips;

    protected void Page_Load(object sender, EventArgs e)
    {
     
        if (!IsPostBack)
        {
            // Without the login cookie no check runs, and submit keeps its default state.
            if (Common.GetCookie("UserLogin") != "")
            {
                string recomenddate = IsRecomed();
               
                if (recomenddate != "")
                {
                    Tips = "您已推荐过了，<b>" + recomenddate + "</b> 到期";
                    btnsubmit.Enabled = false;
                }
                else
                {
                    checkrecomcount();
                    checkuserscore();
                    laoddata();
                }

            }
           
        }

    }



    private string IsRecomed()
    {
        try
        {
           long shopid=GetShopID(Common .GetUserID (Common.GetCookie ("UserLogin")));


           DataTable dt = ShopProvider.GetIsRecomByShopID(shopid);

           string isrecom = dt.Rows[0]["IsRecom"].ToString();
           string recomenddate = dt.Rows[0]["IsRecomEndDate"].ToString();

           dt.Dispose();
          
           // Only an active placement counts: IsRecom must read "True" and the end date must be
           // later than now. Any lookup or parse failure is treated as no placement.
           if (isrecom == "True" && DateTime.Parse(recomenddate) > DateTime.Now)
           {
               return recomenddate;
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


    private void checkrecomcount()
    {
        try
        {

            DataTable dt = ShopProvider.GetCountsOfRecomShop();
            int num = int.Parse(dt.Rows[0][0].ToString());

            // When the number of recommended shops reaches the configured limit, both submit and
            // the day picker are disabled.
            if (num >= Common.GetRecomAgentCounts())
            {
                btnsubmit.Enabled = false;
                dllday.Enabled = false;
                Tips = "当前推荐位置已满!";
            }
            dt.Dispose();
        
        }
        catch
        { }

    }
    private void checkuserscore()
    {
        try
        {

            SqlDataReader dr = UserProvider.GetUserScore(Common.GetUserID(Common.GetCookie("UserLogin")));
            dr.Read();
            string score = dr[0].ToString();
            // A score of "0" and a score below the per-day price both disable submit. When both
            // apply, the second message replaces the first.
            if (score == "0")
            {
                Tips = "您的积分为 <b>0</b> ，请充值后再进行操作";
                btnsubmit.Enabled = false;
            }
            if (int.Parse (score) < Common.GetRecomAgentScore())
            {
                Tips = "您的积分不足 ，请充值后再进行操作";
                btnsubmit.Enabled = false;
            }
            dr.Close();
        }
        catch
        { }

    }

    private void laoddata()
    {
        try
        {
            SqlDataReader dr;
            dr = SSProvider.GetQQEmailPhoneManager();
            dr.Read();
            QQ = "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + dr["SiteQQ"].ToString() + "&Site=&Menu=yes'  target=_blank><img border=0 SRC=http://wpa.qq.com/pa?p=1:" + dr["SiteQQ"].ToString() +":10 ></a>";
            Tel = dr["SitePhone"].ToString();
            dr.Close();
            dr.Dispose();

            // Cost is the per-day price times the selected days, so 10 per day for 7 days gives
            // 70.
            int plus = Common.GetRecomAgentScore() * int.Parse(dllday.SelectedValue);
            lblscore.Text = plus.ToString();
        }
        catch
        { }

    }

    protected void dllday_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int day = int.Parse(dllday.SelectedValue);
            int plus = day * Common.GetRecomAgentScore();
            lblscore.Text = plus.ToString();
        }
        catch
        { }
    }


    private long GetShopID(long uid)
    {
        try
        {
            SqlDataReader dr = ShopProvider.GetShopIDByUserID(uid);
            dr.Read();
            long sid = long.Parse (dr[0].ToString());
            dr.Close();
            dr.Dispose();
            return sid;
        }
        catch
        {
            // 0 signals failure, and btnsubmit_Click reports it as a system error.
            return 0;
        }
    }

    protected void btnsubmit_Click(object sender, EventArgs e)
    {

        long uid=Common .GetUserID (Common.GetCookie("UserLogin"));
        int plus = Common.GetRecomAgentScore() * int.Parse(dllday.SelectedValue);
        // The score left after paying. For example, 100 points minus a cost of 70 leaves 30; a
        // negative value means the score is too low.
        int scores = Common.GetUserScores(uid) - plus;

        long shopid = GetShopID(uid);

        if (shopid != 0)
        {
            if (scores >= 0)
            {
                DateTime dt = DateTime.Now;
                // The end date is now plus the selected days, passed on as a string formatted by
                // DateTime.ToString in the current culture.
                dt = dt.AddDays(int.Parse(dllday.SelectedValue));
                string date = dt.ToString();

                bool isnews = true;

               

                // The score is written first. The success tip appears only if both updates return
                // true; if either returns false, no message is set.
                if (UserProvider.UpdateUserScore(uid, scores))
                {
                    if (ShopProvider.UpdateRecom(shopid, isnews, date))
                    {
                        Tips = "推荐成功,３秒钟后自动返回";
                        btnsubmit.Enabled = false;
                        Common.RedirectPage(FormatUrl.MyUCenter(), 3);
                    }
                }
            }
            else
            {
                Tips = "积分不足，推荐失败，请充值后再操作";
            }
        }
        else
        {
            Tips = "系统错误，推荐失败，请联系管理员";

        }


    }
}
