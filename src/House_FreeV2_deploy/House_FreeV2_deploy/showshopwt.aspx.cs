/*
 * Shows one commission record, chosen by the WTID query string, to logged-in agents and charges
 * them points for the first viewing. Page_Load runs checkuserscore, then LoadData, then
 * UpdateIsRea. The order matters because the charge depends on GetIsRead seeing the record as
 * unread, and UpdateIsRea then marks it read so later views are free. Logged-in non-agents get a
 * page with null fields, and visitors without the login cookie are sent to login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class showshopwt : System.Web.UI.Page
{
    public string subContent;
    public string firstname;
    public string tel;
    public string mail;
    public string regions;
    public string price;
    public string adate;
    public string content;
    public string Tips;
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
                        checkuserscore();
                        LoadData();
                        UpdateIsRea();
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

    private void checkuserscore()
    {
        try
        {
            long userid = Common.GetUserID(Common.GetCookie("UserLogin"));
            SqlDataReader dr = UserProvider.GetUserScore(userid);
            dr.Read();
            string uscore = dr[0].ToString();
            // A score of exactly "0" is let through when the record is already read; otherwise the
            // visitor is sent to a tips page.
            if (uscore == "0")
            {
                dr.Close();
                if (!GetIsRead())
                {
                    Response.Redirect("Tips.aspx?flag=noscoreofviewwt");
                }
            }
            else
            {
                // A score below the cost is redirected even for an already-read record. Example:
                // with a cost of 10, a score of 50 and an unread record, the new score is 40.
                if (int.Parse(uscore) < Common.GetRecomAgentScore())
                {
                    dr.Close();
                    Response.Redirect("Tips.aspx?flag=noengscoreofviewwt");
                }
                else
                {
                    if (!GetIsRead())
                    {
                        this.UpdateUserScore(userid, int.Parse(uscore));
                    }
                }
                dr.Close();
            }
        }
        catch
        {
        }
    }

    private void UpdateIsRea()
    {
        try
        {
            if (Request.QueryString["WTID"] != null)
            {
                long WTID = long.Parse(Request.QueryString["WTID"].ToString());
                WeiTouProvider.UpdateIsRead(WTID, true);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns the record's IsRead flag; it returns false when WTID is missing, is not a number or
    /// the lookup fails, so such views are charged.
    /// </summary>
    private bool GetIsRead()
    {
        try
        {
            if (Request.QueryString["WTID"] != null)
            {
                long WTID = long.Parse(Request.QueryString["WTID"].ToString());
                SqlDataReader dr = WeiTouProvider.GetSingle(WTID);
                dr.Read();
                bool t = bool.Parse(dr["IsRead"].ToString());
                dr.Close();
                dr.Dispose();
                if (t) return true;
                return false;
            }
            else
            {
                return false;
            }
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Callers reach this only when uscore is at least the cost, so the new score is never
    /// negative.
    /// </summary>
    private void UpdateUserScore(long uid, int uscore)
    {
        try
        {
            int updflag = Common.GetRecomAgentScore();
            int newscore = uscore - updflag;
            UserProvider.UpdateUserScore(uid, newscore);
        }
        catch
        {
        }
    }

    private void LoadData()
    {
        try
        {
            if (Request.QueryString["WTID"] != null)
            {
                long WTID = long.Parse(Request.QueryString["WTID"].ToString());
                SqlDataReader dr = WeiTouProvider.GetSingle(WTID);
                dr.Read();
                // subContent is Content passed through Common.myStringWidthoutDot with 30, while
                // content keeps the full text.
                this.subContent = Common.myStringWidthoutDot(dr["Content"].ToString(), 30);
                this.firstname = dr["FirstName"].ToString();
                this.tel = dr["Tel"].ToString();
                this.mail = dr["Email"].ToString();
                this.regions = dr["Regions"].ToString();
                this.price = dr["Price"].ToString();
                this.adate = dr["AddDate"].ToString();
                this.content = dr["Content"].ToString();

                dr.Close();
                dr.Dispose();
            }
        }
        catch
        {
        }
    }
}
