/*
 * Lets a logged-in user view and toggle the completed flag on one of their own listings, chosen by
 * the rentid or sellid query parameter. LoadData reads the listing's title, owner account and
 * flag, and checks that the owner matches the UserLogin cookie. It stores the flag as text in
 * Label1, which carries it to the postback. Button1_Click rechecks ownership, parses Label1 back
 * to a bool, writes the negated value through the matching provider and redirects to that listing
 * type's list page. Visitors without the cookie are sent to login, and unmatched requests go to
 * the user center.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class shop_isrented : System.Web.UI.Page
{
    /// <summary>
    /// Link markup for the listing, built in LoadData only when the viewer owns it.
    /// </summary>
    public string Titles;
    /// <summary>
    /// Status text set just before each redirect in Button1_Click.
    /// </summary>
    public string Tip;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                // An empty UserLogin cookie is treated as no logged-in user.
                if (Common.GetCookie("UserLogin") != "")
                {
                    LoadData();
                }
                else
                {
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
        }
        catch
        {
        }
    }
    private void LoadData()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                // rentid is checked before sellid, so a URL carrying both is handled as a rent
                // listing.
                if (Request.QueryString["rentid"] != null)
                {
                    // A non-numeric id makes long.Parse throw, which lands in the catch below.
                    long tempid = long.Parse(Request.QueryString["rentid"].ToString());
                    System.Data.SqlClient.SqlDataReader tdr = RentProvider.GetSingleRentOfTitleAndUID(tempid);
                    // With no matching row, the column reads below throw and the catch redirects
                    // to the user center.
                    tdr.Read();
                    if (Common.GetCookie("UserLogin").ToString() == tdr["LoginAcc"].ToString())
                    {
                        Titles = "<a href=" + FormatUrl.RentContentUrl(tempid.ToString()) + " target=_blank>" + tdr["Title"].ToString() + "</a>";
                        String IsHired = tdr["IsHired"].ToString();
                        // For a bit column this text is "True" or "False", which Button1_Click
                        // later parses with bool.Parse.
                        Label1.Text = IsHired;
                        // The caption names the action a click performs: cancel when the listing
                        // is already completed, mark it completed otherwise.
                        if (IsHired == "True")
                            Button1.Text = "取消成交";
                        else
                            Button1.Text = "设置为已成交";
                    }
                    else
                    {
                        // A listing owned by another account is never shown; the viewer goes to
                        // the user center.
                        Response.Redirect(FormatUrl.MyUCenter());
                    }
                    tdr.Close();
                    tdr.Dispose();
                }
                else if (Request.QueryString["sellid"] != null)
                {
                    long tempid = long.Parse(Request.QueryString["sellid"].ToString());
                    System.Data.SqlClient.SqlDataReader tdr = SellProvider.GetSingleRentOfTitleAndUID(tempid);
                    tdr.Read();
                    if (Common.GetCookie("UserLogin").ToString() == tdr["LoginAcc"].ToString())
                    {
                        Titles = "<a href=" + FormatUrl.SellContentUrl(tempid) + " target=_blank>" + tdr["Title"].ToString() + "</a>";
                        // Sell listings keep their flag in IsSelled rather than IsHired, but
                        // Label1 and Button1 are handled the same way.
                        String IsHired = tdr["IsSelled"].ToString();
                        Label1.Text = IsHired;
                        if (IsHired == "True")
                            Button1.Text = "取消成交";
                        else
                            Button1.Text = "设置为已成交";
                    }
                    else
                    {
                        Response.Redirect(FormatUrl.MyUCenter());
                    }
                    tdr.Close();
                    tdr.Dispose();
                }
                else
                {
                    Response.Redirect(FormatUrl.MyUCenter());
                }
            }
        }
        catch
        {
            // Any failure above, such as a bad id or a missing row, ends at the user center.
            Response.Redirect(FormatUrl.MyUCenter());
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                if (Request.QueryString["rentid"] != null)
                {
                    long tempid = long.Parse(Request.QueryString["rentid"].ToString());
                    System.Data.SqlClient.SqlDataReader tdr = RentProvider.GetSingleRentOfTitleAndUID(tempid);
                    // Ownership is checked again on the click. A false Read, meaning no row,
                    // short-circuits to not owner.
                    bool owner = tdr.Read() && Common.GetCookie("UserLogin").ToString() == tdr["LoginAcc"].ToString();
                    tdr.Close();
                    tdr.Dispose();
                    // The reader is already closed at this point, and a click from a non-owner
                    // changes nothing.
                    if (!owner)
                        return;
                    // Label1 text "True" gives yesno true, so the update writes false and the
                    // listing becomes uncompleted.
                    bool yesno = bool.Parse(Label1.Text);
                    // The redirect happens only when the update reports success; a false result
                    // leaves the page in place.
                    if (RentProvider.UpdateIsHired(tempid, !yesno))
                    {
                        if (yesno)
                        {
                            Tip = "已取消成交";
                            Response.Redirect("MyRents.aspx");
                        }
                        else
                        {
                            Tip = "信息成交设置成功";
                            Response.Redirect("MyRents.aspx");
                        }
                    }
                }
                else if (Request.QueryString["sellid"] != null)
                {
                    long tempid = long.Parse(Request.QueryString["sellid"].ToString());
                    System.Data.SqlClient.SqlDataReader tdr = SellProvider.GetSingleRentOfTitleAndUID(tempid);
                    bool owner = tdr.Read() && Common.GetCookie("UserLogin").ToString() == tdr["LoginAcc"].ToString();
                    tdr.Close();
                    tdr.Dispose();
                    if (!owner)
                        return;
                    bool yesno = bool.Parse(Label1.Text);
                    // Same toggle for sell listings; success redirects to MySells.aspx instead.
                    if (SellProvider.UpdateIsSelled(tempid, !yesno))
                    {
                        if (yesno)
                        {
                            Tip = "已取消成交";
                            Response.Redirect("MySells.aspx");
                        }
                        else
                        {
                            Tip = "信息成交设置成功";
                            Response.Redirect("MySells.aspx");
                        }
                    }
                }
            }
        }
        catch
        {
        }
    }
}
