/*
 * Lets an admin view and edit one news record, chosen by the NewsID query value. Page_Load first
 * checks the AdminLogin cookie. On the first request it fills the class list and then loads the
 * record, which also fills the subclass list for that record's class. Saving re-reads the record
 * to learn its previous IsRecom state, then writes every field. If the item has only now become
 * recommended and has an owning user, the configured recommendation score is added to that user's
 * total. Changing the class dropdown rebinds the subclass list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_News_View : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty AdminLogin cookie means there is no admin session. The script redirects the
        // parent frame, so the whole frameset goes to login, and Response.End stops the rest of
        // the page from running.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            // Binding happens only on the first request, because rebinding on postback would
            // overwrite the admin's edits with the stored values.
            if (!IsPostBack)
            {
                // BindClass must run before BindGrid, because LoadQuery sets
                // ddlclass.SelectedValue and that needs the items to exist already.
                BindClass();
                BindGrid();
            }
        }
    }
    #region 绑定主菜单和次菜单
    /// <summary>
    /// 绑定主菜单
    /// </summary>
    private void BindClass()
    {
        DataTable dt = ClassProvider.GetAll();
        ddlclass.DataSource = dt.DefaultView;
        ddlclass.DataTextField = "ClassName";
        ddlclass.DataValueField = "ClassID";
        ddlclass.DataBind();
        dt.Dispose();
    }
    /// <summary>
    /// 绑定次菜单
    /// </summary>
    private void BindArea(int cid)
    {
        DataTable dt = SubClassProvider.GetByClassID(cid);
        ddlsubclass.DataSource = dt.DefaultView;
        ddlsubclass.DataTextField = "SubClassName";
        ddlsubclass.DataValueField = "SubClassID";
        ddlsubclass.DataBind();
        dt.Dispose();
    }
    #endregion
    #region 新闻绑定
    /// <summary>
    /// 新闻绑定
    /// </summary>
    private void BindGrid()
    {
        if (Request.QueryString["NewsID"] != null)
        {
            long nid = long.Parse(Request.QueryString["NewsID"].ToString());
            LoadQuery(nid);
        }
        else
        {
            // With no NewsID nothing is loaded, and hiding both buttons prevents a save from an
            // empty form.
            Response.Write("ERROR!!!!!!!!!!!!!");
            btnAdd.Visible = false;
            btnCancel.Visible = false;
        }
    }
    private void LoadQuery(long nid)
    {
        SqlDataReader dreader = NewsProvider.GetSingle(nid);
        dreader.Read();

        lblnewsid.Text = dreader["NewsID"].ToString();

        tbtitle.Text = dreader["Title"].ToString();
        tbcontent.Text = dreader["Content"].ToString();
        // The class is selected first and BindArea then reloads the subclass list for that class,
        // so the SelectedValue set below can find the record's subclass.
        ddlclass.SelectedValue = dreader["ClassID"].ToString();

        BindArea(int.Parse(dreader["ClassID"].ToString()));

        ddlsubclass.SelectedValue = dreader["SubClassID"].ToString();
        tbclick.Text = dreader["Clicked"].ToString();
        tbDate.Text = dreader["AddDate"].ToString();
        tbspic.Text = dreader["SPic"].ToString();
        tbbpic.Text = dreader["BPic"].ToString();
        // The UserEmail column is shown in tbdes and is read back from there as usermail when
        // saving.
        tbdes.Text = dreader["UserEmail"].ToString();
        // The bit columns convert to the strings "True" or "False", so each checkbox is set by
        // comparing against "True".
        string aud = dreader["IsAudited"].ToString();
        if (aud == "True") cbisaudited.Checked = true;
        else cbisaudited.Checked = false;
        string rec = dreader["IsHeadLine"].ToString();
        if (rec == "True") cbheadline.Checked = true;
        else cbheadline.Checked = false;
        string rec2 = dreader["IsRecom"].ToString();
        if (rec2 == "True") cbisrecom.Checked = true;
        else cbisrecom.Checked = false;
        DropDownList1.SelectedValue = dreader["TitleColor"].ToString();
        // The link text holds the bare UserID, and btnAdd_Click parses it back with long.Parse, so
        // this text must stay a plain number.
        hluse.Text = dreader["UserID"].ToString();
        hluse.NavigateUrl = "User_View.aspx?UserID=" + dreader["UserID"].ToString();
        hluse.Target = "_blank";
        dreader.Close();
        dreader.Dispose();
    }
    #endregion

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("News.aspx");
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["NewsID"] != null)
        {
            long nid = long.Parse(Request.QueryString["NewsID"].ToString());

            string title = tbtitle.Text;
            string content = tbcontent.Text;
            int cid = int.Parse(ddlclass.SelectedValue);
            int sid = int.Parse(ddlsubclass.SelectedValue);
            long click = long.Parse(tbclick.Text);
            DateTime addDate = DateTime.Parse(tbDate.Text);
            // The user IP, finish flag, auto flag, comment count and score are passed as fixed
            // values (empty string, false, false, 0, 0), whatever the record held before.
            string usip = "";
            bool isaud;
            if (cbisaudited.Checked) isaud = true;
            else isaud = false;
            bool isrecom;
            if (cbisrecom.Checked) isrecom = true;
            else isrecom = false;
            bool isheadline;
            if(cbheadline.Checked)isheadline = true;
            else isheadline = false;
            string usermail = tbdes.Text;
            bool isfinish = false;
            bool isauto = false;
            int commcounts = 0;
            int score = 0;
            long uid = long.Parse(hluse.Text.Trim());
            string spic = tbspic.Text;
            string bpic = tbbpic.Text;
            string tc = DropDownList1.SelectedValue;
            bool wasrecom = false;
            // The record is read again before Update, because reading it afterward would return
            // the new IsRecom value. If no row is found, wasrecom stays false.
            SqlDataReader prev = NewsProvider.GetSingle(nid);
            if (prev.Read()) wasrecom = prev["IsRecom"].ToString() == "True";
            prev.Close();
            prev.Dispose();
            if (Update(title, content, cid, sid, click, addDate, isaud, isrecom, uid, usip, usermail, isfinish, commcounts, score, isauto, nid, spic, bpic, tc,isheadline))
            {
                // Points are awarded only on a change from not recommended to recommended, and
                // only when uid is not 0. For example, with RecomNewsScores of 5 and a current
                // user score of 20, the user is set to 25. Saving an item that was already
                // recommended awards nothing.
                if (uid != 0 && isrecom && !wasrecom)
                {
                    DataTable dtp = PSProvider.GetAll();
                    // The settings are taken from the first row of the PSProvider table.
                    int tjnews = int.Parse(dtp.Rows[0]["RecomNewsScores"].ToString());
                    dtp.Dispose();
                    int ipscore = Common.GetUserScores(uid);
                    int newscores = tjnews + ipscore;
                    UserProvider.UpdateUserScore(uid, newscores);
                }
                lblMsg.Text = Common.UpdateMsg(true) + "," + Common.AutoRedirectMsg(3);
                // The 3-second delay matches the message built by AutoRedirectMsg(3).
                Common.RedirectPage("News.aspx", 3);
            }
            else
            {
                lblMsg.Text = Common.UpdateMsg(false);
            }
        }
    }
    private bool Update(string title, string content, int cid, int sid, long click, DateTime addDate, bool isaud, bool isrecom, long uid, string userip, string usermail, bool isfinish, int commcounts, int score, bool isauto, long nid, string spic, string bpic, string tc,bool isheadline)
    {
        // The argument order changes here: nid moves from the middle of the list to the last
        // position expected by NewsProvider.Update.
        return NewsProvider.Update(title, content, cid, sid, click, addDate, isaud, isrecom, uid, userip, usermail, isfinish, commcounts, score, isauto, spic, bpic, tc, isheadline, nid);
    }
    protected void ddlclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindArea(int.Parse(ddlclass.SelectedValue));
    }
}
