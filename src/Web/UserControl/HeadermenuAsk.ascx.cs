/*
 * Ask search box: Enter in tbkw triggers imask. The click redirects to the ask list URL with the
 * trimmed keyword passed as kw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Searcher_Ask : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Common.EnterSubmit(tbkw, null, imask);
	}
    protected void imask_Click(object sender, ImageClickEventArgs e)
    {
        // The keyword is URL-encoded so that characters such as & or spaces stay inside the kw
        // value.
        Response.Redirect(FormatUrl.AskList() + "?kw=" + Server.UrlEncode(tbkw.Text.Trim()));		
	}
}
