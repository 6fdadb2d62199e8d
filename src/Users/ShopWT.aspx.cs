/*
 * On first load, checks for a UserID query value. If it is absent, or the check throws, the
 * visitor is sent to the sell home URL through Common.RedirectPage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ShopWT : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadData();
        }
    }

    private void LoadData()
    {
        try
        {
            // A present UserID, even an empty one, takes this branch and no redirect occurs.
            if (Request.QueryString["UserID"] != null)
            {
            
            }
            else
            {
                Common.RedirectPage(FormatUrl.SellHomeUrl(), 1);
}
        }
        catch { Common.RedirectPage(FormatUrl.SellHomeUrl(), 1); }
    }
}
