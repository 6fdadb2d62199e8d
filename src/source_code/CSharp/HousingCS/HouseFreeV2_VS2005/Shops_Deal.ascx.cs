/*
 * Shows the top-dealing shops for rentals in dlrent and for sales in dlselled, each bound from its
 * provider's DataTable on every load. The list markup calls FilterUName and FilterRegionName to
 * format each shop's owner link and region.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;

public partial class Shops_Deal : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        loadshop();
    }

    //绑定最佳成交网店
    private void loadshop()
    {
        // The two lists load separately, so a failure in one still leaves the other bound.
        Loadrent();

        loadsell();
    }

    #region

    private void Loadrent()
    {
        try
        {
            DataTable dt = RentProvider.GetTopDealShop();
            this.dlrent.DataSource = dt.DefaultView;
            this.dlrent.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }

    private void loadsell()
    {
        try
        {
            DataTable dt = SellProvider.GetTopDealShop();
            this.dlselled.DataSource = dt.DefaultView;
            this.dlselled.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }

    #endregion

    //过滤店家名称超链接
    public string FilterUName(string realname, string acc)
    {
        try
        {
            // Every shop gets a link, with no user-type check. The real name is preferred over the
            // account, and any error gives an empty string.
            long uid = Common.GetUserID(acc);
            if (realname == "")
            {
                return "<a href=" + FormatUrl.ShowAgent(uid) + " target=_blank><u>" + HttpUtility.HtmlEncode(acc) + "</u></a>";
            }
            else
            {
                return "<a href=" + FormatUrl.ShowAgent(uid) + " target=_blank><u>" + HttpUtility.HtmlEncode(realname) + "</u></a>";
            }
        }
        catch
        {
            return "";
        }
    }

    //地区
    public string FilterRegionName(string shopid)
    {
        try
        {
            DataTable dt = ShopProvider.GetRegionNameByShopID(long.Parse(shopid));
            // This takes the first cell of the first row; a non-numeric id or an empty table gives
            // an empty string.
            string region = dt.Rows[0][0].ToString();
            dt.Dispose();

            return region;
        }
        catch
        {
            return "";
        }
    }
}
