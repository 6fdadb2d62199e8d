/*
 * Binds all regions from RegionProvider.Region_GetAll to the dlregion menu on every load,
 * swallowing any error.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class NavRent : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadRegion();
    }
    //出租信息area菜单
    private void LoadRegion()
    {

        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            // DataBind consumes the whole reader on the first pass, so Read then returns false and
            // the body runs once.
            do
            {
                dlregion.DataSource = dr;
                dlregion.DataBind();
            } while (dr.Read());
            dr.Close();
            
        }
        catch { }
    }
}
