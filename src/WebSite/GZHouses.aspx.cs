/*
 * Lists housing developments, filtered by the query string: "gid" picks a region, "aid" an area,
 * "kw" a keyword search, and with none of them everything is listed, checked in that order. On
 * first load the page builds the title and breadcrumb fields, binds the region list, sets the
 * pager total for the chosen filter, and then binds the area list and the current page of results.
 * A page change repeats only that last step. Names and ids come from RegionProvider readers, and
 * counts and pages come from LouPanProvider. Each step swallows its own errors, so a bad id or an
 * empty result leaves that part blank.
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

public partial class GZHouses : System.Web.UI.Page
{
    /// <summary>
    /// These public strings are filled during first load and stay null when their case does not
    /// apply.
    /// </summary>
    public string PageTitle;
    public string RegName;
    public string AreaName;
    public string ForArea;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadTitle();
            LoadRegion();
            SetAspNetPager();
            LoadLoupan();
        }
    }

    private void LoadRegion()
    {
        try
        {

            SqlDataReader dr = RegionProvider.Region_GetAll();

            // Binding enumerates the reader's rows. The loop repeats only if a further Read
            // succeeds after the bind.
            do
            {
                regionList.DataSource = dr;
                regionList.DataBind();
            } while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

    private void LoadArea()
    {
        try
        {
            // Binds the region list again, although Page_Load has already bound it on first load.
            LoadRegion();

            // The area list is filled only when a region or an area is selected. For an area, its
            // region is looked up first so that the areas of that whole region are listed.
            if (Request.QueryString["gid"] != null)
            {
                int gid = Convert.ToInt32(Request.QueryString["gid"]);
                LoadAreaByRegion(gid);
            }
            else if (Request.QueryString["aid"] != null)
            {
                int aid = Convert.ToInt32(Request.QueryString["aid"]);
                SqlDataReader dr = RegionProvider.Region_GetRegionIDByAreaID(aid);
                dr.Read();
                // Only the first column of the first row is used as the region id.
                int gid = Convert.ToInt32(dr[0].ToString());
                LoadAreaByRegion(gid);

                dr.Close();
                dr.Dispose();
            }
        }
        catch
        {
        }
    }

    private void LoadAreaByRegion(int gid)
    {
        try
        {
            SqlDataReader dr = RegionProvider.Area_GetByRegionID(gid);
            do
            {
                areaList.DataSource = dr;
                areaList.DataBind();
            } while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

    private string GetRegionName(int gid)
    {
        try
        {
            SqlDataReader dr;
            dr = RegionProvider.Region_GetRegionName(gid);
            dr.Read();
            string name = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            return name;
        }
        catch
        {
            // Any failure, such as no row for the id, gives an empty name, so the breadcrumb link
            // has no text.
            return "";
        }
    }

    private string GetAreaName(int aid)
    {
        try
        {
            SqlDataReader dr;
            dr = RegionProvider.Area_GetAreaNameByID(aid);
            dr.Read();
            string name = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            return name;
        }
        catch
        {
            return "";
        }
    }

    private string GetRegionIDByAid(int aid)
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetRegionIDByAreaID(aid);
            dr.Read();
            string gid = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            return gid;
        }
        catch
        {
            // Empty on failure, which makes int.Parse in LoadTitle throw and stop building the
            // title at that point.
            return "";
        }
    }


    private void LoadTitle()
    {
        try
        {
            SqlDataReader dr;
            dr = SSProvider.GetLouPanTitle();
            dr.Read();
            // PageTitle is set before any query value is parsed, so a bad gid or aid still leaves
            // the title in place.
            PageTitle = dr[0].ToString();
            dr.Close();
            dr.Dispose();

            if (Request.QueryString["gid"] != null)
            {
                int gid = int.Parse(Request.QueryString["gid"].ToString());
                RegName = "&nbsp;>&nbsp;<a href=" + FormatUrl.LouPanByRegionID(gid) + ">";
                RegName = RegName + GetRegionName(gid) + "</a>";

                ForArea = " <div class=titlehead>按地段查找楼盘</div>";
            }

            // Both blocks can run. If gid and aid are both present, this block overwrites RegName
            // with the area's own region.
            if (Request.QueryString["aid"] != null)
            {
                int aid = int.Parse(Request.QueryString["aid"].ToString());
                AreaName = "&nbsp;>&nbsp;<a href=" + FormatUrl.LouPanByAreaID(aid) + ">";
                AreaName = AreaName + GetAreaName(aid) + "</a>";
                int gid = int.Parse(GetRegionIDByAid(aid));
                RegName = "&nbsp;>&nbsp;<a href=" + FormatUrl.LouPanByRegionID(gid) + ">";
                RegName = RegName + GetRegionName(gid) + "</a>";

                ForArea = " <div class=titlehead>按地段查找楼盘</div>";
            }

        }
        catch
        { }

    }



    private void SetAspNetPager()
    {
        try
        {
            // The branch order matches LoadLoupan, so the record count describes the same set that
            // is then paged.
            if (Request.QueryString["gid"] != null)
            {

                DataTable dt = LouPanProvider.GetCountsOfByRegion(int.Parse (Request.QueryString["gid"].ToString ()));

                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());

                dt.Dispose();

            }
            else if (Request.QueryString["aid"] != null)
            {
                DataTable dt = LouPanProvider.GetCountsOfByArea(int.Parse (Request.QueryString["aid"].ToString ()));

                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());

                dt.Dispose();

            }
            else if (Request.QueryString["kw"] != null)
            {
                // The keyword is URL-decoded here exactly as it is in LoadLoupan.
                DataTable dt = LouPanProvider.GetCountsOfSearch(Server.UrlDecode(Request.QueryString["kw"].ToString()));

                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());

                dt.Dispose();
            }
            else
            {
                DataTable dt = LouPanProvider.GetCountsOfAll();

                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());

                dt.Dispose();

            }
        }
        catch
        { }
    }

    private void LoadLoupan()
    {
        // Called outside this method's try block, but LoadArea catches its own errors.
        LoadArea();
        try
        {
            if (Request.QueryString["gid"] != null)
            {
                int gid = int.Parse(Request.QueryString["gid"].ToString());
                LoadByRegion(gid);
            }
            else if (Request.QueryString["aid"] != null)
            {
                int aid = int.Parse(Request.QueryString["aid"].ToString());
                LoadByArea(aid);
            }
            else if (Request.QueryString["kw"] != null)
            {
                LoadByKw(Server.UrlDecode(Request.QueryString["kw"].ToString()));
            }
            else
            {
                LoadAll();
            }
        }
        catch
        { }

    }

    private void LoadByKw(string kw)
    {
        try
        {
            // Same paging as the other loaders: a pager start index of 21 is sent as offset 20.
            DataTable dt = LouPanProvider.GetBySearch(kw, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);

            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();

            if (Request.QueryString["kw"] != null)
            {
                // The keyword is HTML-encoded before it goes into markup. The count after it is
                // the number of rows in this page's table, so it is at most PageSize and not the
                // pager's total.
                RegName = "&nbsp;>&nbsp;搜索 <font color=red><b>" + Server.HtmlEncode(Server.UrlDecode(Request.QueryString["kw"].ToString()))  + "</b></font> ";
                RegName = RegName + "共找到 " + dt.Rows.Count.ToString() + " 条信息";
            }
            dt.Dispose();
        }
        catch
        { }

    }

    private void LoadByRegion(int gid)
    {
        try
        {
            DataTable dt = LouPanProvider.GetByRegion(gid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);

            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();

        }
        catch
        { }

    }
    private void LoadByArea(int aid)
    {
        try
        {
            DataTable dt = LouPanProvider.GetByArea(aid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);

            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch
        { }

    }

    private void LoadAll()
    {
        try
        {
            DataTable dt = LouPanProvider.GetAll(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);

            dlselllist.DataSource = dt.DefaultView;
            dlselllist.DataBind();
            dt.Dispose();
        }
        catch
        { }

    }



    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // The record count is not recomputed here. Only the area list and the current page are
        // bound again.
        LoadLoupan();
    }





    /// <summary>
    /// Returns the region's development count as text. A non-numeric id, an empty table or any
    /// other error gives "0".
    /// </summary>
    public string FilterRegionCounts(string gid)
    {
        try
        {
            DataTable dt = LouPanProvider.GetCountsOfByRegion(int.Parse(gid));
            string cout = dt.Rows[0][0].ToString();
            dt.Dispose();
            return cout;
        }
        catch
        {
            return "0";
        }

    }


    /// <summary>
    /// Same as FilterRegionCounts but for an area id, again falling back to "0".
    /// </summary>
    public string FilterAreaCounts(string aid)
    {
        try
        {
            DataTable dt = LouPanProvider.GetCountsOfByArea(int.Parse(aid));
            string cout = dt.Rows[0][0].ToString();
            dt.Dispose();
            return cout;
        }
        catch
        {
            return "0";
        }

    }



}
