/*
 * Shows the logged-in user's sale listings in a paged grid and lets the user delete them or
 * refresh the posting date of selected ones for a score cost. On first load with a UserLogin
 * cookie, Page_Load sets the refresh confirmation, gives the pager the user's listing count, binds
 * the current page and reads the site phone. Without the cookie it redirects to login. LoadData
 * rebinds the grid after page changes and deletions. The public helpers turn row values into HTML
 * fragments or labels for the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Data.SqlClient;

public partial class MySells : System.Web.UI.Page
{
    /// <summary>
    /// Public message set by the delete and refresh handlers.
    /// </summary>
    public string Tip;
    /// <summary>
    /// Filled by LoadTel from the SitePhone column; it stays null if that read fails.
    /// </summary>
    public string SiteTel;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                if (Common.GetCookie("UserLogin") != "")
                {
                    // When refreshing costs 0 points, the confirmation omits the cost; otherwise
                    // it states how many points are deducted.
                    int leftscore = Common.GetRefleshScore();
                    if (leftscore == 0)
                        Button1.Attributes.Add("onclick", "javascript:return confirm('确定刷新选中的房源？')");
                    else
                        Button1.Attributes.Add("onclick", "javascript:return confirm('刷新一次需扣除" + leftscore + "个积分，确定刷新选中的房源？')");

                    // The record count is set before LoadData reads the pager's start index and
                    // page size.
                    SetAspnetpager();
                    LoadData();
                    LoadTel();
                }
                else
                {
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
        }
        catch
        {

        }
    }
    /// <summary>
    /// Reads the first column of the user's degree row as a bool. No row, a non-boolean value or
    /// any other error gives false.
    /// </summary>
    bool GetUserType()
    {
        try
        {
            SqlDataReader dr = UserProvider.GetUserDegree(Common.GetCookie("UserLogin").ToString());
            dr.Read();

            bool str = bool.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
            return str;
        }
        catch
        {
            return false;
        }
    }
    void LoadTel()
    {
        try
        {
            // Reads only the first row of the result.
            SqlDataReader dr = SSProvider.GetQQEmailPhoneManager();
            dr.Read();
            SiteTel = dr["SitePhone"].ToString();
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
    void SetAspnetpager()
    {
        try
        {
            SqlDataReader dr = SellProvider.GetCountsOfUser(
                       Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            dr.Read();
            int counts = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
            AspNetPager1.RecordCount = counts;
        }
        catch
        { }
    }
    void LoadData()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                // The pager's start index is reduced by one before being passed with the page
                // size. For example, start index 11 with size 10 passes 10 and 10.
                DataTable dt = SellProvider.GetByUser(
                    Common.GetUserID(Common.GetCookie("UserLogin").ToString()),
                    AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);


                dgUsers.DataSource = dt.DefaultView;
                dgUsers.DataBind();
                dt.Dispose();
            }



        }
        catch
        {
        }
    }

    protected void dgUsers_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        try
        {
            // The listing ID comes from the grid's DataKeys entry for the clicked row. Only a
            // successful delete rebinds the grid.
            long uid = System.Int64.Parse(dgUsers.DataKeys[e.Item.ItemIndex].ToString());

            if (SellProvider.Delete(uid))
            {
                Tip = Common.DelMsg(true);
                LoadData();
            }
            else
            {
                Tip = Common.DelMsg(false);
                return;
            }
        }
        catch
        {
        }
    }
    protected void dgUsers_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item ||
        e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Only data rows get the delete confirmation on their first cell; header and footer
            // rows are skipped.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此消息？')");
        }
        // Runs for every created item, header and footer included, and hides the first column when
        // Common.GetUserType is true for the logged-in user.
        if (Common.GetUserType(Common.GetCookie("UserLogin")))
        {
            dgUsers.Columns[0].Visible = false;
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadData();
    }



    /// <summary>
    /// Gives a recommend link only to users for whom Common.GetUserType is true; it is red when isr
    /// is exactly "True". Other users get an empty string.
    /// </summary>
    public string FilterRecom(string isr, string rentid)
    {

        if (Common.GetUserType(Common.GetCookie("UserLogin")))
        {
            if (isr == "True")
                return "<br><a href=shop_recomrent.aspx?sellid=" + rentid + " ><font color=#e94747><u>已推荐</u></font></a>";
            else
                return "<br><a href=shop_recomrent.aspx?sellid=" + rentid + "><u>未推荐</u></a>";
        }
        else
            return "";
    }

    public string FilterSelled(string isr, string rentid)
    {
        // isr must match the text "True" exactly; any other value, including "true", shows the
        // not-sold link.
        if (isr == "True")
            return "<a href=shop_isrented.aspx?sellid=" + rentid + "><font color=#e94747><u>已成交</u></font></a>";
        else
            return "<a href=shop_isrented.aspx?sellid=" + rentid + "><u>未成交</u></a>";
    }

    /// <summary>
    /// If the user's score covers the refresh cost, the score is lowered by that cost once per
    /// click, even when no row is checked, and each checked row's add date is then set to now. For
    /// example, score 30 with cost 5 leaves 25 whatever the number of checked rows. A failed date
    /// update stops with an error Tip; otherwise the page redirects to itself.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Common.GetUserScores(Common.GetUserID(Common.GetCookie("UserLogin")))
            >= Common.GetRefleshScore())
        {
            if (UserProvider.UpdateUserScore(Common.GetUserID(Common.GetCookie("UserLogin")),
                Common.GetUserScores(Common.GetUserID(Common.GetCookie("UserLogin")))
                - Common.GetRefleshScore()))
            {

                for (int i = 0; i < dgUsers.Items.Count; i++)
                {
                    CheckBox cb = (CheckBox)dgUsers.Items[i].FindControl("CheckBox1");

                    if (cb.Checked)
                    {
                        long id = System.Convert.ToInt64(dgUsers.DataKeys[i].ToString());

                        if (SellProvider.UpdateAddDate(id, DateTime.Now))
                        {
                            Tip = "所选房源已成功刷新";
                        }
                        else
                        {
                            Tip = "很抱歉，系统出错，无法重新发布，请联系管理员，谢谢！";
                            return;
                        }
                    }
                }
            }
            else
            {
                Response.Write("<script>alert('扣除积分失败,请与管理员联系')</script>");
                return;
            }
        }
        else
        {
            Response.Redirect("Users_ScoreTip.aspx?f=flesh");
        }

        Response.Redirect("MySells.aspx");

    }


    /// <summary>
    /// &amp;&amp; stops before DateTime.Parse unless istop is "True". The label is hidden while the
    /// end date is at or after now; FilterInfoTop uses a strict comparison, so at the exact end
    /// instant both return empty.
    /// </summary>
    public string ShowTopText(string istop, string istopen)
    {
        if (istop == "True" && DateTime.Parse(istopen) >= DateTime.Now)
        {
            return "";
        }
        else
            return "置顶";
    }

    public string FilterInfoTop(string istop, string istopen)
    {
        if (istop == "True" && DateTime.Parse(istopen) > DateTime.Now)
        {
            return "<br />已置顶至" + istopen;
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Same rule as ShowTopText, applied to the recommend flag and its end date.
    /// </summary>
    public string ShowRecomText(string isrecom, string isrecomendate)
    {
        if (isrecom == "True" && DateTime.Parse(isrecomendate) >= DateTime.Now)
        {
            return "";
        }
        else
            return "火急";
    }
    /// <summary>
    /// Shows the recommend end date only while it is strictly later than now.
    /// </summary>
    public string FilterInfoRecom(string istop, string istopen)
    {
        if (istop == "True" && DateTime.Parse(istopen) > DateTime.Now)
        {
            return "<br />十万火急房源，至" + istopen;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Returns "&lt;br&gt;" plus the comment count and the comment label when the listing has
    /// comments, and an empty string for zero comments, a non-numeric id or any error.
    /// </summary>
    public string FilterCom(string id)
    {
        try
        {
            DataTable dt = SellCommentProvider.GetCountsofSellID(long.Parse(id));

            int counts = int.Parse(dt.Rows[0][0].ToString());

            dt.Dispose();

            if (counts > 0)
                return "<br>" + counts.ToString() + "条评论";
            else
                return "";

        }
        catch
        {
            return "";
        }
    }
}
