using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;



/// <summary>
/// Shows an order built from query string values. When the feature is enabled, it posts the order
/// to the Alipay gateway.
/// </summary>
public class Users_Order_Status : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected AgentCenterLeft AgentCenterLeft1;
    protected System.Web.UI.WebControls.Button Button1;
    protected Footer Footer1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    public string OrderNo;
    public string TotalPrice;
    public string OrderIntro;
    public string OrderDate;
    public string OrderNum;
    public string Tel;
    public string QQ;
    public string Tips;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Without the UserLogin cookie nothing is loaded, and all the public strings stay
            // null.
            if (Common.GetCookie("UserLogin") != "")
            {
                laoddata();
                loadorder();
            }   
        }
    }
    /// <summary>
    /// Returns the user ID as text. It returns "" when there is no cookie or the lookup fails.
    /// </summary>
    private string GetUserID()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                long ID = Common.GetUserID(Common.GetCookie("UserLogin"));
                return ID.ToString();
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
    private void loadorder()
    {
        try
        {
            if (GetUserID() != "")
            {
                // a=su, oid, date, score and i must all be present. Otherwise a notice is shown
                // and the pay button is hidden.
                if (Request.QueryString["a"]!=null 
                    &&  Request.QueryString["oid"]!=null
                    && Request.QueryString["a"].ToString() == "su" 
                    && Request.QueryString["date"] != null 
                    && Request.QueryString["score"] != null 
                    && Request.QueryString["i"] != null)
                {
                    string returndate = Request.QueryString["date"].ToString();
                    //本次应付
                    float returnprice = int.Parse( Request.QueryString["score"].ToString()) * Common.GetScoreOfOneYuan();
                    string intro =  Server.UrlDecode(Request.QueryString["i"].ToString());
                    // f of 1, 3, 6 or 12 replaces the score-based price with a fixed period price.
                    // Any other f keeps the score price.
                    if (Request.QueryString["f"] != null)
                    {
                        string t = Request.QueryString["f"].ToString();
                        if (t == "1")
                        {
                            returnprice = Common.GetOneMonthPrice();
                        }
                        if (t == "3")
                        {
                            returnprice = Common.GetThreeMonthPrice();
                        }
                        if (t == "6")
                        {
                            returnprice = Common.GetHalfYearPrice();
                        }
                        if (t == "12")
                        {
                            returnprice = Common.GetOneYearPrice();
                        }
                    }
                    // The order number is the user ID followed by oid, so ID 15 and oid 302 give
                    // 15302.
                    OrderNo = "您的订单号为：<font color=red>" + GetUserID() + Request.QueryString["oid"].ToString() + "</font>";
                    OrderDate=returndate;
                    TotalPrice = returnprice.ToString();
                    OrderIntro =intro;
                    OrderNum = GetUserID() + Request.QueryString["oid"].ToString();
                    //判断是否开启支付宝功能
                    if (Common.GetIsUseAliPay())
                        Button1.Visible = true;
                    else
                        Button1.Visible = false;
                }
                else
                {
                    OrderNo ="请从正常的页面进入，谢谢";
                    Button1.Visible = false;
                    return;
                }
            }
        }
        catch
        {
            OrderNo ="系统错误，请与管理员联系";
        }
    }
    /// <summary>
    /// Recomputes the price and order number from the query string the same way loadorder does.
    /// Both must stay in step so the amount sent matches the amount shown.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["a"] != null
                      && Request.QueryString["oid"] != null
            && Request.QueryString["a"].ToString() == "su"
            && Request.QueryString["date"] != null
            && Request.QueryString["score"] != null
            && Request.QueryString["i"] != null)
        {
            float returnprice = int.Parse(Request.QueryString["score"].ToString()) * Common.GetScoreOfOneYuan();
            string orderid = GetUserID() + Request.QueryString["oid"].ToString();
            if (Request.QueryString["f"] != null)
            {
                string t = Request.QueryString["f"].ToString();
                if (t == "1")
                {
                    returnprice = Common.GetOneMonthPrice();
                }
                if (t == "3")
                {
                    returnprice = Common.GetThreeMonthPrice();
                }
                if (t == "6")
                {
                    returnprice = Common.GetHalfYearPrice();
                }
                if (t == "12")
                {
                    returnprice = Common.GetOneYearPrice();
                }
            }
            string gateway = "https://www.alipay.com/cooperate/gateway.do?"; //支付接口
            string service = "create_direct_pay_by_user";	//调用的接口名，无需修改
            string sign_type = "MD5";   //签名方式 不需修改
            string subject = Server.UrlDecode(Request.QueryString["i"].ToString());  //商品名称，必填
            string body = Server.UrlDecode(Request.QueryString["i"].ToString()) + "，总价：" + returnprice.ToString(); //商品描述
            string payment_type = "1";
            string total_fee = returnprice.ToString();//商品金额
            string show_url = Common.GetSiteUrl();
            string return_url = Common.GetSiteUrl() + "/Alipay_Return.aspx";//付完款后跳转的页面 要用 http://格式的完整路径，不能加?id=123这类自定义参数
            string notify_url = Common.GetSiteUrl() + "/Alipay_Notify.aspx"; //通知URL
            string out_trade_no = orderid; //订单号
            // Partner ID, seller email and key are read from the first row of the Alipay settings.
            DataTable dt = PSProvider.GetAliPaySettings();
            string partner = dt.Rows[0]["AliPayPartnerID"].ToString();
            string seller_email = dt.Rows[0]["AliPayUserEmail"].ToString();
            string key = dt.Rows[0]["AliPaySafeKey"].ToString();

            GoAlipay(gateway, service, partner, sign_type, subject, body, payment_type,
                total_fee, show_url, seller_email, key, return_url, notify_url, out_trade_no);
            dt.Dispose();
        }
    }

    /// <summary>
    /// Writes a hidden form that submits itself to the gateway, using Response.Write rather than
    /// the page's controls.
    /// </summary>
    private void GoAlipay(string gateway,string service,string partner,string sign_type,string subject,string body,string payment_type,
        string total_fee,string show_url,string seller_email,string key,string return_url,string notify_url,string out_trade_no)
    {
        Gateway.AliPay alipay = new Gateway.AliPay();
        // The value returned by CreatUrl is posted as the sign field.
        string Sandsubmit_url = alipay.CreatUrl(gateway,service,partner,sign_type,out_trade_no,subject,body,payment_type,
        total_fee,show_url,seller_email,key,return_url,notify_url);

        // The action is fixed here and is not taken from the gateway parameter.
        Response.Write("<form name='alipaysubmit' method='post' action='https://www.alipay.com/cooperate/gateway.do?'>");
        Response.Write("<input type='hidden' name='body' value=" + body + ">");
        Response.Write("<input type='hidden' name='notify_url' value=" + notify_url + ">");
        Response.Write("<input type='hidden' name='out_trade_no' value=" + out_trade_no + ">");
        Response.Write("<input type='hidden' name='partner' value=" + partner + ">");
        Response.Write("<input type='hidden' name='payment_type' value=" + payment_type + ">");
        Response.Write("<input type='hidden' name='return_url' value=" + return_url + ">");
        Response.Write("<input type='hidden' name='seller_email' value=" + seller_email + ">");
        Response.Write("<input type='hidden' name='service' value=" + service + ">");
        Response.Write("<input type='hidden' name='show_url' value=" + show_url + ">");
        Response.Write("<input type='hidden' name='subject' value=" + subject + ">");
        Response.Write("<input type='hidden' name='total_fee' value=" + total_fee + ">");
        Response.Write("<input type='hidden' name='sign' value=" + Sandsubmit_url + ">");
        Response.Write("<input type='hidden' name='sign_type' value=" + sign_type + ">");
        Response.Write("</form>");
        // The script submits the form as soon as the browser reaches it.
        Response.Write("<script>");
        Response.Write("document.alipaysubmit.submit()");
        Response.Write("</script>");
    }

    /// <summary>
    /// An error leaves QQ and Tel null. Only the first row is read.
    /// </summary>
    private void laoddata()
    {
        try
        {
            SqlDataReader dr = SSProvider.GetQQEmailPhoneManager();
            dr.Read();
            // QQ holds HTML for the QQ contact link and image, built from SiteQQ.
            QQ = "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + dr["SiteQQ"].ToString() + 
              "&Site=&Menu=yes'  target=_blank><img border=0 SRC=http://wpa.qq.com/pa?p=1:" + 
              dr["SiteQQ"].ToString() + ":10 ></a>";

            Tel = dr["SitePhone"].ToString();
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

}
