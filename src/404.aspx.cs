/*
 * Handles the not-found page: on first load it reads the f query value and switches on the codes
 * nsi and nri. A missing f skips the switch.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class _404 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            loaddata();
}
    }
    private void loaddata()
    {
        if (Request.QueryString["f"] != null)
        {
            string f = Request.QueryString["f"].ToString();
 switch(f)
 {
     case "nsi":
         break;
     case "nri":
         break;
 }
        }
    }
}
