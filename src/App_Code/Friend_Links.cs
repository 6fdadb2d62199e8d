using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;



/// <summary>
/// Page that lists audited friend links and takes new link submissions, which are stored unaudited.
/// </summary>
public class Friend_Links : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected CompanyHeader CompanyHeader1;
    protected CompanyLeft CompanyLeft1;
    protected System.Web.UI.WebControls.DataList dllinks;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.TextBox tbsname;
    protected System.Web.UI.WebControls.TextBox tbaddress;
    protected System.Web.UI.WebControls.Button btnAddlink;
    protected CompanyFooter CompanyFooter1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    public string SiteName;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get{ return this.Context.ApplicationInstance;}
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadSiteName();
        }
    }

    /// <summary>
    /// Runs on first load only. Because the catch is empty, any error leaves SiteName, the list and
    /// the label as they were.
    /// </summary>
    private void LoadSiteName()
    {
        try
        {
            SqlDataReader dr = SSProvider.GetSiteName();
            // Only the first column of the first row is used as the site name.
            dr.Read();
            SiteName = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            //链接名
            DataTable dt = LinkProvider.GetByIsAudited(true);
            dllinks.DataSource = dt.DefaultView;
            dllinks.DataBind();
            dt.Dispose();
            // The confirmation shows only when a and u equal the exact values that
            // btnAddlink_Click appends on its redirect, so the two must be kept in step.
            if (Request.QueryString["a"] != null || Request.QueryString["u"] != null)
            {
                if (Request.QueryString["a"].ToString() == "s" && Request.QueryString["u"].ToString() == "6723DS6Fdff823")
                {
                    this.Label1.Text = "您的申请已提交，请等待审核";
                }
            }
        }
        catch
        {
        }
    }

    private bool AddLink(string sname, string surl, System.DateTime adate, int num)
    {
        try
        {
            // Links are added with the audited flag false, so they stay out of the list until
            // audited.
            return LinkProvider.Add(sname, surl, adate, false, num);
        }
        catch
        {
            return false;
        }
    }
    
    protected void btnAddlink_Click(object sender, EventArgs e)
    {
        try
        {
            string sname = tbsname.Text.Trim();
            string surl = tbaddress.Text;
            DateTime adate = System.DateTime.Now;
            // Every submitted link gets the same fixed num of 999.
            int num = 999;
            if (this.AddLink(sname, surl, adate, num))
            {
                // Redirecting after a successful add shows the confirmation on a fresh GET, so a
                // refresh does not post the form again.
                Response.Redirect(FormatUrl.LinksUrl() + "?a=s&u=6723DS6Fdff823");
            }
            else
            {
                Label1.Text = "很抱歉，提交失败，请<a href=" + FormatUrl.GetFeedBackUrl() + ">点击此处给本站留言</a>";
                return;
            }
        }
        catch
        {
        }
    }
}
