/*
 * Lists audited forum posts one page at a time. On the first request it sends visitors to a tips
 * page when the forum-closed check is true; otherwise it sets the pager's total from the audited
 * count and then binds the current page. Page changes rebind the list only, and FilterUser renders
 * each poster's name.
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

public partial class BBS_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.IsBBSClosed())
            {
                Response.Redirect(Common.GetSiteUrl() + "/tips.aspx?flag=bbsclosed");
            }
            else
            {
                // The total is set first so the pager holds its record count before
                // LoadNewPostList reads its start index.
                SetAspNetPager();
                LoadNewPostList();        
            }
        }
    }

    /// <summary>
    /// 加载新帖子
    /// </summary>
    private void LoadNewPostList()
    {
        try
        {
            // The pager's start index is reduced by one before being passed as the offset. Any
            // exception leaves the list unbound.
            DataTable dt = BBSProvider.GetByAudited(true, this.AspNetPager1.StartRecordIndex - 1, this.AspNetPager1.PageSize);
            this.dlpsotlist.DataSource = dt.DefaultView;
            this.dlpsotlist.DataBind();
            dt.Dispose();
        }
        catch { }
    }

    /// <summary>
    /// 设置分页控件
    /// </summary>
    private void SetAspNetPager()
    {
        try
        {
            DataTable dt = BBSProvider.GetCountsOfAudited(true);
            // The count comes from the first column of the first row. An empty table or
            // non-numeric value is swallowed, leaving RecordCount unchanged.
            int count = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            this.AspNetPager1.RecordCount = count;
        }
        catch { }
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        this.LoadNewPostList();
    }

    #region usercontrol methods
    /// <summary>
    /// 过滤用户名
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="uip"></param>
    /// <returns></returns>
    public string FilterUser(string uid, string uip)
    {
        // Uid "0" yields the fixed anonymous label without any lookup.
        if (uid == "0") return "匿名";
        else
        {
            string strUser = GetUserLoginAcc(uid);
            // When Common.GetUserType reports true for the login name, the name is wrapped in a
            // link to FormatUrl.ShowAgent in a new window; otherwise the account is looked up
            // again and returned as plain text.
            if (Common.GetUserType(strUser))
            {
                return "<a href=" + FormatUrl.ShowAgent(long.Parse(uid)) + " target=_blank>" + strUser + "</a>";
            }
            else
            {
                return GetUserLoginAcc(uid);
            }
        }
    }

    /// <summary>
    /// 得到用户登录名
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    private string GetUserLoginAcc(string uid)
    {
        try
        {
            SqlDataReader dr = UserProvider.GetAccByID(long.Parse(uid));
            dr.Read();
            string res = dr[0].ToString();
            dr.Dispose();
            return res;
        }
        catch
        {
            // A non-numeric uid or a reader with no row makes the read throw, giving empty text.
            return "";
        }
    }
    #endregion
}
