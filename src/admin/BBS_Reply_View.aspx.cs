/*
 * Shows one forum reply, chosen by the Rid query value, and lets an admin save changes to it
 * through BBSReplyProvider. On first load, BindData fills labels, links and fields from the
 * reply's row, or redirects to the reply list when Rid is missing. btnAdd_Click reads those
 * controls back and writes them with a single Update call. The user id and board id come back from
 * hyperlink text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_BBS_Reply_View : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty AdminLogin cookie sends the parent window to the login page, and Response.End
        // stops further processing.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if (!IsPostBack)
            {
                BindData();
            }
        }
    }

    private void BindData()
    {
        if (Request.QueryString["Rid"] != null)
        {
            // long.Parse throws on a non-numeric Rid, and Rows[0] assumes the reply exists.
            long id = long.Parse(Request.QueryString["Rid"].ToString());
            DataTable dt = BBSReplyProvider.GetSingle(id);
            this.lblrid.Text = dt.Rows[0]["Rid"].ToString();
            hluid.Text = dt.Rows[0]["Uid"].ToString();
            // The user and thread links open in a new window and point to their own admin view
            // pages.
            hluid.NavigateUrl = "User_View.aspx?userID=" + dt.Rows[0]["Uid"].ToString();
            hluid.Target = "_blank";
            tbuserip.Text = dt.Rows[0]["Uip"].ToString();
            this.tbreplydate.Text = dt.Rows[0]["AddDate"].ToString();
            hlbbs.Text = dt.Rows[0]["Title"].ToString();
            hlbbs.NavigateUrl = "BBS_View.aspx?Bid=" + dt.Rows[0]["Bid"].ToString();
            hlbbs.Target = "_blank";
            hlbid.Text = dt.Rows[0]["Bid"].ToString();
            this.tbcontent.Text = dt.Rows[0]["RContent"].ToString();
            // A boolean column converts to the text "True" or "False", so the comparison is
            // against "True".
            if (dt.Rows[0]["IsAudited"].ToString() == "True")
                cbisaudited.Checked = true;
            else
                cbisaudited.Checked = false;

        }
        else
        {
            Response.Redirect("BBS_Reply.aspx");
        }
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Rid"] != null)
        {
            long id = long.Parse(Request.QueryString["Rid"].ToString());

            // The user id and board id are read back from the hyperlink Text set in BindData.
            // long.Parse throws if either one is empty.
            long uid = long.Parse(this.hluid.Text);
            string userip = tbuserip.Text.Trim();
            DateTime replydate = DateTime.Parse(tbreplydate.Text);
            long bid = long.Parse(this.hlbid.Text);
            string rcontent = tbcontent.Text;
            bool audited = false;
            if (cbisaudited.Checked)
                audited = true;
            else
                audited = false;
            // The arguments go in this order: board id, content, date, user id, IP, audited flag,
            // then the reply id as the last argument.
            if (BBSReplyProvider.Update(bid, rcontent, replydate, uid, userip, audited, id))
                lblMsg.Text = Common.UpdateMsg(true);
            else
                lblMsg.Text = Common.UpdateMsg(false);

        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("BBS_Reply.aspx");
    }
}
