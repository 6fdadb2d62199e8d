/*
 * Logs the user out on first load. It records the client IP and the current time as the last login
 * through UserProvider.UpdateLastLogin, then clears the session value. It also expires the
 * UserLogin cookie, signs out of forms authentication and redirects to the site root.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                string ip = Request.UserHostAddress;

                    // The result of UpdateIP is ignored, and its failures return false, so the
                    // sign-out steps below run either way. The braces that follow form a plain
                    // block, not a condition.
                    UpdateIP(ip, Common.GetCookie("UserLogin").ToString(), DateTime.Now.ToString());
                {
                    Session["UserLogin"] = null;
                    //注消cookies
                    HttpCookie cookie = Response.Cookies["UserLogin"];
                    cookie.Value = "";
                    // Setting a past expiry makes the browser drop the cookie.
                    cookie.Expires = DateTime.Now.AddDays(-1);
                    FormsAuthentication.SignOut();
                    Response.Redirect(Common.GetSiteUrl());
                }
            }
        }
        catch { }

    }
   
    /// <summary>
    /// 退出
    /// </summary>
    private bool UpdateIP(string ip, string user,string lastdate)
    {
        try
        {
            // Arguments are passed in the provider's order: date, then IP, then user name.
            return UserProvider.UpdateLastLogin(lastdate, ip ,user);
        }
        catch { return false; }
    }
}
