/*
 * Keyword search box that redirects to FormatUrl.LouPanHomeUrl with the trimmed, URL-encoded text
 * as kw; Common.EnterSubmit ties the box to the imlp button.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Searcher_LouPan : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Common.EnterSubmit(tbkw, null, imlp);
    }

    //搜索楼盘
    protected void imask_Click(object sender, ImageClickEventArgs e)
    {
        Response.Redirect(FormatUrl.LouPanHomeUrl() + "?kw=" + Server.UrlEncode(tbkw.Text.Trim()));
    }
}
