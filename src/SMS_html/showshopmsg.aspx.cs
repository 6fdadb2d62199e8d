/*
 * Shows one stored message to a logged-in agent. Page_Load checks the login cookie, then LoadData
 * fills the four public fields from the row named by the MsgID query value. UpdateIsRea marks that
 * message read only when content was filled. Visitors without the cookie are sent to the login
 * page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class showshopmsg : System.Web.UI.Page
{
    /// <summary>
    /// These fields stay null unless the message row belongs to the cookie's user.
    /// </summary>
    public string subContent;
    public string mail;
    public string adate;
    public string content;
    #region 初始化数据

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                if (Common.GetCookie("UserLogin") != "")
                {
                    if (Common.ValidaIsAgent(Common.GetCookie("UserLogin").ToString()))
                    {
                        LoadData();
                        // content stays null when the row is missing or owned by another user, so
                        // only the owner's own message gets its read flag set.
                        if (content != null) UpdateIsRea();
                    }
                }
                else
                {
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
        }
        catch
        {
        }
    }
    #endregion


    private void UpdateIsRea()
    {
        try
        {
            if (Request.QueryString["MsgID"] != null)
            {
                long msgid = long.Parse(Request.QueryString["MsgID"].ToString());
                MsgProvider.UpdateIsRead(msgid, true);
            }
        }
        catch
        {
        }
    }

    private void LoadData()
    {
        try
        {
            if (Request.QueryString["MsgID"] != null)
            {
                long msgid = long.Parse(Request.QueryString["MsgID"].ToString());
                SqlDataReader sdr = MsgProvider.GetSingle(msgid);
                // The row's UserID must equal the user ID taken from the login cookie before any
                // field is set.
                if (sdr.Read() && sdr["UserID"].ToString() == Common.GetUserID(Common.GetCookie("UserLogin")).ToString())
                {
                    // subContent holds Msg passed through Common.myStringWidthoutDot with limit
                    // 30, while content keeps the full text.
                    subContent = Common.myStringWidthoutDot(sdr["Msg"].ToString(), 30);
                    mail = sdr["Email"].ToString();
                    adate = sdr["AddDate"].ToString();
                    content = sdr["Msg"].ToString();
                }
                sdr.Close();
                sdr.Dispose();
            }
        }
        catch
        { }
    }

}
