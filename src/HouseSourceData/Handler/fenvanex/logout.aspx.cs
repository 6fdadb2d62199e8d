/*
 * Signs an admin out. It first records the client IP and the current time for the user named in
 * the AdminLogin cookie through AdminProvider.UpdateIP, and only when that reports success does it
 * clear the session value, expire the cookie, call FormsAuthentication.SignOut and redirect to
 * login.aspx.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Caching;
using System.Web.Security;

/// <summary>
///	logout 的摘要说明。
/// </summary> 
public class fenvanex_logout : System.Web.UI.Page
{
	protected System.Web.UI.HtmlControls.HtmlForm form1;

	protected void Page_Load(object sender, System.EventArgs e)
	{
		// !IsPostBack == true is the same test as !IsPostBack, so the logout runs only on the
		// first request.
		if(!IsPostBack == true)
		{
			string strIP;
			strIP = Request.UserHostAddress;
			
			if(UpdateIP(strIP,Common.GetCookie("AdminLogin").ToString() ,System.DateTime.Now) == true)
			{
				Session["AdminLogin" ] = null;
				HttpCookie cookie = Response.Cookies["AdminLogin"];
				cookie.Value="";
				// Giving the cookie a past expiry tells the browser to discard it.
				cookie.Expires=DateTime.Now.AddDays(-1);
				FormsAuthentication.SignOut();
				Response.Redirect("login.aspx");
			}
			else
			{
              // If UpdateIP returns false the page ends without signing out, so the cookie and
              // session stay as they were.
              return;
			}
		}
	}

	
	private bool UpdateIP(string ip,string user,DateTime lastdate)
	{	
		try
		{
			return AdminProvider.UpdateIP(user,ip,lastdate);
		}
		catch
		{
			// Any exception from the update counts as success, so the logout still goes ahead.
			return true;
		}
	}
}
