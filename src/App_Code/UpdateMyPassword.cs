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
/// Lets the signed-in user change their password after re-entering the old one.
/// </summary>
public class UpdateMyPassword : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected AgentCenterLeft AgentCenterLeft1;
    protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
    protected System.Web.UI.WebControls.TextBox tbacc;
    protected System.Web.UI.WebControls.TextBox tboldpwd;
    protected System.Web.UI.WebControls.TextBox tbnewpwd1;
    protected System.Web.UI.WebControls.TextBox tbnewpwd2;
    protected System.Web.UI.WebControls.Button btnOK;
    protected Footer Footer1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    public string Tip;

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
        // Any error during load is swallowed and the page renders as is.
        try{ 
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin")!="")
                {
                    // The account box is filled from the cookie. Visitors without the cookie go to
                    // the login page.
                    this.tbacc.Text = Common.GetCookie("UserLogin").ToString();
                }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        } }
        catch{}
    }
        

    private bool Validatepwd(string acc, string pwd)
    {
        try
        {
            DataTable dt = UserProvider.ValidateUser(acc, pwd);
            int i = dt.Rows.Count;
            dt.Dispose();
            return i > 0;
        }
        catch
        {
            return false;
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // An error here leaves Tip unchanged, so no message is shown.
        try
        {
            if (Page.IsValid)
            {
                // The old password must match this account. A lookup error counts as a mismatch.
                if (Validatepwd(tbacc.Text.Trim(), tboldpwd.Text))
                {
                    // More than 5 means at least 6 characters: "abcde" is rejected and "abcdef"
                    // accepted. Passwords are not trimmed.
                    if (tbnewpwd1.Text.Length > 5)
                    {
                        if (UserProvider.UpdatePwd(tbacc.Text, tbnewpwd1.Text))
                        {
                            this.Tip = Common.UpdateMsg(true) + "，下次请记得用新密码";
                        }
                        else
                        {
                            this.Tip = Common.UpdateMsg(false);
                            return;
                        }
                    }
                    else
                    {
                        this.Tip = "新密码长度不得小于6位";
                        return;
                    }
                }
                else
                {
                    this.Tip = "密码输入错误，更新失败";
                    return;
                }
            }
        }
        catch
        {
        }
    }
}
