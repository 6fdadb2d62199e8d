/*
 * Admin login page. The first load shows the site name with a login suffix from SSProvider. The OK
 * button needs a non-empty trimmed user name; DoLogin then asks AdminProvider.GetAccInfo for a
 * matching account. On a match it writes the AdminLogin cookie that the admin pages check, stores
 * the name in Session with a 60-minute timeout, sets a persistent forms authentication cookie and
 * redirects to index.html. A failed login writes an alert script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class fenvanex_testll : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If the lookup fails, the label keeps its markup text.
                System.Data.SqlClient.SqlDataReader rs = SSProvider.GetSiteNameSiteUrlSiteLogo();
                rs.Read();
                this.lblsitename.Text = rs["SiteName"].ToString() + "后台登陆";
                rs.Close();
                rs.Dispose();
            }
            catch
            { }
        }
    }
    protected void btncancel_Click(object sender, EventArgs e)
    {
        this.TextBox1.Text = "";
        this.TextBox2.Text = "";
    }
    protected void btnok_Click(object sender, EventArgs e)
    {
        try
        {
            // An empty or blank user name does nothing and shows no message.
            if (this.TextBox1.Text.Trim().Length > 0)
            {
                if (DoLogin(this.TextBox1.Text.Trim(), TextBox2.Text.Trim()))
                {
                    // The cookie gets the untrimmed text, while Session and the forms cookie get
                    // the trimmed name.
                    Common.WriteCookie("AdminLogin", this.TextBox1.Text);
                    Session["AdminLogin"] = this.TextBox1.Text.Trim();
                    Session.Timeout = 60;
                    FormsAuthentication.SetAuthCookie(this.TextBox1.Text.Trim(), true);
                    // Response.Redirect throws ThreadAbortException. The empty catch does not stop
                    // it, because that exception is raised again at the end of the catch block.
                    Response.Redirect("index.html");
                }
                else
                {
                    Response.Write("<script>alert('输入错误，登陆失败')</script>");
                    return;
                }
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Succeeds when GetAccInfo returns at least one row. The reader is closed on both branches,
    /// and any exception gives false.
    /// </summary>
    private bool DoLogin(string n, string p)
    {
        try
        {
            SqlDataReader rs = AdminProvider.GetAccInfo(n, p);
            rs.Read();
            bool IsOK = rs.HasRows;
            if (IsOK)
            {
                rs.Close();
                rs.Dispose();
                return true;
            }
            else
            {
                rs.Close();
                rs.Dispose();
                return false;
            }
        }
        catch
        {
            return false;
        }
    }
}
