/*
 * Form for starting a new forum thread. On first load it applies the posting settings, disabling
 * the form for visitors without a login cookie when login is required. It then fills the class
 * dropdown and its subclasses, and preselects and locks the class from the query string.
 * Submitting reads the settings again and stores the post as audited or pending. When posts need
 * no audit it credits the poster's score, then redirects to a tips page with the outcome. The
 * settings array holds audit flag, login flag and score per post at indexes 0, 1 and 2.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class BBS_Post : System.Web.UI.Page
{
    /// <summary>
    /// HTML telling visitors to log in or register, rendered by the page; stays null when posting
    /// is open to them.
    /// </summary>
    public string Msg;
    /// <summary>
    /// HTML line naming and linking the selected class, built at the end of LoadQueryClass.
    /// </summary>
    public string Current;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.IsBBSClosed())
            {
                Response.Redirect(Common.GetSiteUrl() + "/tips.aspx?flag=bbsclosed");
            }
            else
            {
                // LoadClass must bind the class dropdown before LoadQueryClass selects and
                // disables an entry in it.
                LoadMsg();
                LoadClass();
                LoadQueryClass();
            }
        }
    }

    private void LoadQueryClass()
    {
        try
        {
            // A lone c value preselects and locks that class and loads its subclasses, leaving the
            // first subclass selected.
            if ((Request.QueryString["c"] != null) && (Request.QueryString.Count == 1))
            {
                ddlclass.SelectedValue = Request.QueryString["c"].ToString();
                ddlclass.Enabled = false;
                LoadSubClass(int.Parse(Request.QueryString["c"].ToString()));
            }
            else if ((Request.QueryString["s"] != null) && (Request.QueryString.Count == 1))
            {
                //通过sid获得cid
                DataTable dt = BBSSubClassProvider.GetSingle(int.Parse(Request.QueryString["s"].ToString()));
                // The parent class id is read from the subclass row so the class can be selected
                // and its subclasses bound before the subclass itself is selected.
                int cid = int.Parse(dt.Rows[0]["Cid"].ToString());
                dt.Dispose();

                this.ddlclass.SelectedValue = cid.ToString();
                ddlclass.Enabled = false;
                LoadSubClass(cid);
                ddlsubclass.SelectedValue = Request.QueryString["s"].ToString();
            }
            else if((Request.QueryString["c"] != null) && (Request.QueryString["s"] != null))
            {                
                // Reached when both c and s are present and the query has more than one key, as in
                // the PostUrl link built by the thread view page. The class is locked and the
                // subclass preselected.
                string cid = Request.QueryString["c"].ToString();
                string sid = Request.QueryString["s"].ToString();

                ddlclass.SelectedValue = cid;
                ddlclass.Enabled = false;
                LoadSubClass(int.Parse(cid));
                ddlsubclass.SelectedValue = sid;
            }

            // Runs whichever branch matched, or none. A non-numeric id or a value missing from a
            // dropdown throws before this, leaving Current null.
            this.Current = "您正在 <a href=" + FormatUrl.BBSClassUrl(ddlclass.SelectedValue) + " style=color:red;>" + ddlclass.SelectedItem.Text + "</a> 版块发表贴子";
        }
        catch { }
    }

    private void LoadClass()
    {
        try
        {
            // Binds every class with CName shown and Cid as value, then loads subclasses for the
            // selected class, the first one by default.
            DataTable dt = BBSClassProvider.GetAll();
            this.ddlclass.DataSource = dt.DefaultView;
            this.ddlclass.DataTextField = "CName";
            this.ddlclass.DataValueField = "Cid";
            this.ddlclass.DataBind();
            dt.Dispose();

            // With no classes SelectedValue is empty, int.Parse throws and the catch leaves the
            // subclass list unbound.
            LoadSubClass(int.Parse(ddlclass.SelectedValue));
        }
        catch { }
    }

    private void LoadSubClass(int cid)
    {
        try
        {
            // Rebinds the subclass dropdown with SName shown and Sid as value for one class;
            // errors are swallowed.
            DataTable dt = BBSSubClassProvider.GetByCid(cid);
            this.ddlsubclass.DataSource = dt.DefaultView;
            this.ddlsubclass.DataTextField = "SName";
            this.ddlsubclass.DataValueField = "Sid";
            this.ddlsubclass.DataBind();
            dt.Dispose();
        }
        catch { }
    }

    protected void ddlclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Runs on postback after another class is picked, replacing the subclass items with those
        // of the new class.
        LoadSubClass(int.Parse(ddlclass.SelectedValue));
    }

    private void LoadMsg()
    {
        string[] bbsSets = BBSSet();
        
        //是否需要登录
        if (bbsSets[1].ToString() == "True")
        {
            // An empty UserLogin cookie value counts as not logged in. The button, title box and
            // both dropdowns are disabled so nothing can be sent from this form.
            if (Common.GetCookie("UserLogin") == "")
            {
                this.Msg = "本论坛需要登录才能发表，请先 <a href=" + FormatUrl.LoginUrl() + " style=color:blue;>[登录]</a> ";
                this.Msg += "<a href=" + FormatUrl.RegisterUrl() + " style=color:blue;>[注册]</a> ";

                this.btnreply.Enabled = false;
                this.btnreply.Text = "请先登录";
                this.TextBox2.Enabled = false;
                this.ddlclass.Enabled = this.ddlsubclass.Enabled = false;
            }
        }
    }

    private string[] BBSSet()
    {
        try
        {
            // Reads the single settings row as text, in the order IsAuditedPost, IsLoginPost,
            // ScoreOfOnePost; returns null on any failure.
            DataTable dt = BBSSettingsProvider.GetSetting();
            string[] bbsSets = new string[3];
            bbsSets[0] = dt.Rows[0]["IsAuditedPost"].ToString();
            bbsSets[1] = dt.Rows[0]["IsLoginPost"].ToString();
            bbsSets[2] = dt.Rows[0]["ScoreOfOnePost"].ToString();
            dt.Dispose();
            return bbsSets;
        }
        catch
        {
            return null;
        }
    }
    
    protected void btnreply_Click(object sender, EventArgs e)
    {
        try
        {
            // Only the title goes through Common.FilterDanger; the body is stored as the editor
            // returns it.
            string title = Common.FilterDanger(this.TextBox2.Text.Trim());
            string content = this.FreeTextBox1.Text;
            DateTime addDate = DateTime.Now;
            string[] BBSSets = BBSSet();
            long uid = 0;
            // Visitors without the cookie post with uid 0, which the thread pages render as the
            // anonymous label.
            if (Common.GetCookie("UserLogin") != "") uid = Common.GetUserID(Common.GetCookie("UserLogin"));
            string uip = Request.UserHostAddress;
            // New posts start with one click and no replies, are not recommended, pinned or
            // locked, and take the current time as their last-reply date.
            int clicked = 1;
            bool isrecom = false;
            bool isaudited = false;
            // A post is stored as audited only when the audit setting reads exactly "False"; any
            // other text leaves it pending.
            if (BBSSets[0].ToString() == "False") isaudited = true;
            bool istop = false;
            bool istopall = false;
            bool islock = false;
            string from = this.RadioButtonList1.SelectedValue;
            int cid = int.Parse(this.ddlclass.SelectedValue);
            int sid = int.Parse(this.ddlsubclass.SelectedValue);
            int replycounts = 0;
            DateTime lastreplydate = DateTime.Now;
            string titlecolor = "";
            string lastreplyuser = "";
 
            // An empty body adds nothing and skips the redirect, so the form is simply shown
            // again.
            if (this.FreeTextBox1.Text != "")
            {
                if (this.AddPost(title, content, addDate, uid, uip, clicked, isrecom, isaudited, istop, istopall, islock, from, cid, sid, replycounts, lastreplydate, titlecolor, lastreplyuser))
                {
                    // Score is credited only when posts need no audit and only to logged-in users,
                    // e.g. current score 40 with ScoreOfOnePost 5 writes 45. Pending posts
                    // redirect with aud=t added.
                    if (BBSSets[0].ToString() == "False")
                    {
                        if (uid != 0)
                        {
                            int curscore = Common.GetUserScores(uid);
                            int addscore = int.Parse(BBSSets[2].ToString());
                            int lastscore = curscore + addscore;
                            UpdateUserScore(uid, lastscore);
                        }
                        // Response.Redirect ends the response with a ThreadAbortException; the
                        // runtime rethrows it past the empty catch below, so the redirect still
                        // happens.
                        Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=bbspostsucc");
                    }
                    else Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=bbspostsucc&aud=t");
                }
                else
                {
                    // Reached when BBSProvider.Add returns false or throws, since AddPost turns
                    // exceptions into false.
                    Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=bbspostfail");
                }
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Converts any exception from BBSProvider.Add into false so the caller sends the visitor to
    /// the failure tip.
    /// </summary>
    private bool AddPost(string title, string content, DateTime addDate, long uid, string uip, int clicked, bool isrecom, bool isaudited, bool istop, bool istopall, bool islock, string from, int cid, int sid, int replycounts, DateTime lastreplydate, string titlecolor, string lastreplyuser)
    {
        try
        {
            return BBSProvider.Add(title, content, addDate, uid, uip, clicked, isrecom, isaudited, istop, istopall, islock, from, cid, sid, replycounts, lastreplydate, titlecolor, lastreplyuser);
        }
        catch
        {
            return false;
        }
    }

    private bool UpdateUserScore(long uid, int lastscore)
    {
        // The caller passes the new total (current score plus bonus), not the bonus alone; the
        // result is ignored.
        return UserProvider.UpdateUserScore(uid, lastscore);
    }
}
