/*
 * Shows the site name and the contact-us text: on first load it reads the first column of the
 * first row from two SSProvider readers into SiteName and contactus.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class ContactUs : System.Web.UI.Page
{
    #region config
    public string contactus;
    public string SiteName;
    #endregion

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
            SqlDataReader dr;
            dr = SSProvider.GetSiteName();
            // Any failure, such as a reader with no rows, is swallowed and leaves the field not
            // yet filled null.
            dr.Read();
            SiteName = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            //----------------contact us
            SqlDataReader dr1;
            dr1 = SSProvider.GetContactUs();
            dr1.Read();
            contactus = dr1[0].ToString();
            dr1.Close();
            dr1.Dispose();
        }
        catch
        {
        }
    }
}
