/*
 * Header control for an agent's shop pages. It reads UserID from the query string, loads the shop
 * record and the user's real name, and exposes the address, the name and URLs for the shop's sale,
 * rent, message and agent pages as public fields for the markup. A missing or non-numeric UserID
 * sends the visitor to the sell home page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class ShopHeader : System.Web.UI.UserControl
{

    public string RealName;
    public string UserID;
    public string Address;
    public string MySell;
    public string MyRent;
    public string MyWT;
    public string MyMsg;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["UserID"] != null)
        {
            // Only a parse failure reaches the catch below, since LoadShopInfo swallows its own
            // errors; an unknown shop leaves the fields null without a redirect.
            try
            {
                long uid = long.Parse(Request.QueryString["UserID"].ToString());
                LoadShopInfo(uid);
            }
            catch
            {
                Response.Redirect(FormatUrl.SellHomeUrl());
            }

        }
        else
        {
            Response.Redirect(FormatUrl.SellHomeUrl());
        }
    }
    private void LoadShopInfo(long uid)
    {
        try
        {
            SqlDataReader dr = ShopProvider.GetShopByUserID(uid);
            dr.Read();
            this.Address = dr["Address"].ToString();
            this.UserID = FormatUrl.ShowAgent(uid);
            this.MySell = FormatUrl.ShopSellUrl(uid);
            this.MyRent = FormatUrl.ShopRentUrl(uid);
            // Points to an anchor on the same page rather than to another URL.
            this.MyWT = "#wt";
            this.MyMsg = FormatUrl.ShopMsgUrl(uid);

            SqlDataReader dr1 = UserProvider.GetSingleDR(uid);
            dr1.Read();
            RealName = dr1["RealName"].ToString();

            dr.Dispose();
            dr1.Dispose();
        }
        catch
        {
        }
    }

}
