/*
 * Fills help-page values for the markup. On first load it reads the site phone into SiteTel and
 * builds an HTML chat link from the SiteQQ setting into QQ. GetScoreOfOnePost returns the
 * points-per-post setting as text, or empty text on any error.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class UserCenter_Help : System.Web.UI.Page
{
    public string SiteTel;
    public string QQ;
    public string ScoreOfOnePost;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                SqlDataReader dr = SSProvider.GetQQEmailPhoneManager();
                dr.Read();
                SiteTel = dr["SitePhone"].ToString();
                // The SiteQQ value is placed both in the chat link's Uin parameter and in the
                // status image path.
                this.QQ = "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + dr["SiteQQ"].ToString() +
                    "&Site=&Menu=yes'  target=_blank><img border=0 SRC=http://wpa.qq.com/pa?p=1:" + dr["SiteQQ"].ToString() + ":10 ></a>";
                dr.Close();
                dr.Dispose();
            }
        }
        catch
        {

        }
    }
    public string GetScoreOfOnePost()
    {
        try
        {
            DataTable dt = BBSSettingsProvider.GetSetting();
            // Only the first settings row is used.
            string score = dt.Rows[0]["ScoreOfOnePost"].ToString();
            dt.Dispose();
            return score;
        }
        catch
        {
            return "";
        }
    }
}
