/*
 * Shows the signed-in user's orders in the grid `dg`, or sends a visitor without the UserLogin
 * cookie to the login page. `BindGrid` picks the query from the `action` query-string value: none
 * lists all of the user's orders, "pay" lists paid ones, and any other value lists unpaid ones.
 * Paging rebinds through the same path. The grid template calls the two public Filter methods to
 * render each row's pay status and pay link.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MyOrders : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The cookie check runs on every request, postbacks included, so paging also redirects
        // once the cookie is gone.
        if (Common.GetCookie("UserLogin") == "")
        {
            Response.Redirect(FormatUrl.LoginUrl());
        }
        else
        {
            if(!IsPostBack)
            {
                BindGrid();
            }
        }

    }

    /// <summary>
    /// Lists the user's orders filtered by pay state; `action` true asks the provider for paid
    /// orders and false for unpaid. Any exception is swallowed and the grid keeps its previous
    /// binding.
    /// </summary>
    private void BindAction(bool action)
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                DataTable dt = OrderProvider.GetByUserIDAndPay(Common.GetUserID(Common.GetCookie("UserLogin")), action);
                dg.DataSource = dt.DefaultView;
                dg.DataBind(); dt.Dispose();

            }
        }
        catch
        {}
    }

    private void BindGrid()
    {
        try
        {
            // Only the exact value "pay" selects paid orders; every other non-null value,
            // including an empty one, falls to the unpaid list.
            if (Request.QueryString["action"] != null)
            {
                if (Request.QueryString["action"].ToString() == "pay")
                    BindAction(true);
                else BindAction(false);
            }
            else
            {

                DataTable dt = OrderProvider.GetByUserID(Common.GetUserID(Common.GetCookie("UserLogin")));
                dg.DataSource = dt.DefaultView;
                dg.DataBind(); dt.Dispose();

            }
        }
        catch
        {}
    }
    /// <summary>
    /// Sets the new page before rebinding, so `BindGrid` reruns the same query-string filter and
    /// only the displayed page changes.
    /// </summary>
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    /// <summary>
    /// Compares with the string "True", which is how a bound boolean true renders; any other text,
    /// including "False" or empty, gets the underlined markup.
    /// </summary>
    public string FilterIsPay(string isp)
    {
        if (isp == "True")
            return "<font color=red>已支付</font>";
        else return "<u>未支付</u>";
    }

    /// <summary>
    /// Returns an empty link for paid orders, and also for unpaid ones when the AliPay setting is
    /// off.
    /// </summary>
    public string FilterPayUrl(string oid,string ispay)
    {
        if (ispay == "True")
            return "";
        else
        {
            if(Common.GetIsUseAliPay())
            {
                // Prefixes the order id with a non-negative random number and a dash, so order 42
                // gives something like "PayOrder.aspx?oid=183920475-42".
                return "PayOrder.aspx?oid=" + new Random().Next() + "-" + oid;
            }else return "";
        }
    }

}
