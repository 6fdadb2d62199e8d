/*
 * Edit form for an existing post chosen by the Bid query value. The first load fills the class and
 * subclass labels, source choice, title and body from the stored row. Saving sends only the source
 * choice and body, with the id, to BBSProvider.UpdateSome, then redirects to a tips page carrying
 * the outcome and the id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class BBS_bbs_view : System.Web.UI.Page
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
        if (Request.QueryString["Bid"] != null)
        {
            long bid = long.Parse(Request.QueryString["Bid"].ToString());
            DataTable dt = BBSProvider.GetSingleDT(bid);
            this.lblClass.Text = dt.Rows[0]["CName"].ToString();
            this.lblsClass.Text = " - " + dt.Rows[0]["SName"].ToString();
            // A BFrom value missing from the radio list throws here, and LoadData has no catch.
            this.RadioButtonList1.SelectedValue = dt.Rows[0]["BFrom"].ToString();
            this.TextBox2.Text = dt.Rows[0]["Title"].ToString();
            this.FreeTextBox1.Text = dt.Rows[0]["Content"].ToString();
            dt.Dispose();
        }
    }

    protected void btnreply_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Bid"] != null)
        {
            long bid = long.Parse(Request.QueryString["Bid"].ToString());
            // The title box is filled on load but not sent; only the source choice and body are
            // updated.
            string blank = this.RadioButtonList1.SelectedValue;
            string content = this.FreeTextBox1.Text;

            if (BBSProvider.UpdateSome(blank, content, bid))
            {
                Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=updatepostsucc&bid=" + bid);
            }
            else
            {
                Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=updatepostfail&bid=" + bid);
            }
        }
    }
}
