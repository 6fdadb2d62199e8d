/*
 * Page that loads the site name and URL into public fields through Common.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public partial class agreement : System.Web.UI.Page
{
    public string SiteName;
    public string SiteUrl;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The fields are filled only on the first request, so on a postback both stay null.
        if (!IsPostBack)
        {
            try {
                SiteName = Common.GetSiteName();
                SiteUrl = Common.GetSiteUrl();
            } catch { }
        }
    }
}
