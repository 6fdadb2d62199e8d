/*
 * Admin menu page that, after the login cookie check, fills the public SiteName and SiteUrl fields
 * on the first load so the page markup can use them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_left : System.Web.UI.Page
{
    public string SiteName;
    public string SiteUrl;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            // This branch does not call Response.End, so the return only skips LoadData and the
            // page still renders.
            return;
        }
        if (!IsPostBack)
        {
            LoadData();
        }
    }
    private void LoadData()
    {
        SiteName = Common.GetSiteName();
        SiteUrl = Common.GetSiteUrl();
    }
}
