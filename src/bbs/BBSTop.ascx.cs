/*
 * Binds dltop, on every load, to one of BBSProvider's top queries, chosen by the query string. A
 * Cid value selects one class; otherwise a Sid value selects one subclass, and with neither the
 * unscoped query is used. The markup calls FilterUser to show each row's author as an account
 * name, or as the uip value when uid is "0".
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

public partial class BBS_BBSTop : System.Web.UI.UserControl
{
    protected DataList dltop;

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
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadTop();
    }
    private void LoadTop()
    {
        // Cid wins when both values are present. The parses sit outside the loaders' try blocks,
        // so a non-numeric Cid or Sid throws out of Page_Load.
        if (Request.QueryString["Cid"] != null)
        {
            int cid = int.Parse(Request.QueryString["Cid"].ToString());
            LoadClassTop(cid);
        }
        else if (Request.QueryString["Sid"] != null)
        {
            int sid = int.Parse(Request.QueryString["Sid"].ToString());
            LoadSubClassTop(sid);
        }
        else
        {
            LoadAllTop();
        }
    }
    private void LoadAllTop()
    {
        try
        {
            DataTable dtp = BBSProvider.GetTop();
            dltop.DataSource = dtp.DefaultView;
            dltop.DataBind();

            dtp.Dispose();


        }
        catch
        {
        }
    }
    private void LoadClassTop(int cid)
    {
        try
        {
            DataTable dtp = BBSProvider.GetTopByCid(cid);
            dltop.DataSource = dtp.DefaultView;
            dltop.DataBind();

            dtp.Dispose();


        }
        catch
        {
        }
    }
    private void LoadSubClassTop(int sid)
    {
        try
        {
            DataTable dtp = BBSProvider.GetTopBySid(sid);
            dltop.DataSource = dtp.DefaultView;
            dltop.DataBind();

            dtp.Dispose();


        }
        catch
        {
        }
    }
    public string FilterUser(string uid,string uip)
    {
        // A uid of "0" returns uip without any account lookup.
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
            // Reads the first column of the first row as the account name. A non-numeric uid or a
            // missing row gives an empty string.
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
}
