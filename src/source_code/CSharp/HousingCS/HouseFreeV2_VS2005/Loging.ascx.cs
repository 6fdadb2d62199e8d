/*
 * Signs a user in from the name and password boxes. DoLogin checks for matching rows from
 * UserProvider.ValidateUser. On a match the login count is raised, and the name is then stored in
 * a cookie, the session and a persistent forms-authentication ticket before the redirect to the
 * success tips page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Loging : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void btnlogin_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // The account name is trimmed, but the password is passed exactly as typed.
            if (DoLogin(this.tbname.Text.Trim(), this.tbpwd.Text))
            {
                // If the count update fails, nobody is signed in and no redirect happens.
                if (UserProvider.UpdateLoginCounts(this.tbname.Text.Trim()))
                {
                    Common.WriteCookie("UserLogin", this.tbname.Text.Trim());
                    Session["UserLogin"] = this.tbname.Text.Trim();
                    FormsAuthentication.SetAuthCookie(this.tbname.Text.Trim(), true);
                    Response.Redirect("Tips.aspx?flag=ls");
                }
            }
            else
            {
                // The failure tips page receives the current raw URL as from.
                Response.Redirect("Tips.aspx?flag=lerror&from=" + Request.RawUrl);
            }

        }
        catch 
        {
        }
    }

    //登录判断
    private bool DoLogin(string acc, string pwd)
    {
        try
        {
            // Any matching row counts as success, and any error is treated as a failed login.
            DataTable dt = UserProvider.ValidateUser(acc, pwd);
            int count = dt.Rows.Count;
            dt.Dispose();
            if (count > 0)
                return true;
            else
                return false;
        }
        catch
        {
            return false;
        }

    }
}
