using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;

public class CompanyFooter : UserControl {
    public string SiteUrl;
    public string SiteName;
    public string Copyrights;
    public string BeiAn;
    protected void Page_Load(object sender, EventArgs e) {
        LoadData();
    }
    private void LoadData() {
        // The result of Read is not checked, and every error is swallowed: fields assigned before
        // a failure keep their values and the rest stay null.
        try {
            SqlDataReader myreader = SSProvider.GetSiteNameSiteUrlSiteLogo();
            myreader.Read();
            SiteUrl = myreader["SiteUrl"].ToString();
            SiteName = myreader["SiteName"].ToString();
            myreader.Close();
            myreader.Dispose();

            SqlDataReader reader = SSProvider.GetBeiAnCopyrightsQQGroups();
            reader.Read();
            Copyrights = reader["Copyrights"].ToString(); 
            BeiAn = reader["BeiAn"].ToString();
            reader.Close();
            reader.Dispose();
        } catch { }
    }
}
