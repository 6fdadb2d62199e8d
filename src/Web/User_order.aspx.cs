/*
 * Takes orders for buying points, either a typed number of points or one of four fixed packages.
 * On the first GET a signed-in user gets the site's QQ and phone contacts and the package radio
 * options. Both buttons build an order number from the user id and the current time and store the
 * order unpaid through `NewOrder`. They then redirect to the order status page. A missing cookie
 * sends the user to login, and a parse or other failure writes an alert script.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Users_Order : System.Web.UI.Page
{
    public string Tel;
    public string QQ;
    public string Tips;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without the cookie nothing loads, and no redirect happens until a button is used.
            if (Common.GetCookie("UserLogin") != "")
            {
                laoddata();
                loadoptions();
            }

        }
    }
    private void laoddata()
    {
        try
        {
            DataTable dt = SSProvider.GetQQEmailPhoneManagerDT();
            // Builds the QQ contact link and icon markup from the first settings row's `SiteQQ`; a
            // missing row throws and leaves `QQ` and `Tel` empty.
            QQ = "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + dt.Rows[0]["SiteQQ"].ToString() + "&Site=&Menu=yes'  target=_blank><img border=0 SRC=http://wpa.qq.com/pa?p=1:" + dt.Rows[0]["SiteQQ"].ToString() + ":10 ></a>";
            Tel = dt.Rows[0]["SitePhone"].ToString();
            dt.Dispose();
        }
        catch
        {}
    }
    protected void btnbuyscore_Click(object sender, EventArgs e)
    {
        try
        {

            if (Common.GetCookie("UserLogin") != "")
            {
                float oneyuan = Common.GetScoreOfOneYuan();
                // Non-numeric input makes `int.Parse` throw, which ends in the alert script in the
                // catch.
                int score = int.Parse(tbscore.Text);
                // The price is the per-yuan setting times the points typed; a setting of 0.5 with
                // 200 points gives 100.
                float totalprice = oneyuan * score;

                long uid = Common.GetUserID(Common.GetCookie("UserLogin"));
                DateTime d2 = DateTime.Now;
                // Format `hh` is the 12-hour clock, so the 14-digit string does not tell morning
                // from afternoon; the stored order number is the user id followed by these digits.
                string orderid = d2.ToString("yyyyMMddhhmmss");
                DateTime addate = DateTime.Now;
                string orderintro = "购买积分：" + tbscore.Text;
                bool ispayed = false;
                int scores = int.Parse(tbscore.Text);

                if(NewOrder(uid,addate,totalprice,orderintro,ispayed,uid.ToString()+orderid,scores))
                {
                    // The status page gets `oid` as the time digits only, without the user-id
                    // prefix stored with the order.
                    Response.Redirect("Users_Order_Status.aspx?a=su&oid="+orderid+"&date="+addate.ToString()+"&score="+tbscore.Text.Trim()+"&i="+Server.UrlEncode(orderintro));
                }
                else
                {
                    this.Tips = "系统错误，无法生成订单，积分购买失败，请联系管理员<br>";
                    return; 
                }
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
        catch
        {
            Response.Write("<script>alert('请输入大于１的数字')</script>");

        }
    }
    private bool NewOrder(Int64 uid,DateTime addate,float totalprice,string orderintro,bool ispayed,string ordernumber,int scores)
    {
        return OrderProvider.AddOrdre(uid, addate, totalprice, orderintro, ispayed, ordernumber, scores);
    }

    private void loadoptions()
    {
        try
        {
            // Each option text shows a package price and its bonus points; the values 1 to 4 are
            // what `btnbaoyue_Click` reads.
            string choose1 = "套餐 A ( " + Common.GetOneMonthPrice() + "元 赠送 "+Common.GetOneMonthScores()+" 个积分 )";
            string choose2 = "套餐 B ( " + Common.GetThreeMonthPrice() + "元 赠送 "+Common.GetThreeMonthScores()+" 个积分 )";
            string choose3 = "套餐 C ( " + Common.GetHalfYearPrice() + "元 赠送 "+Common.GetHalfYearScores()+" 个积分 )";
            string choose4 = "套餐 D ( " + Common.GetOneYearPrice() + "元 赠送 "+Common.GetOneYearScores()+" 个积分 )";
            this.RadioButtonList1.Items.Add(new ListItem(choose1, "1"));
            this.RadioButtonList1.Items.Add(new ListItem(choose2, "2"));
            this.RadioButtonList1.Items.Add(new ListItem(choose3, "3"));
            this.RadioButtonList1.Items.Add(new ListItem(choose4, "4"));
        }
        catch
        {}
       


    }

    protected void btnbaoyue_Click(object sender, EventArgs e)
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                // The one-month package is the default. Selected values 2, 3 and 4 switch `f` to
                // 3, 6 and 12 with that package's price and points.
                string f = "1"; float totalprice = Common.GetOneMonthPrice(); string scores = Common.GetOneMonthScores();
                if (RadioButtonList1.SelectedValue == "2") { f = "3"; totalprice = Common.GetThreeMonthPrice(); scores = Common.GetThreeMonthScores(); }
                if (RadioButtonList1.SelectedValue == "3") { f = "6"; totalprice = Common.GetHalfYearPrice(); scores = Common.GetHalfYearScores(); }
                if (RadioButtonList1.SelectedValue == "4") { f = "12"; totalprice = Common.GetOneYearPrice(); scores = Common.GetOneYearScores(); }
                long uid = Common.GetUserID(Common.GetCookie("UserLogin"));
                DateTime addate = DateTime.Now;
                string orderid = addate.ToString("yyyyMMddhhmmss");
                // With no option chosen, `SelectedItem` is null, so reading its text throws and
                // the catch writes the alert.
                string orderintro = "购买套餐：" + RadioButtonList1.SelectedItem.Text;
                // The package's points come back as a string and are parsed here; text that is not
                // a number goes to the catch.
                if (NewOrder(uid, addate, totalprice, orderintro, false, uid.ToString() + orderid, int.Parse(scores)))
                {
                    Response.Redirect("Users_Order_Status.aspx?a=su&oid=" + orderid + "&date=" + addate.ToString() + "&score=" + scores + "&f=" + f + "&i=" + Server.UrlEncode(orderintro));
                }
                else
                {
                    this.Tips = "系统错误，无法生成订单，积分购买失败，请联系管理员<br>";
                    return;
                }
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
        catch
        {
            Response.Write("<script>alert('请输入大于１的数字')</script>");

        }
    }
}
