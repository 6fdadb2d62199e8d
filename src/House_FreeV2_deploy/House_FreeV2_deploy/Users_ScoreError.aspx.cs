/*
 * For logged-in visitors, loads the site's QQ number and phone from the first settings row: QQ
 * becomes HTML for a QQ chat link with a status image, and Tel holds the phone text. Visitors
 * without the login cookie, or any read error, leave both fields null.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Users_ScoreERROR : System.Web.UI.Page
{
    public string Tel;
    public string QQ;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                laoddata();
            }
        }
    }

    private void laoddata()
    {
        try
        {
            SqlDataReader dr;
            dr = SSProvider.GetQQEmailPhoneManager();
            dr.Read();
            QQ = "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + dr["SiteQQ"].ToString() + "&Site=&Menu=yes'  target=_blank><img border=0 SRC=http://wpa.qq.com/pa?p=1:" + dr["SiteQQ"].ToString() + ":10 ></a>";
            Tel = dr["SitePhone"].ToString();
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
}
