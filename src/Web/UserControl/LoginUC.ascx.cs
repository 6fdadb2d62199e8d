/*
 * Shows either a login box or a greeting for the user named in the UserLogin cookie. BindLoginMsg
 * runs on every load. When the cookie is set, it hides the login controls and builds LoginMsg as
 * HTML links, adding shop, message and commission links only for agents. btnLogin_Click1 checks
 * the credentials through DoLogin and updates the login count. It then writes the cookie, the
 * session value and the forms-auth ticket before redirecting to the tips page. A failed credential
 * check redirects to the tips page with an error flag instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data.SqlClient;
public partial class LoginUC : System.Web.UI.UserControl
{
    /// <summary>
    /// HTML fragment; stays null for guests or when building it fails.
    /// </summary>
    public string LoginMsg;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        //Bind
        BindLoginMsg();
    }

    private void BindLoginMsg()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                long userid = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
                //隐藏登陆框
                tbAcc.Visible = tbPwd.Visible = false;
                btnLogin.Visible = false;
                btnreg.Visible = false;

                //判断是否是会员
                SqlDataReader dr = UserProvider.GetUserType(Common.GetCookie("UserLogin").ToString());
                // If no user row matches, reading IsAgent throws. The catch then leaves LoginMsg
                // null while the login box is already hidden.
                dr.Read();
                string checkAgent = dr["IsAgent"].ToString();
                //End

                System.Text.StringBuilder tempmsg = new System.Text.StringBuilder();

                tempmsg.Append("<font color=red>" + Common.GetCookie("UserLogin").ToString() + "</font>");
                tempmsg.Append("，您好！");
                tempmsg.Append("<a href=" + Common.GetSiteUrl() + "/pub.aspx><u>发布信息</u></a> ");
                if (checkAgent == "True")
                {

                    tempmsg.Append("<a href=" + FormatUrl.ShowAgent(userid) + " target=_blank>我的网店</a>");

                    tempmsg.Append("<a href=" + FormatUrl.MyUCenter() + "><font color=red>(管理)</font></a>&nbsp;&nbsp;");


                    tempmsg.Append(" <a href=MyMsgBox.aspx>消息<font color=red>(" + Common.GetUserMsgCounts(userid) + ")</font></a> ");
                    tempmsg.Append(" <a href=MyWT.aspx>委托<font color=red>(" + Common.GetUserWTCounts(userid) + ")</font></a> ");
                }
                else
                {
                    tempmsg.Append("<a href=" + FormatUrl.MyUCenter() + ">我的管理中心</a> ");
                }
                tempmsg.Append("  <a href=" + Common.GetSiteUrl() + "/users_order.aspx><font color=blue>充值</font></a>  ");
                tempmsg.Append("  <a href=" + Common.GetSiteUrl() + "/logout.aspx>退出</a> ");
                LoginMsg = tempmsg.ToString();
                //关闭
                dr.Close();
                dr.Dispose();
            }
        }
        catch { }
    }


    protected void btnLogin_Click1(object sender, EventArgs e)
    {
        try
        {
            if (DoLogin(tbAcc.Text.Trim(), tbPwd.Text))
            {
                // The cookie, session and auth ticket are written only when UpdateLoginCounts
                // reports success. If it returns false, nothing is written and no redirect
                // happens.
                if (UserProvider.UpdateLoginCounts(tbAcc.Text.Trim()))
                {
                    Common.WriteCookie("UserLogin", tbAcc.Text.Trim());
                    Session["UserLogin"] = tbAcc.Text.Trim();
                    FormsAuthentication.SetAuthCookie(tbAcc.Text.Trim(), true);
                    // Passes the current raw URL to the tips page as the from value.
                    Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=ls&from=" + Request.RawUrl);
                }
            }

            else
            {
                Response.Redirect(Common.GetSiteUrl() + "/Tips.aspx?flag=lerror&from=" + Request.RawUrl);
            }
        }
        catch { }
    }
    protected void btnreg_Click1(object sender, EventArgs e)
    {
        Response.Redirect(FormatUrl.RegisterUrl());
    }

    /// <summary>
    /// Any matching row from ValidateUser counts as a valid login. A query failure is treated as a
    /// rejection.
    /// </summary>
    private bool DoLogin(string acc, string pwd)
    {
        try
        {
            DataTable dt = UserProvider.ValidateUser(acc, pwd);
            int r = dt.Rows.Count;
            dt.Dispose();
            if (r > 0)
            {
                return true;
            }
            else return false;
        }
        catch { return false; }

    }

}
