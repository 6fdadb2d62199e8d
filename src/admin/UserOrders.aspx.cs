/*
 * Admin page that lists OrderProvider orders in a DataGrid, filtered by the query string.
 * action=pay shows paid orders, any other action value shows unpaid ones, u filters by login
 * account, and with neither all orders are shown. The search button redirects with u, so the
 * filter is applied by BindGrid on the next request. Deleting and paging both call BindGrid again,
 * so the filter from the current URL still applies.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_UserOrders : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if (!IsPostBack)
            {
                BindGrid();
            }
        }
    }
    private void BindAction(bool action)
    {
        try
        {
            // Exceptions are swallowed, which leaves the grid as it was.
            DataTable dt = OrderProvider.GetByIsPayed(action);
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();

        }
        catch
        {
        }
    }
    private void BindGrid()
    {
        try
        {

            if (Request.QueryString["action"] != null)
            {
                // Any action value other than "pay" binds unpaid orders. For example, action=x
                // lists unpaid orders.
                if (Request.QueryString["action"].ToString() == "pay")
                    BindAction(true);
                else
                    BindAction(false);

                return;
            }
            else if (Request.QueryString["u"] != null)
            {
                // An action value takes priority over u when both are present.
                BindByLoginAcc(Request.QueryString["u"].ToString());
                return;
            }
            else
            {
                DataTable dt = OrderProvider.GetAllOrder();
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();
            }


        }
        catch
        {

        }
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // This handler has no try block, so a parse or provider exception is not caught here.
        int oid = int.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());

        if (OrderProvider.DeleteOrder(oid))
        {
            Label2.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");

        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The new page index must be set before rebinding, so the grid shows that page.
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    /// <summary>
    /// Compares against "True", the text form of a true boolean. Any other input, including an
    /// empty string, gives the unpaid label.
    /// </summary>
    public string FilterIsPay(string isp)
    {
        if (isp == "True")
            return "<font color=red>已支付</font>";
        else
            return "未支付";
    }
    protected void btnsearchuser_Click(object sender, EventArgs e)
    {
        if (tbacc.Text.Trim() != "")
        {
            // The redirect puts the account in u. An empty or blank box does nothing.
            Response.Redirect("UserOrders.aspx?u=" + tbacc.Text.Trim());
        }
    }

    private void BindByLoginAcc(string u)
    {
        try
        {
            // An empty account leaves the grid unbound.
            if (u != "")
            {
                DataTable dt = OrderProvider.GetByUserLoginAcc(u);
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();

            }

        }
        catch
        {
        }


    }
}
