/*
 * Builds the site map page. On first load it reads the site name and binds five data lists: one
 * with classes and four with the full region list, each through its own reader. Every loader
 * swallows its exceptions, so one failing query leaves only its own list, or the site name, empty.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class SiteMap : System.Web.UI.Page
{
    public string SiteName; 

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadSiteName();
            LoadClass();
            LoadRentRegion();
            LoadAgentRegion();
            LoadLouPanRegion();
            LoadSellRegion();
        }
    }
    /// <summary>
    /// The four region loaders differ only in their target list. Each calls Region_GetAll for a
    /// fresh reader, since a SqlDataReader is forward-only and cannot be reused after binding.
    /// </summary>
    private void LoadSellRegion()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                dlsellregionlist.DataSource = dr;
                dlsellregionlist.DataBind();
            } while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    private void LoadAgentRegion()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                dlagentregionlist.DataSource = dr;
                dlagentregionlist.DataBind();
            } while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    private void LoadLouPanRegion()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                dllpregionlist.DataSource = dr;
                dllpregionlist.DataBind();
            } while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    private void LoadRentRegion()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                dlzfregionlist.DataSource = dr;
                dlzfregionlist.DataBind();
            } while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    private void LoadClass()
    {
        try
        {
            // Classes come from ClassProvider.GetAllDR and fill dlaskclass.
            SqlDataReader dr = ClassProvider.GetAllDR();
            do
            {
                dlaskclass.DataSource = dr;
                dlaskclass.DataBind();
            } while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Reads the site name the same way as the ad service page. On any failure SiteName stays null
    /// and the other lists still load.
    /// </summary>
    private void LoadSiteName()
    {
        try
        {
            System.Data.SqlClient.SqlDataReader dr = SSProvider.GetSiteName();
            dr.Read();
            SiteName = dr[0].ToString();
            dr.Close();
            dr.Dispose(); 
        }
        catch
        {
        }
    } 
}
