/*
 * Shows one site announcement chosen by the `id` query value. On the first GET `loaddata` reads
 * the record and copies its date, title and content into fields and a label for the markup. A
 * missing, non-numeric or unknown id leaves the page empty.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ShowAffiche : System.Web.UI.Page
{
    public string PageTitle;
    /// <summary>
    /// Filled from the record for the markup; they stay null when no row is read.
    /// </summary>
    public string adddate;
    public string content;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            loaddata();
        }
    }
    private void loaddata()
    {
        try
        {
            if (Request.QueryString["id"] != null)
            {
                // A non-numeric id throws, and the outer catch leaves every field empty.
                int id = int.Parse(Request.QueryString["id"].ToString());
                SqlDataReader dtread = SiteAfficheProvider.GetSingle(id);
                try
                {
                    if (dtread.Read())
                    {
                        this.adddate = dtread["AddDate"].ToString();
                        this.lbltitle.Text = dtread["Title"].ToString();
                        content = dtread["Content"].ToString();
                    }
                }
                finally
                {
                    // Closes the reader whether or not a row was read or a column lookup threw.
                    dtread.Close(); dtread.Dispose();
                }

            }
        }
        catch
        {}
    }
}
