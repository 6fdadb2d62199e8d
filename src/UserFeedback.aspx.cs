/*
 * Collects an email and feedback text and stores them through FBProvider. When a url query value
 * is present, the content box is pre-filled with a report template that contains that url. The
 * site name is read on first load. Success redirects to a tips page, and failure shows an error in
 * Label1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


public partial class userfeedback : System.Web.UI.Page {
    public string SiteName;
     
    private void LoadSiteName() {
        try {
            SqlDataReader dr = SSProvider.GetSiteName();
            dr.Read();
            SiteName = dr[0].ToString();
            dr.Close();
            dr.Dispose();
        } catch {

        }
    }
    protected void Page_Load(object sender, EventArgs e) {
        if (!IsPostBack) {
            loaddata();
            LoadSiteName();
        }
    }

    private void loaddata() {
        // Without a url value the content box keeps whatever the markup gives it.
        if(Request.QueryString["url"] != null) {
            string url = Request.QueryString["url"].ToString();
            tbcontent.Text = "我要举报该信息，链接为：\n";
            tbcontent.Text += url + "\n原因为：";
        }
    }
    protected void btnAddlink_Click(object sender, EventArgs e) {
        string mail = tbmail.Text.Trim();
        // The "\n" breaks in the pre-filled template are stored as <br>, and spaces as &nbsp;.
        string content = tbcontent.Text.Replace(" ", "&nbsp;").Replace("\n", "<br>");
        DateTime adate = DateTime.Now;
        // There is no try here, so a provider exception is not caught in this handler. Only a
        // false return shows the label text.
        if(AddFB(mail, content, adate)) {
            Response.Redirect("Tips.aspx?flag=afbs");
        }else {
            Label1.Text = "系统错误，提交失败";
        }
    }

    private bool AddFB(string mail, string content, DateTime adate) {
        return FBProvider.Add(mail, content, adate);
        
    }
}
