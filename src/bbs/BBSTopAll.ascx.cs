/*
 * Binds dltopall to BBSProvider.GetTopAll on every load, with no query-string scoping. The markup
 * calls FilterUser to show each row's author: the uip value when uid is "0", otherwise the account
 * name from GetUserLoginAcc, which is empty on any failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class BBS_BBSTopAll : System.Web.UI.UserControl
{
    protected DataList dltopall;

    protected void Page_Load(object sender, EventArgs e)
    {
        LoadTopAll();
    }
    private void LoadTopAll()
    {
        try
        {
            DataTable dtp = BBSProvider.GetTopAll();
            dltopall.DataSource = dtp.DefaultView;
            dltopall.DataBind();

            dtp.Dispose();


        }
        catch
        {
        }
    }
    public string FilterUser(string uid, string uip)
    {
        if (uid == "0")
            return uip;
        else
        {
            return GetUserLoginAcc(uid);
        }
    }
    private string GetUserLoginAcc(string uid)
    {
        try
        {
            // long.Parse throws on a non-numeric uid, and a missing row makes dr[0] throw. The
            // catch turns either case into an empty name.
            SqlDataReader dr = UserProvider.GetAccByID(long.Parse(uid));
            dr.Read();
            string acc = dr[0].ToString();
            dr.Dispose();

            return acc;
        }
        catch
        {

            return "";
        }
    }
    #region   页面类默认属性和方法
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion
}
