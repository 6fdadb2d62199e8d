/*
 * Shows an agent's shop page for the "UserID" query value. On first load it sets the title, binds
 * recommended and newest sell and rent listings, builds the two links to more listings, and
 * reports a visit for the agent's shop. Each loader swallows its own errors. Only a failure in
 * Page_Load itself, such as a non-numeric UserID, redirects to the agent home page. Without a
 * UserID nothing is loaded and no redirect happens.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class ShowAgent : System.Web.UI.Page
{
    public string PageTitle;
    public string MoreES;
    public string MoreZF;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {

            if (!IsPostBack)
            {
                if (Request.QueryString["UserID"] != null)
                {
                    long uid = long.Parse(Request.QueryString["UserID"].ToString());
                    LoadPageTitle(uid);
                    LoadSellRecomInfo(uid);
                    LoadRentRecomInfo(uid);
                    LoadNewSell(uid);
                    LoadNewRent(uid);
                    MoreES = "<a href=" + FormatUrl.ShopSellUrl(uid) + ">更多二手房>>></a>";
                    MoreZF = "<a href=" + FormatUrl.ShopRentUrl(uid) + ">更多出租房>>></a>";
                    // Runs last, so a failed visit update cannot affect the listings that are
                    // already bound.
                    Updateclick(uid);


                }
            }
        }
        catch
        {
            Response.Redirect(FormatUrl.AgentHomeUrl());
        }
    }

    /// <summary>
    /// Maps the user to a shop id taken from the first column of the lookup, then calls
    /// UpdateClicked for that shop. A missing row or a non-numeric id ends silently.
    /// </summary>
    private void Updateclick(long uid)
    {
        try
        {
            SqlDataReader dr;

            dr = ShopProvider.GetShopIDByUserID(uid);

            dr.Read();

            long shopid = long.Parse(dr[0].ToString());

            ShopProvider.UpdateClicked(shopid);


            dr.Close();
            dr.Dispose();

        }
        catch
        {
        }

    }

    private void LoadPageTitle(long uid)
    {
        try
        {

            SqlDataReader dr;
            dr = UserProvider.GetUserNameByID(uid);
            dr.Read();

            // Combines the user's RealName column with the city and site names from Common.
            PageTitle = dr["RealName"].ToString() + "的" + Common.GetCityName() + "网络房产店铺," + Common.GetCityName() + "网络经纪人," + Common.GetSiteName();

            dr.Close();
            dr.Dispose();

        }
        catch
        {
        }


    }

    private void LoadSellRecomInfo(long uid)
    {
        try
        {

            SqlDataReader dr;

            dr = SellProvider.GetSomeRecomByAgent(6, uid);

            // Binding enumerates the reader. The loop repeats only if Read still succeeds after
            // the bind; the three loaders below work the same way.
            do
            {
                dlrecomsell.DataSource = dr;
                dlrecomsell.DataBind();
            } while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }

    private void LoadRentRecomInfo(long uid)
    {
        try
        {
            SqlDataReader dr;
            dr = RentProvider.GetSomeRecomByAgent(6, uid);

            do
            {
                dlrecomrent.DataSource = dr;
                dlrecomrent.DataBind();
            } while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadNewSell(long uid)
    {
        try
        {

            SqlDataReader dr;

            dr = SellProvider.GetSomeByUser(15, uid);

            do
            {
                dlnewsell.DataSource = dr;
                dlnewsell.DataBind();
            } while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadNewRent(long uid)
    {
        try
        {

            SqlDataReader dr;

            dr = RentProvider.GetSomeByUser(15, uid);

            do
            {
                dlnewrent.DataSource = dr;
                dlnewrent.DataBind();
            } while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
}
