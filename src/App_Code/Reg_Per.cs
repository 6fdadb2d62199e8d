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
/// Registration page for ordinary users. The user is stored with IsAgent false and no shop is
/// created.
/// </summary>
public class Reg_Per : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected System.Web.UI.WebControls.TextBox tbacc;
    protected System.Web.UI.WebControls.TextBox tbpwd1;
    protected System.Web.UI.WebControls.TextBox tbpwd2;
    protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
    protected System.Web.UI.WebControls.TextBox tbrealname;
    protected System.Web.UI.WebControls.TextBox tbtel;
    protected System.Web.UI.WebControls.TextBox tbmobile;
    protected System.Web.UI.WebControls.TextBox tbmail;
    protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    protected System.Web.UI.WebControls.TextBox tbqq;
    protected System.Web.UI.WebControls.TextBox tbmsn;
    protected System.Web.UI.WebControls.Button btnok;
    protected Footer Footer1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    public string QQ;
    public string SiteName;
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get{ return this.Context.ApplicationInstance;}
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the type exposes ValidateUserName to the CheckUser call bound to the account
        // box's onblur.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Reg_Per));
        tbacc.Attributes.Add("onblur","return CheckUser(this.value);");
        // Visitors with a UserLogin cookie are redirected on every request, postbacks included.
        if (Common.GetCookie("UserLogin") != "")
        {
            Response.Redirect("Tips.aspx?flag=lfromreg");
        }
        if (!IsPostBack)
        {
            try
            {
                SiteName = Common.GetSiteName();
                DataTable cemdt = SSProvider.GetQQEmailPhoneManagerDT();
                QQ = cemdt.Rows[0]["SiteQQ"].ToString();
                cemdt.Dispose();

            }
            catch
            {
            }
        }
    }
 

    protected void btnok_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            if (AddNewUser())
            {
                // The cookie signs the new user in right after a successful insert.
                Common.WriteCookie("UserLogin", tbacc.Text.Trim());
                Response.Redirect("Tips.aspx?flag=regsucc");
            }
            else
            {
                Response.Redirect("Tips.aspx?flag=regfail");
            }
        }
    }
    /// <summary>
    /// Sends a registration notice. Any failure is swallowed, so mail never blocks registration.
    /// </summary>
    private void SendMail(string uacc, string uemail)
    {
        try
        {
            DataTable adt = SystemProvider.GetServiceEmailDT();
            int i = adt.Rows[0]["ServiceEmail"].ToString().IndexOf("@");
            string sitename = Common.GetSiteName();
            string siteurl = Common.GetSiteUrl();

            jmail.Message msg = new jmail.Message();
            msg.From = adt.Rows[0]["ServiceEmail"].ToString();
            msg.AddRecipient(uemail);
            msg.MailServerUserName = adt.Rows[0]["ServiceEmail"].ToString().Substring(0, i);
            msg.MailServerPassWord = adt.Rows[0]["EmailPwd"].ToString();
            msg.Subject = "注册成功 ---- " + Common.GetSiteName();
            msg.HTMLBody = uacc + ",您好!<br>您在" + Common.GetSiteName() + "的注册已完成,请牢记您的登录信息.";
            msg.HTMLBody += "<br><br>" + Common.GetSiteName() + ": <a href=" + Common.GetSiteUrl() + ">" + 
                Common.GetSiteUrl() + "</a><br><br>" + System.DateTime.Now.ToShortDateString();
            msg.ContentType = "text/html";
            msg.Charset = "gb2312";
            msg.Send(adt.Rows[0]["EmailSMTP"].ToString(), false);
        }
        catch
        {
        }
    }
    private UserObject GetUserObj()
    {
        try
        {
            UserObject userobj = new UserObject();

            userobj.AddDate = System.DateTime.Now;
            userobj.AgentDegree = false;
            userobj.AgentScore = 0;
            userobj.Email = tbmail.Text.Trim();
            userobj.IsAgent = false;
            userobj.IsAudited = true;
            userobj.LastLoginDate = System.DateTime.Now.ToString();
            userobj.LastLoginIP = Request.UserHostAddress;
            userobj.LoginAcc = tbacc.Text.Trim();
            userobj.LoginCounts = 1;
            userobj.LoginPwd = tbpwd1.Text;
            userobj.Mobile = tbmobile.Text.Trim();
            userobj.Tel = tbtel.Text.Trim();
            userobj.RealName = tbrealname.Text.Trim();
            userobj.QQ = tbqq.Text.Trim();
            userobj.Msn = tbmsn.Text.Trim();
            // Mail goes out before UserProvider.Add is called, so sending does not depend on the
            // insert's result.
            if (tbmail.Text.Trim() != "")
                SendMail(tbacc.Text.Trim(),tbmail.Text.Trim());
            return userobj;
        }
        catch
        {
            return null;
        }
    }

    private bool AddNewUser()
    {
        try
        {
            return UserProvider.Add(GetUserObj());
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Called from client script. It returns 1 when the first cell of the lookup is not empty, and
    /// 0 otherwise.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public int ValidateUserName(string uname)
    {
        DataTable dt = UserProvider.GetIDByNameDT(uname);
        if (dt.Rows[0][0].ToString() != "")
        {
            dt.Dispose();
            return 1;//存在
        }
        else
        {
            dt.Dispose();
            return 0;//不存在
        }
    }
}
