/*
 * User control that reads the site name into a public field on every load.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;

public class CompanyLeft : UserControl {
    public string SiteName;
    public string SiteUrl;
    protected void Page_Load(object sender, EventArgs e) {
        LoadSiteName();

    }
    private void LoadSiteName() {
        try {
            // Takes column 0 of the first row; on any error SiteName stays null.
            SqlDataReader reader = SSProvider.GetSiteName();
            reader.Read();
            SiteName = reader[0].ToString();
            reader.Close();
            reader.Dispose();
        } catch {
        }            
    }
}
