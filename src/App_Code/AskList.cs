/*
 * Builds a paged question listing whose scope comes from the query string. The scope is a class id
 * "Cid", a subclass id "Sid", a search keyword "kw", or everything when none is present, checked
 * in that order. On first load Page_Load sets the pager's total record count, binds the subclass
 * links, builds the breadcrumb HTML in Current and the title in PageTitle, and then binds the
 * current page of rows. A page change rebinds the rows and rebuilds the nav. Readers and tables
 * come from provider classes and are closed here; most failures are swallowed and leave a field
 * empty or a control unbound.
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

public class AskList : System.Web.UI.Page
{
    /// <summary>
    /// PageTitle and Current are plain fields, so they are unset on each new request until LoadNav
    /// fills them.
    /// </summary>
    public string PageTitle;
    public string Current;
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected Searcher_Ask Searcher_Ask1;
    protected AskClassList AskClassList1;
    protected DataList dlsubclass;
    protected DataList dllist;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected Footer Footer1;
    protected HtmlForm form1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The record count is set before LoadData so the pager's StartRecordIndex and PageSize
            // describe a valid page when the rows are fetched.
            SetAspNetPager();
            Loadsubclass();
            LoadNav();
            LoadData();
        }
    }
    public string FilterContent(string str)
    {
        // "<IMG".ToLower() is "<img", so only lowercase tags are matched: "<img src=a.gif />"
        // becomes "img src=a.gif  ", which no longer renders as an image.
        return str.Replace("<IMG".ToLower(), "img").Replace("/>", " ");
    }
    private string GetAskTitle()
    {
        try
        {
            // Reads the first column of the first row; a missing row or any provider error makes
            // the caller get "" instead.
            SqlDataReader dr = SSProvider.GetAskTitle();
            dr.Read();
            string askTitle = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            return askTitle;
        }
        catch
        {
            return "";
        }
    }
    private string GetClassNameByCid(int cid)
    {
        try
        {
            // Same pattern as GetAskTitle: the first column of the first row, or "" on any
            // failure.
            SqlDataReader dr = ClassProvider.GetClassNameByCid(cid);
            dr.Read();
            string className = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            return className;
        }
        catch
        {
            return "";
        }
    }
    private void LoadNav()
    {
        int cid;
        string className;
        // Cid takes precedence over Sid, and Sid over kw, matching SetAspNetPager and LoadData so
        // the breadcrumb, the count and the rows describe the same scope.
        if (Request.QueryString["Cid"] != null)
        {
            cid = int.Parse(Request.QueryString["Cid"].ToString());
            className = GetClassNameByCid(cid);
            Current = "&nbsp;>&nbsp;<a href="+FormatUrl.AskListByCid(cid)+">"+className+"</a>";
            PageTitle = className + "," + GetAskTitle();
        }
        else if (Request.QueryString["Sid"] != null)
        {
            int sid = int.Parse(Request.QueryString["Sid"].ToString());
            SqlDataReader drc = null;
            SqlDataReader dr = null;
            try
            {
                // A subclass breadcrumb needs its parent class, so the parent cid is looked up
                // first and the trail becomes class > subclass; any failure falls back to no trail
                // and the bare site title.
                drc = SubClassProvider.GetCidBySid(sid);
                drc.Read();
                cid = int.Parse(drc[0].ToString());
                string cn = GetClassNameByCid(cid);
                dr = SubClassProvider.GetSubClassNameBySid(sid);
            
                dr.Read();
                Current = "&nbsp;>&nbsp;<a href="+FormatUrl.AskListByCid(cid)+">" + cn + "</a>";
                Current += "&nbsp;>&nbsp;<a href="+FormatUrl.AskListBySid(sid)+">" + dr[0].ToString() + "</a>";
                PageTitle = dr[0].ToString() + "," + GetAskTitle();
            }
            catch
            {
                Current = "";
                PageTitle = GetAskTitle();
            }
            finally
            {
                // Either reader may still be null if the lookup failed before it was opened, hence
                // the null checks.
                if (dr != null) { dr.Close(); dr.Dispose(); }
                if (drc != null) { drc.Close(); drc.Dispose(); }
            }
        }
        else if (Request.QueryString["kw"] != null)
        {
            // The keyword is URL-decoded and then HTML-encoded before it goes into the breadcrumb
            // and the title.
            string kw = Server.HtmlEncode(Server.UrlDecode(Request.QueryString["kw"].ToString()));
            Current = "搜索 <font color=red>" + kw + " </font>";
            PageTitle = kw + "," + GetAskTitle();
        }
        else
        {
            Current = "";
            PageTitle =GetAskTitle();
        }
    }
    private void SetAspNetPager()
    {
        try
        {
            DataTable dt;
            // Each branch asks for a single count in row 0, column 0; if that fails, RecordCount
            // keeps its prior value.
            if (Request.QueryString["Cid"] != null)
            {
                dt = NewsProvider.GetCountsOfByCid(int.Parse(Request.QueryString["Cid"].ToString()));
                AspNetPager1.RecordCount=int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
            else if (Request.QueryString["Sid"] != null)
            {
                dt = NewsProvider.GetCountsOfBySid(int.Parse(Request.QueryString["Sid"].ToString()));
                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
            else if (Request.QueryString["kw"] != null)
            {
                dt = NewsProvider.GetCountsOfSearch(Server.UrlDecode(Request.QueryString["kw"].ToString()));
                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
            else
            {
                dt = NewsProvider.GetCountsOfAll();
                AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
                dt.Dispose();
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Page_Load runs the loaders only when not posting back, so a page change must rebind the rows
    /// and rebuild Current and PageTitle itself.
    /// </summary>
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadData();
        LoadNav();
    }

    private void LoadSubByCID(int cid)
    {
        try
        {
            // Binds the subclass list for one class; the reader is closed only after binding
            // succeeds.
            SqlDataReader dr = SubClassProvider.GetByClassIDDR(cid);
            do
            {
                dlsubclass.DataSource = dr;
                dlsubclass.DataBind();
            }
            while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    private void Loadsubclass()
    {
        try
        {
            int cid;
            if (Request.QueryString["Cid"] != null)
            {
                cid = int.Parse(Request.QueryString["Cid"].ToString());
                LoadSubByCID(cid);
            }
            // Unlike the other loaders, both checks run here, so with both Cid and Sid present the
            // Sid branch binds last.
            if (Request.QueryString["Sid"] != null)
            {
                int sid = int.Parse(Request.QueryString["Sid"].ToString());
                // A subclass page shows its siblings: the parent class id is read from the Sid
                // lookup and that class's subclasses are bound.
                SqlDataReader dr = SubClassProvider.GetCidBySid(sid);
                dr.Read();
                cid = int.Parse(dr[0].ToString());
                LoadSubByCID(cid);
                dr.Close();
                dr.Dispose();
            }

        }
        catch
        {
        }
    }
    private void LoadData()
    {
        try
        {
            if (Request.QueryString["Cid"] != null)
            {
                int cid = int.Parse(Request.QueryString["Cid"].ToString());
                LoadByCid(cid);
            }
            else if (Request.QueryString["Sid"] != null)
            {
                int sid = int.Parse(Request.QueryString["Sid"].ToString());
                LoadBySid(sid);
            }
            else if (Request.QueryString["kw"] != null)
            {
                // The raw query value is passed on; LoadBySearch URL-decodes it before querying.
                LoadBySearch(Request.QueryString["kw"].ToString());
            }
            else
            {
                LoadAll();
            }
        }
        catch
        {
        }
    }
    private void LoadBySearch(string kw)
    {
        try
        {
            // StartRecordIndex is one-based, so subtracting one gives the row offset: with
            // PageSize 20 on page 3 it is 41, so rows start at offset 40.
            DataTable dt = NewsProvider.GetBySearch(Server.UrlDecode(kw), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dllist.DataSource = dt.DefaultView;
            dllist.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    private void LoadByCid(int cid)
    {
        try
        {
            DataTable dt = NewsProvider.GetByCid(cid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dllist.DataSource = dt.DefaultView;
            dllist.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    private void LoadBySid(int sid)
    {
        try
        {
            DataTable dt = NewsProvider.GetBySid(sid, AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dllist.DataSource = dt.DefaultView;
            dllist.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    private void LoadAll()
    {
        try
        {
            DataTable dt = NewsProvider.GetAll(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
            dllist.DataSource = dt.DefaultView;
            dllist.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Returns the user's IsAgent and RealName values as strings in that order, or null when the
    /// lookup fails.
    /// </summary>
    private string[] IsAgent(string uid)
    {
        try
        {
            SqlDataReader dr = UserProvider.GetUserTypeByUid(uid);
            dr.Read();
            string[] type = new string[2];
            type[0] = dr["IsAgent"].ToString();
            type[1] = dr["RealName"].ToString();
            dr.Close();
            dr.Dispose();
            return type;
        }
        catch
        {
            return null;
        }
    }
    public string FilterAuthor(string uid,string uip)
    {
        // An anonymous poster (uid "0") is shown by address with the last segment masked:
        // "a.b.c.d" becomes "a.b.c.*". With no '.' or ':' the index is -1, so only "*" remains.
        if (uid == "0" && uip!= "") return uip.Substring(0, uip.LastIndexOfAny(new char[] { '.', ':' }) + 1) + "*";
        else
        {
            if (uid != "0")
            {
                string[] type = IsAgent(uid);
                // Users whose IsAgent reads "True" are linked to their agent page under their
                // encoded real name; other registered users show their login account, and uid "0"
                // with an empty address shows nothing.
                if (type != null && type[0].ToString() == "True")
                {
                    return "<a href=" + FormatUrl.ShowAgent(long.Parse(uid)) + " target=_blank>" + HttpUtility.HtmlEncode(type[1].ToString()) + "</a>";
                }
                else
                {
                    return ReturnLoginAcc(uid);
                }
            }else return "";
        }
    }
    /// <summary>
    /// Returns "" on failure, including a uid that does not parse as a long.
    /// </summary>
    private string ReturnLoginAcc(string uid)
    {
        try
        {
            SqlDataReader dr = UserProvider.GetAccByID(long.Parse(uid));
            dr.Read();
            string uacc = dr["LoginAcc"].ToString();
            dr.Close();
            dr.Dispose();
            return uacc;
        }
        catch
        {
            return "";
        }
    }
}
