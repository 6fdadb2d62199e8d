/*
 * Reads the site name and the QQ groups text from two settings readers on first load into public
 * fields for the markup; an error in the first read skips the second, leaving qq null.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class qqgroup : System.Web.UI.Page
{
    public string qq;
    public string SiteName;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadSiteName();
        }

    }
    //获取网站名字
    private void LoadSiteName()
    {
        try
        {
            SqlDataReader dr = SSProvider.GetSiteName();
            dr.Read();
            // Only the first column of the first row is used.
            SiteName = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            //加载QQ群
            SqlDataReader dr1 = SSProvider.GetBeiAnCopyrightsQQGroups();
            dr1.Read();
            qq = dr1["QQGroups"].ToString();
            dr1.Close();
            dr1.Dispose();

        }
        catch
        {
        }
    }
}
