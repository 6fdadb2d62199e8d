/*
 * Read-only admin view of one record chosen by the TGID query-string value. The record is loaded
 * into text boxes, and the button only returns to LPTG.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


    public partial class admin_LPTG_View : System.Web.UI.Page
    {
     
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Common.GetCookie("AdminLogin") == "")
            {
                Response.Write("<script>parent.location.href='login.aspx'</script>");
                // Response.End stops the request here, so the bind below runs only when the cookie
                // is present.
                Response.End();
            }
            if (!IsPostBack)
            {
                BindGrid();
            }
        }
        private void BindGrid()
        {
            // Any failure, such as a TGID that is not a number, a missing record or a missing
            // column, is swallowed. The fields set before the failure stay filled and the rest
            // stay blank, with no error shown.
            try
            {
                if (Request.QueryString["TGID"] != null)
                {
                    int id = int.Parse(Request.QueryString["TGID"].ToString());
                    SqlDataReader dr = TGProvider.GetSingleTG(id);
                    dr.Read();
                    tbname.Text = dr["UName"].ToString();
                    tbhuxing.Text = dr["HuXing"].ToString();
                    tbtel.Text = dr["UTel"].ToString();
                    tbaddress.Text = dr["UAddress"].ToString();
                    tbqq.Text = dr["UQQ"].ToString();
                    tbmail.Text = dr["UMail"].ToString();
                    tbleixing.Text = dr["UType"].ToString();
                    // Turns <br> back into newlines and &nbsp; back into spaces, so the box shows
                    // the message as it was typed.
                    tbmsg.Text = dr["UMsg"].ToString().Replace("<br>", "\n").Replace("&nbsp;", " ");
                    tbdate.Text = dr["AddDate"].ToString();
                    // A UserID of "0" gets no link text; any other id links to that user's page.
                    if (dr["UserID"].ToString() == "0") hlid.Text = ""; else
                    {
                        hlid.Text = "查看用户资料";
                        hlid.NavigateUrl = "User_View.aspx?UserID=" + dr["UserID"].ToString();
                    }
                    dr.Close();
                    dr.Dispose();

                }
            }
            catch
            {
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("LPTG.aspx");
        }
}
