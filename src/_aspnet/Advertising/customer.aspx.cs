/*
 * Lets a logged-in user buy the ad position named by the query values p and po. Page_Load sends
 * anyone without the UserLogin cookie to the login page. Otherwise, on the first request it sets
 * the contact fields and the button caption, and loads the position's picture, price, intro and
 * size into public fields for the markup. It also disables submitting when CheckUserScore finds
 * the user's score below the price. btnok_Click saves an optional uploaded picture under ~/ad/,
 * adds the ad through ADProvider and reports the outcome in Tips. The price, the details and the
 * position id each come from a separate call of the same lookup by p and po.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Advertising_customer : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected CompanyHeader CompanyHeader1;
    protected FileUpload FileUpload1;
    protected TextBox tburl;
    protected TextBox tbadtext;
    protected DropDownList dldate;
    protected TextBox tbuname;
    protected TextBox tbuphone;
    protected Button btnok;
    protected CompanyFooter CompanyFooter1;
    protected HtmlForm form1;

    #region   页面类默认属性和方法
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion
    /// <summary>
    /// loadpostion fills PageOn through ADSize for the markup on the first request. On postbacks,
    /// and when the lookup fails, they stay null.
    /// </summary>
    public string PageOn;
    public string Position;
    public string SamplePicUrl;
    public string ADPrice;
    public string ADIntro;
    public string ADSize;
    public string QQ;
    public string Tel;
    public string Tips;

    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty UserLogin cookie value counts as not logged in.
        if (Common.GetCookie("UserLogin") == "")
        {
            Response.Redirect(FormatUrl.LoginUrl() + "?from=Advertising");
        }
        else
        {
            if (!IsPostBack)
            {
                Loadphone();
                loadpostion();
                // CheckUserScore returns false when p or po is missing, when the price does not
                // parse, or on any exception. Any of these disables both the submit button and the
                // upload control, and Tips shows a recharge link.
                if (CheckUserScore())
                {

                }
                else
                {
                    Tips = "您的积分不足,请充值后再购买广告位,<a href="
                    + Common.GetSiteUrl()
                    + "/users_order.aspx>马上充值</a>";
                    btnok.Enabled = false;
                    FileUpload1.Enabled = false;
                }
            }
            else
            {
            }
        }
    }
    /// <summary>
    /// 获取广告费用(积分)
    /// </summary>
    /// <param name="page"></param>
    /// <param name="position"></param>
    /// <returns></returns>
    private string GetADPrice(string page, string position)
    {
        try
        {
            // Returns the ADPrice text of the first matching row. It returns an empty string when
            // no row matches or the lookup throws.
            DataTable dtp = AdPositionProvider.GetByPageOnAndPostionWithStatus(page, position);
            string str = dtp.Rows[0]["ADPrice"].ToString();
            dtp.Dispose();
            return str;
        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// 检测下面的广告费用是否够用)
    /// </summary>
    /// <returns></returns>
    private bool CheckUserScore()
    {
        try
        {
            if (Request.QueryString["p"] != null && Request.QueryString["po"] != null)
            {
                string page = Request.QueryString["p"].ToString();
                string position = Request.QueryString["po"].ToString();
                string score = GetADPrice(page,position);
                int uscore = Common.GetUserScores(Common.GetUserID(Common.GetCookie("UserLogin")));
                // int.Parse throws on the empty string GetADPrice returns for a failed lookup, and
                // the catch turns that into false. Example: a price of 300 with a score of 250
                // gives false, while a score of 300 gives true, because an equal score is enough.
                if (uscore < int.Parse(score))
                    return false;
                return true;
            }
            else
                return false;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// 载入Qq和固定电话和按钮文字
    /// </summary>
    void Loadphone()
    {
        try
        {

            DataTable dt = SSProvider.GetQQEmailPhoneManagerDT();
            QQ = "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + dt.Rows[0]["SiteQQ"].ToString() + "&Site=&Menu=yes'"
                + "  target=_blank><img border=0 SRC=http://wpa.qq.com/pa?p=1:" + dt.Rows[0]["SiteQQ"].ToString() + ":10 ></a>";
            Tel = dt.Rows[0]["SitePhone"].ToString();
            dt.Dispose();
            // Only the button caption depends on whether online payment is enabled; the click
            // handler is the same either way.
            if (Common.GetIsUseAliPay())
            {
                btnok.Text = "提交并在线支付广告费";
            }
            else
            {
                btnok.Text = "提交,然后与我们联系";
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// 载入文字,图片，样图等信息
    /// </summary>
    private void loadpostion()
    {
        try
        {
            if (Request.QueryString["p"] != null && Request.QueryString["po"] != null)
            {
                string page = Request.QueryString["p"].ToString();
                string position = Request.QueryString["po"].ToString();
                PageOn = page;
                Position = position;
                DataTable dtp = AdPositionProvider.GetByPageOnAndPostionWithStatus(page, position);
                SamplePicUrl = dtp.Rows[0]["SamplePicUrl"].ToString();
                ADPrice = dtp.Rows[0]["ADPrice"].ToString();
                ADIntro = dtp.Rows[0]["PositionIntro"].ToString();
                string size = dtp.Rows[0]["ADSize"].ToString();
                // ADSize holds the width and height separated by a comma, so 468,60 becomes
                // 468×60. A value without a comma makes asize[1] throw. The catch absorbs it, and
                // the fields set before that point keep their values.
                string[] asize = size.Split(',');
                ADSize = asize[0].ToString() + "×" + asize[1].ToString();
                dtp.Dispose();
            }
            else
            {
                // Without both query values there is no position to show, so the user is sent to
                // default.aspx.
                Response.Redirect("default.aspx");
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// 计算月份
    /// </summary>
    /// <returns></returns>
    private int GetMonth()
    {
        // Maps the dropdown's displayed text to a number of months; for example 半年 gives 6 and 两年
        // gives 24. Any other text falls back to 1.
        if (dldate.SelectedItem.Text.Trim() == "一个月")
            return 1;
        else if (dldate.SelectedItem.Text.Trim() == "两个月")
            return 2;
        else if (dldate.SelectedItem.Text.Trim() == "三个月")
            return 3;
        else if (dldate.SelectedItem.Text.Trim() == "四个月")
            return 4;
        else if (dldate.SelectedItem.Text.Trim() == "五个月")
            return 5;
        else if (dldate.SelectedItem.Text.Trim() == "半年")
            return 6;
        else if (dldate.SelectedItem.Text.Trim() == "一年")
            return 12;
        else if (dldate.SelectedItem.Text.Trim() == "两年")
            return 24;
        else if (dldate.SelectedItem.Text.Trim() == "三年")
            return 36;
        else
            return 1;
    }
    //购买广告位
    protected void btnok_Click(object sender, EventArgs e)
    {
        try
        {
            string picurl = "";
            // The timestamp string is both the ad number and the saved file's base name, so an
            // upload is stored as ~/ad/ plus the ad number plus the extension.
            string adnumber = DateTime.Now.ToString("yyyyMMddhhmmss");
            if (FileUpload1.HasFile)
            {
                string fileext = System.IO.Path.GetExtension(FileUpload1.FileName);
                // The extension check ignores case, so .JPG passes. Any other extension sets Tips
                // and stops the purchase before anything is saved or added.
                if (fileext.ToLower() != ".jpg" && fileext.ToLower() != ".gif" && fileext.ToLower() != ".png")
                {
                    Tips = "只能上传jpg.gif.png文件";
                    return;
                }
                FileUpload1.SaveAs(Server.MapPath("~/ad/") + adnumber + fileext);
                picurl = Common.GetSiteUrl() + "/ad/" + adnumber + fileext;
            }
            // Angle brackets are removed from the ad text before it is passed to ADProvider.Add.
            string text = tbadtext.Text.Trim().Replace("<", "").Replace(">", "");
            // The ad runs from now until GetMonth months later. GetPID gives 0 when the position
            // lookup fails, and that 0 is passed as the position id. The remaining arguments after
            // the link and the text are fixed values.
            if (!ADProvider.Add(tbuname.Text.Trim(), tbuphone.Text.Trim(), DateTime.Now, DateTime.Now.AddMonths(GetMonth()), picurl, tburl.Text.Trim(), text, 0,
                GetPID(Request.QueryString["p"].ToString(), Request.QueryString["po"].ToString()), false, adnumber, (int)Common.GetUserID(Common.GetCookie("UserLogin"))))
            {
                Tips = Common.AddMsg(false);
                return;
            }
            Tips = "您的的广告位已购买成功";
        }
        catch
        {
        }
    }
    private int GetPID(string page, string position)
    {
        try
        {
            DataTable dtp = AdPositionProvider.GetByPageOnAndPostionWithStatus(page, position);
            // Returns the ADPID of the first matching row, or 0 on any failure.
            int pid = int.Parse(dtp.Rows[0]["ADPID"].ToString());
            dtp.Dispose();
            return pid;
        }
        catch
        {
            return 0;
        }
    }
}
