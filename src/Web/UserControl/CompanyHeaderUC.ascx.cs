/*
 * Loads the site URL, logo and name from SSProvider into public fields on every load. Any read
 * failure is swallowed.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class CompanyHeader : System.Web.UI.UserControl
{
      public string SiteUrl, SiteLogo, SiteName;
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadData();
    }
    private void LoadData()
    {
        try
        {
            // 基本信息
            SqlDataReader basicdr = SSProvider.GetSiteNameSiteUrlSiteLogo();
            // Only the first row is read. If there is none, the indexer throws and the catch
            // leaves all three fields null.
            basicdr.Read();
            SiteUrl = basicdr["SiteUrl"].ToString();
            SiteLogo = basicdr["SiteLogo"].ToString();
            SiteName = basicdr["SiteName"].ToString();
            basicdr.Close(); basicdr.Dispose();
            
        }
        catch { }
    }
}
