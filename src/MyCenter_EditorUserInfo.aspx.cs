/*
 * Shows and updates the logged-in user's profile. Loaddata fills the boxes from the stored user on
 * first load and builds UserType for agents, sending anonymous visitors to login. On submit, the
 * current password typed in tboldpwd must be longer than four characters and match the account
 * through UserProvider.ValidateUser. Only then does UserProvider.UpdateUserSomeInfo write the
 * contact fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class MyCenter_EditorUserInfo : System.Web.UI.Page
{
    /// <summary>
    /// Set only for agents, so it stays null for ordinary users.
    /// </summary>
    public string UserType;
    public string Tip;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Loaddata(); 
        }
    }
    private void Loaddata()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                long Userid = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
                SqlDataReader dr = UserProvider.GetSingleUser(Userid);
                dr.Read();

                tbacc.Text = dr["LoginAcc"].ToString();
                //加载真实姓名
                tbrealname.Text = dr["RealName"].ToString();
                //加载电话
                tbtel.Text = dr["Tel"].ToString();
                //加载手机
                tbmobile.Text = dr["Mobile"].ToString();
                tbmail.Text = dr["Email"].ToString();
                tbmsn.Text = dr["Msn"].ToString();
                tbqq.Text = dr["QQ"].ToString();

                // Agents see their degree. When AgentDegree is "False", an upgrade link is
                // appended to UserType as raw HTML.
                if (dr["IsAgent"].ToString() == "True")
                {
                    UserType = "您是" + Common.FilterDegree(dr["AgentDegree"].ToString());
                    if (dr["AgentDegree"].ToString() == "False")
                    {
                        UserType += "  <a href=MyCenter_BeVIP.aspx><font color=red>升级为金牌会员</font></a>";
                    }
                }

                dr.Close();
                dr.Dispose();
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
        catch
        {
        }
    }
    //验证密码
    private bool ValidatePwd(string acc, string pwd)
    {
        try
        {
            // True when ValidateUser returns any row for the account and password. Any exception
            // counts as a failed check.
            DataTable dt = UserProvider.ValidateUser(acc, pwd);
            int counts = dt.Rows.Count;
            dt.Dispose();
            if (counts > 0)
                return true;
            else
                return false;
        }
        catch
        {
            return false;
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                if (this.Page.IsValid)
                {
                    // A password of four characters or fewer ends the handler silently, with no
                    // Tip.
                    if (tboldpwd.Text.Length > 4)
                    {
                        //是合法用户
                        if (ValidatePwd(tbacc.Text.Trim(), tboldpwd.Text))
                        {
                            UserObject uo = new UserObject();
                            uo.LoginAcc = tbacc.Text.Trim();
                            // The verified current password is passed as LoginPwd, so this form
                            // never changes it.
                            uo.LoginPwd = tboldpwd.Text;
                            uo.RealName = tbrealname.Text.Trim();
                            uo.Tel = tbtel.Text;
                            uo.Mobile = tbmobile.Text;
                            uo.Email = tbmail.Text;
                            uo.Msn = tbmsn.Text;
                            uo.QQ = tbqq.Text;
                            // The row to update is chosen by the cookie's user ID, not by the
                            // account text.
                            uo.UserID = Common.GetUserID(Common.GetCookie("UserLogin").ToString());

                            if (UserProvider.UpdateUserSomeInfo(uo))
                            {
                                Tip = "更新成功";
                            }
                            else
                            {
                                Tip = "输入错误，更新失败";
                                return;
                            }
                        }
                        else
                        {
                            Tip = "密码输入错误，更新失败";
                            return;
                        }
                    }
                }
            }

        }
        catch
        {
        }
    }
}
