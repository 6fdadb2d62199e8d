/*
 * Admin page for the site-wide settings row: mail account, SMTP host, mail title and body, notice
 * text and link, and a two-way choice stored in TodayNewsCounts. It reads the first row through a
 * SqlDataReader on first load and writes all fields back through SystemProvider.Update.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class fenvanex_Sys : System.Web.UI.Page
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
                LoadData();
            }
        }
    }

    private void LoadData()
    {
        SqlDataReader dr = SystemProvider.GetAll();
        // A settings row is expected: the column reads follow Read directly.
        dr.Read();
        tbmail.Text = dr["ServiceEmail"].ToString();
        tbpwd.Text = dr["EmailPwd"].ToString();
        tbsmtp.Text = dr["EmailSMTP"].ToString();
        tbtitle.Text = dr["EmailTitle"].ToString();
        // The body is shown with &nbsp; turned into spaces and <br> into newlines, so the text box
        // holds plain line breaks.
        tbcontent.Text = dr["EmailContent"].ToString().Replace("&nbsp;", " ").Replace("<br>", "\n");
        tbaffiche.Text = dr["Affiche"].ToString();
        tbafficheulr.Text = dr["AfficheUrl"].ToString();
        // TodayNewsCounts equal to 1 selects the second radio item and any other value the first;
        // saving maps them back to 1 and 0.
        if (dr["TodayNewsCounts"].ToString() == "1")
        {
            rburl.Items[1].Selected = true;
        }
        else rburl.Items[0].Selected = true;

        dr.Close();
        dr.Dispose();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string mail = tbmail.Text;
        string pwd = tbpwd.Text;
        string smtp = tbsmtp.Text;
        string title = tbtitle.Text;
        // The same replacements run before saving, so the body is stored with spaces and newlines
        // rather than those markup forms.
        string content = tbcontent.Text.Replace("&nbsp;", " ").Replace("<br>", "\n");
        string affiche = tbaffiche.Text;
        string afficheurl = tbafficheulr.Text;
        int url = 0;
        if (rburl.Items[0].Selected) url = 0;
        else url = 1;
        if (SystemProvider.Update(mail, pwd, smtp, title, content, affiche, afficheurl, url))
        {
            Label2.Text = "更新成功";
        }
        else
        {
            Label2.Text = "系统错误，更新失败";
        }
    }
}
