/*
 * Admin page that shows one order, picked by the ON query value, and lets the admin change its
 * paid flag. Page_Load checks the admin cookie first and fills the form only on the first request.
 * The button later writes the checkbox back through OrderProvider, using the same ON value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_Order_View : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            // Response.End stops the rest of the page, so no order data is loaded for a request
            // without the cookie.
            Response.End();
        }
        if (!IsPostBack)
        {
            Loaddata();
        }
    }

    private void Loaddata()
    {
        try
        {
            if (Request.QueryString["ON"] != null)
            {
                string id = Request.QueryString["ON"].ToString();
                // If no row matches, dt.Rows[0] throws, the empty catch below swallows it and the
                // form stays blank.
                DataTable dt = OrderProvider.GetByOrderNum(id);
                
                lbluserid.Text = "<a href=\"User_View.aspx?UserID=" + HttpUtility.UrlEncode(dt.Rows[0]["UserID"].ToString()) + "\">" + HttpUtility.HtmlEncode(dt.Rows[0]["LoginAcc"].ToString()) + "</a>";
                tbadddate.Text = dt.Rows[0]["AddDate"].ToString();
                tbtotalprice.Text = dt.Rows[0]["TotalPrice"].ToString();
                tbordernumber.Text = dt.Rows[0]["OrderNumber"].ToString();
                tbintro.Text = dt.Rows[0]["OrderIntro"].ToString();
                string recom = dt.Rows[0]["IsPayed"].ToString();
                // A boolean column turns into the text "True" or "False", so only a true IsPayed
                // ticks the box.
                if (recom == "True")
                    cbisrecom.Checked = true;
                else
                    cbisrecom.Checked = false;
            }
        }
        catch
        {
           
        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["ON"] != null)
        {
            bool isr = false;
            if (cbisrecom.Checked)
                isr = true;
            else
                isr = false;
            // ON is read from the query string again, so this relies on the posted URL still
            // carrying the order number.
            if (OrderProvider.UpdateOrderState(isr, Request.QueryString["ON"].ToString()))
            {
                lblMsg.Text = "更新成功";
            }
            else
            {
                lblMsg.Text = "更新失败";
            } 
        }
    }
    
    protected void tbadddate_TextChanged(object sender, EventArgs e)
    {

    }
    
}
