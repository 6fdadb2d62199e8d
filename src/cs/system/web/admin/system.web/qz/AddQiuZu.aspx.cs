/*
 * Two code-behind pages for logged-in users, identified by the UserLogin cookie. AddQiuZu either
 * creates a rental-wanted post or, when an ID query value is given, edits one the user owns. It
 * fills the form from the stored record and keeps the record's bookkeeping fields in labels, so
 * the save click can write them back unchanged. MyBuys shows a paged grid of the current non-agent
 * user's buy posts with per-row delete. The pager's record count is set before the first load so
 * page offsets are valid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;

public partial class AddQiuZu : System.Web.UI.Page
{
    /// <summary>
    /// Message for the user, set by the save handler when posting is refused or fails; it stays
    /// empty on success because the page redirects instead.
    /// </summary>
    public string Tip = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET needs the checks and the form fill; on postbacks the controls keep
        // their values through view state.
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                ValidateUserType();//验证发布信息的用户是 承租人，还是出租人。
                LoadQuery();
            }
            else
            {
                // Passing the current raw URL as "from" lets the login page send the user back
                // here, including any ID for edit mode.
                Response.Redirect(FormatUrl.LoginUrl() +"?from="+Request.RawUrl);
            }
        }
    }

    //验证发布信息的用户是 承租人，还是出租人。
    private void ValidateUserType()
    {
        try
        {
            System.Data.SqlClient.SqlDataReader dr=UserProvider.GetUserType(Common.GetCookie("UserLogin").ToString());
            // When the first column reads "True", the user is sent to the tips page with flag
            // nopqz instead of getting the form; any other value or a read error leaves the page
            // usable.
            dr.Read();
            if (dr[0].ToString() == "True")
            {
                // The reader is closed before the redirect because Redirect ends the request, so
                // the close calls below it would not run on this path.
                dr.Close();
                dr.Dispose();
                Response.Redirect("Tips.aspx?flag=nopqz");
                return;
            }
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }
    private void LoadQuery()
    {
        try
        {
            // Without an ID this is add mode and the form stays blank; with one, a non-numeric ID
            // throws and the empty catch leaves the form blank too.
            if (Request.QueryString["ID"] != null)
            {
                long ID = long.Parse(Request.QueryString["ID"].ToString());
                System.Data.SqlClient.SqlDataReader dr = QiuZuProvider.GetSingle(ID);
                dr.Read();
                // A record that belongs to another user is never shown; that user is sent back to
                // their own list instead.
                if (dr["UserID"].ToString() == GetUserID().ToString())
                {
                    rbhuxing.SelectedValue = dr["HuXing"].ToString();
                    tbregions.Text = dr["Region"].ToString();
                    rbleixing.SelectedValue = dr["LeiXing"].ToString();
                    // Rent price is stored as "amount,unit", for example "1500,month"; only the
                    // amount before the first comma goes into the text box.
                    tbprice.Text = dr["RentPrice"].ToString().Split(',')[0].ToString();
                    string fl = dr["Floors"].ToString();
                    tbfloor.Text = fl.Split(',')[0].ToString();
                    // Floors are stored as "floor,top floor", so "5,12" puts 5 in tbfloor and 12
                    // in tbtopfloors; a value without a comma throws here and the rest of the fill
                    // is skipped.
                    tbtopfloors.Text = fl.Split(',')[1].ToString();
                    rbavai.SelectedValue = dr["AvaiDate"].ToString();
                    tbtitle.Text = dr["Title"].ToString();
                    FreeTextBox1.Text = dr["Details"].ToString();

                    // These labels carry the audit, recommend, click, IP and recommend-end values
                    // across the postback so btnOK_Click can pass them to the update unchanged.
                    lblisaudited.Text = dr["IsAudited"].ToString();
                    lblisrecom.Text = dr["IsRecom"].ToString();
                    lblclicked.Text = dr["Clicked"].ToString();
                    lbluserip.Text = dr["UserIP"].ToString();
                    lblisrecomendate.Text = dr["IsRecomEndDate"].ToString();
                }
                else
                {
                    Response.Redirect(FormatUrl.MyAgentCenterQiuZu());
                }
                dr.Close();
                dr.Dispose();
            }
        }
        catch
        { }
    }
    /// <summary>
    /// Returns 0 when there is no login cookie or when the lookup throws, so callers comparing
    /// owners get no match for 0 unless a record holds that ID.
    /// </summary>
    private long GetUserID()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                return Common.GetUserID(Common.GetCookie("UserLogin").ToString());
            }
            else
            {
                return 0;
            }
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Wraps the provider insert and turns any exception into false, so the caller shows the
    /// failure tip instead of an error page.
    /// </summary>
    private bool DoAddRent(string title, string details, string region, string huxing, string leixing, string floor, string rentprice, string avaidate, long userid, DateTime adate, bool isaudited, bool isrecom, long clicked, string userip, string recomendate)
    {
        try
        {
            return QiuZuProvider.Add(title, details, region, huxing, leixing, floor, rentprice, avaidate, userid,
                adate, isaudited, isrecom, clicked, userip, recomendate);
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Same as DoAddRent but updates the record qzid; an exception also gives false.
    /// </summary>
    private bool DoUpdateRent(string title, string details, string region, string huxing, string leixing, string floor, string rentprice, string avaidate, long userid, DateTime adate, bool isaudited, bool isrecom, long clicked, string userip, string recomendate,long qzid)
    {
        try
        {
            return QiuZuProvider.Update(title, details, region, huxing, leixing, floor, rentprice, avaidate, userid,
                adate, isaudited, isrecom, clicked, userip, recomendate, qzid);
        }
        catch
        {
            return false;
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            System.Data.DataTable dt = QiuZuProvider.GetCountsOfAll();
            // Once the total of all posts reaches 50, for example 50 or more rows counted, nothing
            // is saved and only the tip is set.
            if (int.Parse(dt.Rows[0][0].ToString()) >= 50)
            {
                dt.Dispose();
                Tip = "很抱歉,免费版只能发布50条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
                return;
            }

            if (Common.GetCookie("UserLogin") != "")
            {
                string title = tbtitle.Text.Trim();
                title = Common.FilterDanger(title);
                string details = FreeTextBox1.Text.Trim();
                string region = Common.FilterDanger(tbregions.Text.Trim());
                string huxing = rbhuxing.SelectedValue;
                string leixing = rbleixing.SelectedValue;
                // The two parts are joined with a comma, in the format LoadQuery splits on, for
                // example "5,12".
                string floor =tbfloor.Text.Trim()+","+tbtopfloors.Text;
                string rentprice =tbprice.Text.Trim()+","+ddlrentunit.SelectedValue;
                string avaidate = rbavai.SelectedValue;
                long userid = GetUserID();
                DateTime adate = DateTime.Now;
                if (Request.QueryString["ID"] != null)
                {
                    long qzid = long.Parse(Request.QueryString["ID"].ToString());
                    System.Data.SqlClient.SqlDataReader odr = QiuZuProvider.GetSingle(qzid);
                    // Ownership is checked again on save because the query string can be changed
                    // between load and postback; a missing record also counts as not owned.
                    bool owned = odr.Read() && odr["UserID"].ToString() == userid.ToString();
                    odr.Close();
                    odr.Dispose();
                    if (!owned)
                    {
                        Response.Redirect(FormatUrl.MyAgentCenterQiuZu());
                        return;
                    }
                    // bool.Parse and long.Parse need the labels to hold the values filled by
                    // LoadQuery; empty labels throw and the save is silently skipped.
                    bool isaudited = bool.Parse(lblisaudited.Text);
                    bool isrecom = bool.Parse(lblisrecom.Text);
                    long clicked = long.Parse(lblclicked.Text);
                    string userip = lbluserip.Text;
                    string recomendate = lblisrecomendate.Text;
                    if (DoUpdateRent(title, details, region, huxing, leixing, floor, rentprice, avaidate, userid,
                    adate, isaudited, isrecom, clicked, userip, recomendate,qzid))
                    {
                        Response.Redirect("Tips.aspx?flag=uzsu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                        return;
                    }
                }
                else
                {
                    // When the setting returns "yes", new posts start unaudited; any other value
                    // publishes them as audited at once.
                    bool isaudited = (Common.GetIsAuditedInfo() == "yes" ? false : true);
                    bool isrecom = false;
                    long clicked = 0;
                    string userip = Request.UserHostAddress;
                    string recomendate = "";
                    if (DoAddRent(title, details, region, huxing, leixing, floor, rentprice, avaidate, userid,
                    adate, isaudited, isrecom, clicked, userip, recomendate))
                    {
                        Response.Redirect("Tips.aspx?flag=pzsu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                        return;
                    }
                }
            }
        }
        catch
        { }
    }

}


public partial class MyBuys : System.Web.UI.Page
{
    public string Tip = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                if (Common.GetCookie("UserLogin") != "")
                {
                    // Agent accounts are sent to the login page, just like users with no login
                    // cookie.
                    if (!Common.ValidaIsAgent(Common.GetCookie("UserLogin").ToString()))//不是经纪人
                    {
                        SetAspnetpager();
                        LoadData();
                    }
                    else
                    {
                        Response.Redirect(FormatUrl.LoginUrl());
                    }
                }
                else
                {
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
        }
        catch
        { }
    }
    /// <summary>
    /// Sets the pager's total from the user's post count; LoadData depends on it being set first so
    /// the start index and page size fit.
    /// </summary>
    private void SetAspnetpager()
    {
        try
        {
            System.Data.SqlClient.SqlDataReader dr = BuyProvider.GetCountsOfUser(Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            dr.Read();
            int i = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
            AspNetPager1.RecordCount = i;
        }
        catch
        { }
    }
    private void LoadData()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                // StartRecordIndex is 1-based, so subtracting 1 gives a zero-based offset: page 3
                // with size 10 starts at index 21 and passes offset 20.
                System.Data.DataTable dt = BuyProvider.GetByUserDT(Common.GetUserID(Common.GetCookie("UserLogin").ToString()), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dgUsers.DataSource = dt.DefaultView;
                dgUsers.DataBind();
                dt.Dispose();
            }
        }
        catch
        { }
    }
    protected void dgUsers_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        try
        {
            // The row's data key holds the post ID; after a successful delete the grid is
            // reloaded, while the pager total stays as set at first load.
            long ID = long.Parse(dgUsers.DataKeys[e.Item.ItemIndex].ToString());
            if (BuyProvider.Delete(ID))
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
        { }
    }
    protected void dgUsers_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
    {
        // Only data rows get the confirm script; header and footer rows are skipped so their first
        // cell has no click prompt.
        if (e.Item.ItemType == ListItemType.Item
            || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The delete control is assumed to be in the first cell; returning false from confirm
            // cancels the postback, so nothing is deleted.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此消息？')");
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // The pager has already moved to the new page, so reloading uses its updated
        // StartRecordIndex.
        LoadData();
    }
}
