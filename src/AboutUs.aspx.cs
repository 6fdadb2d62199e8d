/*
 * Fills the public SiteName and aboutus strings from the first column of two provider readers, and
 * does so only on the first request, not on postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class AboutUs : System.Web.UI.Page {
    public string SiteName;
    public string aboutus;

    /// <summary>
    /// The reads share one try, so a failure on the first reader also skips the second, and both
    /// fields stay null.
    /// </summary>
    private void LoadSiteName() {
        try {
            SqlDataReader dr = SSProvider.GetSiteName();
            dr.Read();
            SiteName = dr[0].ToString();
            dr.Close();
            dr.Dispose();

            SqlDataReader dr2 = SSProvider.GetAboutUs();
            dr2.Read();
            aboutus = dr2[0].ToString();
            dr2.Close();
            dr2.Dispose();
        } catch {

        }
    }
    protected void Page_Load(object sender, EventArgs e) {
        if (!IsPostBack) {
            LoadSiteName();
        }
    }
}
