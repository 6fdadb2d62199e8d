/*
 * Admin detail view of one ad, chosen by the ID query-string value, with a checkbox and button
 * that change only its paid flag. bindgrid fills labels, boxes, links and the image from the first
 * row that ADProvider.GetSingle returns. Button1_Click saves the checkbox through UpdateIsPay and,
 * on success, reloads this page for the same ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

    public partial class admin_ShowAd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Common.GetCookie("AdminLogin") == "")
            {
                Response.Write("<script>parent.location.href='login.aspx'</script>");
                Response.End();
            }
            if (!IsPostBack)
            {
                bindgrid();
            }
        }
        private void bindgrid()
        {
            if (Request.QueryString["ID"] != null)
            {
                int ID = int.Parse(Request.QueryString["ID"].ToString());
                DataTable dt = ADProvider.GetSingle(ID);
                // Only row 0 is read, so the ID must match an ad or Rows[0] throws.
                lblpage.Text = dt.Rows[0]["ADPageOn"].ToString();
                lblposition.Text = dt.Rows[0]["ADPosition"].ToString();
                tbaduser.Text = dt.Rows[0]["ADUser"].ToString();
                tbphone.Text = dt.Rows[0]["UserPhone"].ToString();
                tbenddate.Text = dt.Rows[0]["EndDate"].ToString();
                TextBox1.Text = dt.Rows[0]["AddDate"].ToString();
                // Reverses the encoding used when the ad was added, so "a&nbsp;b<br>c" is shown as
                // "a b\nc".
                tbadtext.Text = dt.Rows[0]["ADText"].ToString().Replace("<br>", "\n").Replace("&nbsp;", " ");
                // The picture URL serves as link text, link target and image source. For an ad
                // added without a picture it is an empty string.
                HyperLink1.Text = dt.Rows[0]["ADPicUrl"].ToString();
                HyperLink1.Target = "_blank";
                HyperLink1.NavigateUrl = dt.Rows[0]["ADPicUrl"].ToString();
                Image1.ImageUrl = dt.Rows[0]["ADPicUrl"].ToString();
                TextBox2.Text = dt.Rows[0]["Clicked"].ToString();
                HyperLink2.Text = dt.Rows[0]["ADUrl"].ToString();
                HyperLink2.NavigateUrl = dt.Rows[0]["ADUrl"].ToString();
                HyperLink2.Target = "_blank";
                lblnumber.Text = dt.Rows[0]["ADNumber"].ToString();
                // Only the string "True" checks the box.
                CheckBox1.Checked = (dt.Rows[0]["IsPay"].ToString() == "True" ? true : false);
                dt.Dispose();
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {

            if (Request.QueryString["ID"] != null)
            {
                int ID = int.Parse(Request.QueryString["ID"].ToString());
                bool ispay = false;
                if (CheckBox1.Checked) ispay = true; else ispay = false;
                if (ADProvider.UpdateIsPay(ispay, ID))
                {
                    // Redirecting runs a fresh first-load request, which rebinds from the stored
                    // record. On failure nothing happens and no message is shown.
                    Response.Redirect("ShowAD.aspx?ID=" + ID.ToString());

                }
            }
        }
    }
