/*
 * Admin page for changing the admin password. The name box is prefilled from the AdminLogin
 * cookie. On submit the old password is checked by looking up the name and password through
 * AdminProvider.GetAccInfo, and only on a match is the new one stored, after which the form is
 * cleared and Common.RedirectPage is called with login.aspx and 3.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class fenvanex_UpdatePP : System.Web.UI.Page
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
                bind();
            }
        }
    }
    private void bind()
    {
        tbName.Text = Common.GetCookie("AdminLogin").ToString();
    }
    private bool Updatepwd(string n, string p)
    {
        return AdminProvider.UpdatePwd(n, p);
    }
    private string IsRight(string n, string p)
    {
        SqlDataReader dr = AdminProvider.GetAccInfo(n, p);
        // A returned row means the name and old password matched and its AdminAcc is returned; an
        // empty string signals no match.
        string s = dr.Read() ? dr["AdminAcc"].ToString() : "";
        dr.Close();
        dr.Dispose();
        return s;
    }
    private void Clear()
    {
        tbName.Text = "";
        tbOld.Text = "";
        tbNew1.Text = "";
        tbPwd2.Text = "";
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // IsValid reflects the page's validators, so nothing is checked or saved until they pass.
        if (this.Page.IsValid)
        {
            if (IsRight(tbName.Text.Trim(), tbOld.Text.Trim()) != "")
            {
                // Values are trimmed before both the check and the update, so leading or trailing
                // spaces in a password are dropped.
                if (Updatepwd(tbName.Text.Trim(), tbNew1.Text.Trim()))
                {
                    Label2.Text = "密码更新成功，请重新登陆,3秒钟后自动转向登陆页面";
                    Clear();
                    Common.RedirectPage("login.aspx", 3);
                }
                else
                {
                    Label2.Text = "系统错误，更新失败";
                }
            }
            else
            {
                Label2.Text = "原密码输入错误";
            }
        }
    }
}
