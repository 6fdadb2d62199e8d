/*
 * Admin edit form for one forum post, chosen by the Bid query parameter. On first load it fills
 * the class list, then the subclass list for the selected class, then every field from the post's
 * row. Changing the class reloads the subclasses. Saving reads every field back, parses the
 * numeric and date ones and passes them all, with the id last, to BBSProvider.Update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_BBS_View : System.Web.UI.Page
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
                // LoadDDL must run before loaddata, because loaddata sets SelectedValue on the
                // class list, which needs its items already bound.
                LoadDDL();
                loaddata();
            }
        }
    }
    protected void ddlclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebinds the subclass list for the newly chosen class.
        LoadSubClass(int.Parse(ddlclass.SelectedValue));
    }
    private void LoadDDL()
    {
        // Any failure, such as an empty class table leaving SelectedValue empty so int.Parse
        // throws, is swallowed and the lists stay as they are.
        try
        {
            DataTable dt = BBSClassProvider.GetAll();
            ddlclass.DataSource = dt.DefaultView;
            ddlclass.DataTextField = "CName";
            ddlclass.DataValueField = "Cid";
            ddlclass.DataBind();

            // After binding, the first class is selected, so its subclasses are loaded to match.
            LoadSubClass(int.Parse(ddlclass.SelectedValue));

            dt.Dispose();
        }
        catch { }
    }

    private void LoadSubClass(int cid)
    {
        // Errors are swallowed here too; on failure the subclass list keeps its earlier items.
        try
        {
            DataTable dt = BBSSubClassProvider.GetByCid(cid);
            ddlsubclass.DataSource = dt.DefaultView;
            ddlsubclass.DataTextField = "SName";
            ddlsubclass.DataValueField = "Sid";
            ddlsubclass.DataBind();

            dt.Dispose();
        }
        catch { }
    }

    private void loaddata()
    {
        // Without Bid the form stays empty apart from the two lists.
        if (Request.QueryString["Bid"] != null)
        {
            long bid = long.Parse(Request.QueryString["Bid"].ToString());
            DataTable m_table = BBSProvider.GetSingleDT(bid);

            lblbid.Text = bid.ToString();
            // Row 0 is read without a count check, so an id with no post throws here.
            tbtitle.Text = m_table.Rows[0]["Title"].ToString();
            tbcontent.Text = m_table.Rows[0]["Content"].ToString();
            tbadddate.Text = m_table.Rows[0]["AddDate"].ToString();
            hluid.Text = m_table.Rows[0]["Uid"].ToString();
            // The user id is shown as a link to that user's detail page.
            hluid.NavigateUrl = "User_view.aspx?userID=" + m_table.Rows[0]["Uid"].ToString();
            tbuserip.Text = m_table.Rows[0]["Uip"].ToString();
            tbclicked.Text = m_table.Rows[0]["Clicked"].ToString();
            // Bit columns come back as "True" or "False"; any other value clears the box.
            if (m_table.Rows[0]["IsRecom"].ToString() == "True") cbisrecom.Checked = true;
            else cbisrecom.Checked = false;
            if (m_table.Rows[0]["IsAudited"].ToString() == "True") cbisaudited.Checked = true;
            else cbisaudited.Checked = false;
            if (m_table.Rows[0]["IsTop"].ToString() == "True") cbistop.Checked = true;
            else cbistop.Checked = false;
            if (m_table.Rows[0]["IsTop_All"].ToString() == "True") cbistopall.Checked = true;
            else cbistopall.Checked = false;
            if (m_table.Rows[0]["IsLock"].ToString() == "True") cbislock.Checked = true;
            else cbislock.Checked = false;
            tbfrom.Text = m_table.Rows[0]["BFrom"].ToString();
            // The class is set and the subclass list reloaded for it first, so the post's Sid is
            // among the items when it is selected on the next line.
            ddlclass.SelectedValue = m_table.Rows[0]["Cid"].ToString();
            LoadSubClass(int.Parse(m_table.Rows[0]["Cid"].ToString()));
            ddlsubclass.SelectedValue = m_table.Rows[0]["Sid"].ToString();
            tbreplycounts.Text = m_table.Rows[0]["ReplyCounts"].ToString();
            tblastreplydate.Text = m_table.Rows[0]["LastReplyDate"].ToString();
            tblastreplyuser.Text = m_table.Rows[0]["LastReplyUser"].ToString();
            ddltitlecolor.SelectedValue = m_table.Rows[0]["TitleColor"].ToString();

            m_table.Dispose();
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("bbs.aspx");
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Nothing is saved without Bid in the query string.
        if (Request.QueryString["Bid"] != null)
        {
            long bid = long.Parse(Request.QueryString["Bid"].ToString());
            string title = tbtitle.Text.Trim();
            string content = tbcontent.Text;
            // The date and number fields must parse, or the click throws before anything is saved.
            DateTime addate = DateTime.Parse(tbadddate.Text.Trim());
            // The user id is read back from the link's text, which loaddata set to the post's Uid.
            long uid = long.Parse(hluid.Text);
            string uip = tbuserip.Text;
            int click = int.Parse(tbclicked.Text);
            bool isrecom = false;
            if (cbisrecom.Checked) isrecom = true;
            bool isaudited = false;
            if (cbisaudited.Checked) isaudited = true;
            bool istop = false;
            if (cbistop.Checked) istop = true;
            bool istopall = false;
            if (cbistopall.Checked) istopall = true;
            bool islock = false;
            if (cbislock.Checked) islock = true;
            string from = tbfrom.Text;
            int cid = int.Parse(ddlclass.SelectedValue);
            int sid = int.Parse(ddlsubclass.SelectedValue);
            int replycounts = int.Parse(tbreplycounts.Text);
            DateTime lastreplydate = DateTime.Parse(tblastreplydate.Text);
            // The colour is saved as the selected item's display text, while loaddata selects it
            // by value.
            string titlecolor = ddltitlecolor.SelectedItem.Text;
            string lastreplyuser = tblastreplyuser.Text;

            if (UpdatePost(title, content, addate, uid, uip, click, isrecom, isaudited, istop, istopall, islock
                , from, cid, sid, replycounts, lastreplydate, titlecolor, lastreplyuser, bid)) lblMsg.Text = "更新成功";
            else
            {
                lblMsg.Text = "更新失败";
            }
        }
    }

    /// <summary>
    /// Pass-through whose argument order must match BBSProvider.Update, with the post id last.
    /// </summary>
    private bool UpdatePost(string title, string content, DateTime addate, long uid, string uip, int click
        , bool isrecom, bool isaudited, bool istop, bool istopall, bool islock, string from, int cid, int sid
        , int replycounts, DateTime lastreplydate, string titlecolor, string lastreplyuser, long bid)
    {
        return BBSProvider.Update(title, content, addate, uid, uip, click, isrecom, isaudited, istop, istopall, islock, from
            , cid, sid, replycounts, lastreplydate, titlecolor, lastreplyuser, bid);
    }
}
