/*
 * Checks an account and password through UserProvider.ValidateUser. On a match it records the
 * login three ways: the UserLogin cookie, the session, and a forms-authentication cookie. Success
 * returns the user to the from address if it is local, otherwise to a tips page. A failed check
 * redirects with the current raw URL passed as from.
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

public partial class UserLogin : System.Web.UI.Page {
    public string SiteUrl;
    public string SiteLogo;
    public string SiteName;

    protected void Page_Load(object sender, EventArgs e) {
        Common.EnterSubmit(this.tbpwd, null, this.btnlogin);
        // The check runs on every request, postbacks included, so a visitor who already has the
        // cookie cannot reach the login handler.
        if(Common.GetCookie("UserLogin") != "") {
            Response.Redirect("Tips.aspx?flag=haslogin");
        }
    }
    protected void btnlogin_Click(object sender, ImageClickEventArgs e) {
        try {
            if(DoLogin(this.tbacc.Text.Trim(), this.tbpwd.Text)) {
                // The login-count update must succeed before anything is written. If it returns
                // false, the handler ends with no cookie, no session value and no redirect.
                if(UserProvider.UpdateLoginCounts(this.tbacc.Text.Trim())) {
                    Common.WriteCookie("UserLogin", this.tbacc.Text.Trim());
                    Session["UserLogin"] = this.tbacc.Text.Trim();
                    System.Web.Security.FormsAuthentication.SetAuthCookie(this.tbacc.Text.Trim(), true);
                    // The from value is followed only when Common.IsLocalUrl accepts it; otherwise
                    // the fixed tips page is used.
                    if(Request.QueryString["from"] != null && Common.IsLocalUrl(Request.QueryString["from"])) {
                        Response.Redirect(Request.QueryString["from"].ToString());
                    }else {
                        Response.Redirect("Tips.aspx?flag=ls");
                    }
                }
            } else {
                // Passing RawUrl as from lets the tips page lead back to this same login address,
                // query included.
                Response.Redirect("Tips.aspx?flag=lerror&from=" + Request.RawUrl);
            }
        } catch {

        }
    }

    private bool DoLogin(string acc, string pwd) {
        try {
            DataTable dt = UserProvider.ValidateUser(acc, pwd);
            int counts = dt.Rows.Count;
            dt.Dispose();
            // Any returned row counts as a match, while a provider exception counts as no match.
            return counts > 0;
        } catch {
            return false;
        }       
    }


}
