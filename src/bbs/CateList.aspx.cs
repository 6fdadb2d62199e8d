/*
 * Shows one page of forum posts, filtered by the query string: a lone Cid selects a category, a
 * lone Sid selects a subcategory, action=recom selects recommended posts, and with no action all
 * audited posts are shown. On the first request it redirects if the board is closed. Otherwise
 * PostUrl builds the breadcrumb and title, SetAspNetPager stores the total count, and LoadList
 * binds the current page. SetAspNetPager and LoadList test the same conditions in the same order,
 * so the count and the rows come from the same filter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class BBS_CateList : System.Web.UI.Page
{
    /// <summary>
    /// Stays null unless the query string is a lone Cid or a lone Sid.
    /// </summary>
    public string PageTitle;
    /// <summary>
    /// Holds breadcrumb HTML: one category link, or a category link and a subcategory link joined
    /// by " &gt; ".
    /// </summary>
    public string ClassName = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks only the pager event rebinds the list.
        if (!IsPostBack)
        {
            if (Common.IsBBSClosed())
            {
                Response.Redirect(Common.GetSiteUrl() + "/tips.aspx?flag=bbsclosed");
            }
            else
            {
                // The return value is discarded here; the call sets ClassName and PageTitle. It
                // runs before the pager queries, so an invalid or unknown Sid gives a 404 instead
                // of a parse failure in SetAspNetPager.
                PostUrl();
                SetAspNetPager();
                LoadList();
            }
        }
    }

    /// <summary>
    /// Builds the new-post link with the category preselected. For example, Sid=7 whose row has Cid
    /// 3 gives "Post.aspx?c=3&amp;s=7".
    /// </summary>
    public string PostUrl()
    {
        int cid, sid;
        // A Cid alongside any other parameter fails this test and falls through to the later
        // branches.
        if ((Request.QueryString["Cid"] != null) && (Request.QueryString.Count == 1))
        {
            // A non-numeric Cid throws here, unlike the Sid branch, which returns 404.
            cid = int.Parse(Request.QueryString["Cid"].ToString());
            ClassName = "<a href=" + FormatUrl.BBSClassUrl(cid.ToString()) + ">" + GetClassNameByCid(cid) + "</a>";
            PageTitle = GetClassNameByCid(cid);
            return "Post.aspx?c=" + Request.QueryString["Cid"].ToString();
        }
        else if ((Request.QueryString["Sid"] != null) && (Request.QueryString.Count == 1))
        {
            string sidText = Request.QueryString["Sid"].ToString();
            if (!int.TryParse(sidText, out sid))
            {
                throw new HttpException(404, "Not Found");
            }
            // The subcategory row both checks that the Sid exists and supplies its parent
            // category.
            DataTable dt = BBSSubClassProvider.GetSingle(sid);
            if (dt.Rows.Count == 0)
            {
                dt.Dispose();
                throw new HttpException(404, "Not Found");
            }
            string cida = dt.Rows[0]["Cid"].ToString();
            dt.Dispose();
            ClassName = "<a href=" + FormatUrl.BBSClassUrl(cida) + ">" + GetClassNameByCid(
                   int.Parse(cida)) + "</a>";
            ClassName += " > ";
            ClassName += "<a href=" + FormatUrl.BBSSubClassUrl(sidText) + ">" + GetSubClassNameBySid(sid) + "</a>";
            PageTitle = GetClassNameByCid(int.Parse(cida)) + "_" + GetSubClassNameBySid(sid);
            return "Post.aspx?c=" + cida + "&s=" + sidText;
        }
        else
        {
            return "Post.aspx";
        }

    }

    /// <summary>
    /// Any failure, such as a missing row, is swallowed and gives an empty name, which leaves empty
    /// link text in the breadcrumb.
    /// </summary>
    private string GetClassNameByCid(int cid)
    {
        try
        {
            DataTable dt = BBSClassProvider.GetSingle(cid);
            string cname = dt.Rows[0]["CName"].ToString();
            dt.Dispose();
            return cname;
        }
        catch
        {
            return "";
        }
    }

    private string GetSubClassNameBySid(int sid)
    {
        try
        {
            DataTable dt = BBSSubClassProvider.GetSingle(sid);
            string sname = dt.Rows[0]["SName"].ToString();
            dt.Dispose();
            return sname;
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// The pager's StartRecordIndex counts from 1, so subtracting 1 gives a zero-based offset. For
    /// example, page 3 with PageSize 20 starts at record 41, which gives offset 40.
    /// </summary>
    private void LoadList()
    {
        if ((Request.QueryString["Cid"] != null) && (Request.QueryString.Count == 1))
        {
            int cid = int.Parse(Request.QueryString["Cid"].ToString());
            DataTable dt = BBSProvider.GetByCidAudited(cid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlpsotlist.DataSource = dt.DefaultView;
            dlpsotlist.DataBind();
            dt.Dispose();
        }
        else if ((Request.QueryString["Sid"] != null) && (Request.QueryString.Count == 1))
        {
            int sid = int.Parse(Request.QueryString["Sid"].ToString());
            DataTable dt = BBSProvider.GetBySidAudited(sid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlpsotlist.DataSource = dt.DefaultView;
            dlpsotlist.DataBind();
            dt.Dispose();
        }
        else if (Request.QueryString["action"] != null)
        {
            // With any other action value nothing is bound, and the list stays empty.
            if (Request.QueryString["action"].ToString() == "recom")
            {
                DataTable dt = BBSProvider.GetbyRecom(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dlpsotlist.DataSource = dt.DefaultView;
                dlpsotlist.DataBind();
                dt.Dispose();
            }
        }
        else
        {
            DataTable dt = BBSProvider.GetByAudited(true, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dlpsotlist.DataSource = dt.DefaultView;
            dlpsotlist.DataBind();
            dt.Dispose();
        }
    }

    public string FilterUser(string uid, string uip)
    {
        // A user id of "0" is shown as the anonymous label without a lookup.
        if (uid == "0") return "匿名";
        string loginacc = GetUserLoginAcc(uid);
        // Accounts for which GetUserType is true get a profile link. Others get the plain account
        // name, which is looked up a second time.
        if (Common.GetUserType(loginacc))
            return "<a href=" + FormatUrl.ShowAgent(long.Parse(uid)) + " target=_blank>" + loginacc + "</a>";
        else
        {
            return GetUserLoginAcc(uid);
        }
    }

    /// <summary>
    /// Reads the first column of the first row; if there is no row, reading dr[0] throws and the
    /// catch returns an empty string.
    /// </summary>
    private string GetUserLoginAcc(string uid)
    {
        try
        {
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

    /// <summary>
    /// Each query is expected to return a single count in row 0, column 0.
    /// </summary>
    private void SetAspNetPager()
    {
        if ((Request.QueryString["Cid"] != null) && (Request.QueryString.Count == 1))
        {
            int cid = int.Parse(Request.QueryString["Cid"].ToString());
            DataTable dt = BBSProvider.GetCountsOfCid(cid);
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        else if ((Request.QueryString["Sid"] != null) && (Request.QueryString.Count == 1))
        {
            int sid = int.Parse(Request.QueryString["Sid"].ToString());
            DataTable dt = BBSProvider.GetCountsOfSid(sid);
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        else if (Request.QueryString["action"] != null)
        {
            // For any other action value, RecordCount keeps its default.
            if (Request.QueryString["action"].ToString() == "recom")
            {
                DataTable dt = BBSProvider.GetCountsOfRecom();
                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
        }
        else
        {
            DataTable dt = BBSProvider.GetCountsOfAudited(true);
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
    }


    /// <summary>
    /// Rebinds for the new page index, using the same query-string filter as the first load.
    /// </summary>
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadList();
    }
}
