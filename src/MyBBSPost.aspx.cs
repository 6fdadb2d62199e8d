/*
 * Lists the logged-in user's forum posts one page at a time. On first load the pager's RecordCount
 * is set from the user's post count before LoadPost binds the first page. Later page changes call
 * only LoadPost. The grid markup calls ReturnReplyCounts and FilterLookUrl for each row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Wuqi.Webdiyer;

public partial class MyBBSPost : System.Web.UI.Page
{
    public string Tip;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                SetAspNetPager();
                LoadPost();
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
    }
    /// <summary>
    /// Returns 0 when the cookie lookup throws.
    /// </summary>
    private long ReturnUid()
    {
        try
        {
            return Common.GetUserID(Common.GetCookie("UserLogin"));
        }
        catch
        {
            return 0;
        }
    }
    private void SetAspNetPager()
    {
        try
        {
            long uid = ReturnUid();
            DataTable dt = BBSProvider.GetCountsOfUid(uid);
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch
        {
        }
    }
    private void LoadPost()
    {
        try
        {
            long uid = ReturnUid();
            // Passes the pager's StartRecordIndex minus one as the start position and PageSize as
            // the row count.
            DataTable dt = BBSProvider.GetByUid(uid,AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Returns the reply count of post bid as text, or empty text if the query fails.
    /// </summary>
    public string ReturnReplyCounts(long bid)
    {
        try
        {
            DataTable dt = BBSReplyProvider.GetCountsOfBid(bid);
            string counts = dt.Rows[0][0].ToString();
            dt.Dispose();
            return counts;
        }
        catch
        {
            return "";
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadPost();
    }
    /// <summary>
    /// isaudited is compared with "True", the text a boolean column gives. Only audited posts get a
    /// view link; the others show an unaudited label.
    /// </summary>
    public string FilterLookUrl(string bid,string isaudited)
    {
        if (isaudited == "True")
            return "<a href=" + FormatUrl.BBSContentUrl(bid) + " target=_blank style=color:red;><u>查看</u></a>";
        else
            return "<font color=red>未审核</font>";
    }
}
