using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Footer : System.Web.UI.UserControl
{
    public string SiteName, SiteUrl, Copyrights, BeiAn, QQGroups;
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadData();
    }
    /// <summary>
    /// 加载数据
    /// </summary>
    private void LoadData()
    {
        try
        {
            // 基本信息
            SqlDataReader basicdr = SSProvider.GetSiteNameSiteUrlSiteLogo();
            basicdr.Read();
            SiteName = basicdr["SiteName"].ToString();
            SiteUrl = basicdr["SiteUrl"].ToString();
            basicdr.Close(); basicdr.Dispose();
            //BeiAn and Copyrights
            SqlDataReader  bcdr= SSProvider.GetBeiAnCopyrightsQQGroups();
            // As with the first reader, only one row is read, and a missing row throws into the
            // catch.
            bcdr.Read();
            Copyrights = bcdr["Copyrights"].ToString();
            BeiAn = bcdr["BeiAn"].ToString();
            QQGroups = bcdr["QQGroups"].ToString();
            bcdr.Close(); bcdr.Dispose();
        }
        catch { }
    }

    
}
