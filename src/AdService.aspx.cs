/*
 * Fills SiteName and ad for the page markup on first load, taking the first column of the first
 * row from two provider readers. Any exception, including one from an empty result, is swallowed
 * and leaves the unread values null.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class AdService : System.Web.UI.Page
{
    public string ad;
    public string SiteName; 

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadSiteName();
        }
    }
    private void LoadSiteName()
    {
        try
        {
            System.Data.SqlClient.SqlDataReader dr = SSProvider.GetSiteName();
            dr.Read();
            SiteName = dr[0].ToString();
            dr.Close();
            dr.Dispose();

            // The ad query runs only if the site-name read succeeded, because an exception there
            // skips it.
            System.Data.SqlClient.SqlDataReader dr2 = SSProvider.GetAdService();
            dr2.Read();
            ad = dr2[0].ToString();
            dr2.Close();
            dr2.Dispose(); 
        }
        catch
        {
        }
    } 
}
