/*
 * On first load, counts a click for the ad whose numeric id is in the query string, then redirects
 * the browser to that ad's stored URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class adclick : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Loaddata();
        }
    }
    private void Loaddata()
    {
        try
        {
            // The to value is only checked for presence; the redirect target comes from the ADUrl
            // column.
            if (Request.QueryString["id"] != null && Request.QueryString["to"] != null)
            {
                int id = int.Parse(Request.QueryString["id"].ToString());
                updateclick(id);
                string strto = ADProvider.GetSingle(id).Rows[0]["ADUrl"].ToString();
                Response.Redirect(strto);
            }

        }
        catch { }
    }
    private void updateclick(int id)
    {
        try
        {
            // Errors are swallowed here, so a failed count still lets the redirect go ahead.
            ADProvider.UpdateClicked(id);
        }
        catch { }
    }
}
