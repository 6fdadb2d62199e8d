/*
 * Mails an account's login details to the address typed in `tbacc`. The handler reads the user's
 * account, password and real name by email. It then reads the service mailbox settings and fills
 * the mail subject and body templates from them. It sends the message with jmail and redirects to
 * the tips page with a success or failure flag. Any exception, including an unknown address, shows
 * an error message in `Tips`.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class GetUserPwd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Common.EnterSubmit(this.tbacc,this.btnok,null);

    }

    /// <summary>
    /// Error text rendered by the markup when sending fails.
    /// </summary>
    public string Tips;

    protected void btnGet_Click(object sender, EventArgs e)
    {
        try
        {
            if (this.Page.IsValid)
            {
                // The lookup's `Read` result is unchecked. An address with no matching row makes
                // the column read throw, and the catch reports it as an input error.
                SqlDataReader read1 = UserProvider.GetPwdByEmail(tbacc.Text.Trim());
                    read1.Read();
                    string pwd = read1["LoginPwd"].ToString();
                    string account = read1["LoginAcc"].ToString();
                    string rname = read1["RealName"].ToString();
                    read1.Close(); read1.Dispose();
                    SqlDataReader read = SystemProvider.GetServiceEmail();
                    read.Read();
                    // The SMTP user name is the part of the service address before '@'. With '@'
                    // at index 7, it is the first 7 characters; with no '@', `pos` is -1 and
                    // `Substring` throws into the catch.
                    int pos = read["ServiceEmail"].ToString().IndexOf("@");
                    string sitename = Common.GetSiteName();

                    string siteurl = Common.GetSiteUrl();

                    jmail.Message m = new jmail.MessageClass();
                    m.From = read["ServiceEmail"].ToString();
                    m.AddRecipient(tbacc.Text, null, null);
                    m.MailServerUserName = read["ServiceEmail"].ToString().Substring(0, pos);
                    m.MailServerPassWord = read["EmailPwd"].ToString();
                    m.Subject = read["EmailTitle"].ToString().Replace("$SiteName$", sitename);
                    // Each `$...$` placeholder in the stored template is replaced in turn.
                    // `$SiteNameWithURL$` becomes an anchor whose href is the site URL and whose
                    // text is the site name.
                    m.HTMLBody = read["EmailContent"].ToString().Replace("$SiteName$", sitename)
                        .Replace("$UserAccount$", account).Replace("$UserPassword$", pwd).Replace("$RealName$", rname).Replace("$SiteUrl$", siteurl)
                        .Replace("$SiteNameWithURL$", "<a href="+siteurl+">"+sitename+"</a>");

                    m.ContentType = "text/html";

                    m.Charset = "gb2312";
                    // The SMTP host comes from the same settings row, so the reader is closed only
                    // after sending. `gps` and `gpf` are the success and failure flags passed to
                    // `Tips.aspx`.
                    bool sent = m.Send(read["EmailSMTP"].ToString(), false);
                    read.Close(); read.Dispose();
                    if (sent)
                    {
                        //success
                        Response.Redirect("Tips.aspx?flag=gps");
                    }
                    else
                    {
                        Response.Redirect("Tips.aspx?flag=gpf");
                    }
            }
        }
        catch
        {
            this.Tips = "<font color=red><b>发送失败，邮箱输入错误</b></font>";
        }
    }


}
