/*
 * Loads the site name, URL and logo from the first row of SSProvider's settings table into public
 * fields that the control's markup reads.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;

public partial class Header : System.Web.UI.UserControl
{
    public string SiteName;
    public string SiteUrl;
    public string SiteLogo;
    public string LoginMsg;
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadData();
    }

    //加载站点信息
    private void LoadData()
    {
        try
        {
            DataTable dt = SSProvider.GetSiteNameSiteUrlSiteLogoDT();
            // An empty table or a missing column throws here, and the fields stay null.
            SiteName = dt.Rows[0]["SiteName"].ToString();
            SiteUrl = dt.Rows[0]["SiteUrl"].ToString();
            SiteLogo = dt.Rows[0]["SiteLogo"].ToString();


            dt.Dispose();
        }
        catch
        {
        }
    }
}
