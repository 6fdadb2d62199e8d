/*
 * Rental search form. On first load it restores earlier choices from the query string and fills
 * the region list. The search button builds a RentList.aspx URL from the region, price, date,
 * shared-rent and owner-type lists and the keyword box, and records keywords through
 * SearchRecordProvider. Common.EnterSubmit ties the keyword box to the search button on every
 * request.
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

public partial class Search_Rent : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Common.EnterSubmit(tbKeyword, null, btnFind);

        // The lists are bound only on the first request, so a postback keeps the user's selections
        // from view state.
        if (!IsPostBack)
        {
            // Restoring runs before the region list is bound. A ListControl keeps a SelectedValue
            // that is set while it has no items and applies it when DataBind adds them.
            BindQueryString();
            BindRegion();
        }
    }

    //绑定地区
    private void BindRegion()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                ddlRegion.DataSource = dr;
                ddlRegion.DataTextField = "RegionName";
                ddlRegion.DataValueField = "RegionID";
                ddlRegion.DataBind();
            }
            while (dr.Read());
            dr.Close(); dr.Dispose();
        }
        catch
        {
        }
    }

    //绑定URL数据
    private void BindQueryString()
    {
        try
        {
            if (Request.QueryString["RentPrice"] != null
                || Request.QueryString["RentDate"] != null
                || Request.QueryString["RegionID"] != null
                || Request.QueryString["HeZu"] != null
                || Request.QueryString["UserType"] != null
                || Request.QueryString["KeyWord"] != null
                )
            {
                // Each line calls ToString on its key, so a missing key throws here. The empty
                // catch then leaves this control and every later one at its default.
                this.ddlRegion.SelectedValue = Request.QueryString["RegionID"].ToString();
                this.ddlAddedDate.SelectedValue = Request.QueryString["PubDate"].ToString();
                this.ddlEndPrice.SelectedValue = Server.UrlDecode(Request.QueryString["Price"].ToString());
                this.ddlPersonOrAgent.SelectedValue = Server.UrlDecode(Request.QueryString["UserType"].ToString());
                this.ddlHeZu.SelectedValue = Server.UrlDecode(Request.QueryString["HeZu"].ToString());
                this.tbKeyword.Text = Server.UrlDecode(Request.QueryString["KeyWord"].ToString());
            }
        }
        catch
        {
        }
    }
    protected void btnFind_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            int rid = int.Parse(this.ddlRegion.SelectedValue);
            string hx = "";
            string price = this.ddlEndPrice.SelectedItem.Text.Trim();
            string adate = this.ddlAddedDate.SelectedItem.Text.Trim();
            string hezu = this.ddlHeZu.SelectedItem.Text.Trim();
            string ut = this.ddlPersonOrAgent.SelectedValue;
            string kw = this.tbKeyword.Text.Trim();

            #region 跳转
            // When every filter is on its first item and there is no keyword, only the region goes
            // into the URL and nothing is recorded.
            if (ddlEndPrice.Items[0].Selected && ddlAddedDate.Items[0].Selected && ddlHeZu.Items[0].Selected
                    && ddlPersonOrAgent.Items[0].Selected && tbKeyword.Text == string.Empty)
            {
                Response.Redirect("RentList.aspx?RegionID=" + this.ddlRegion.SelectedValue);
            }
            else
            {
                //记录搜索关键词
                RecordRentSearchKeyword(Server.UrlEncode(kw));

                // Price, date and shared-rent send the selected item's text, URL-encoded, while
                // owner type sends its value unencoded. For example, region 3 with keyword "ab"
                // gives RentList.aspx?RegionID=3&HuXing=&Price=… followed by the three texts and
                // &KeyWord=ab.
                Response.Redirect("RentList.aspx?RegionID=" + rid.ToString() + "&HuXing="
                    + ""
                    + "&Price=" + Server.UrlEncode(price)
                    + "&PubDate=" + Server.UrlEncode(adate)
                    + "&HeZu=" + Server.UrlEncode(hezu)
                    + "&UserType=" + ut
                    + "&KeyWord=" + Server.UrlEncode(kw)

                    );

            }
            #endregion
        }
        catch
        {
        }
    }

    //记录搜索关键词
    private void RecordRentSearchKeyword(string kw)
    {
        try
        {
            // The length check runs on the URL-encoded form. A single ASCII letter stays one
            // character long and is skipped, but one non-ASCII character encodes to several
            // characters and is recorded.
            if (kw != "" && kw.Length > 1)
            {
                kw = Server.UrlDecode(kw);
                DataTable dt = SearchRecordProvider.GetSingle(kw);
                if (dt.Rows.Count > 0)
                {
                    // For a keyword that already exists, UpdateCountsOfKeyword runs only when
                    // ValidateKeywordInOnDay returns no rows; otherwise nothing changes.
                    DataTable validateTable = SearchRecordProvider.ValidateKeywordInOnDay(kw);
                    if (validateTable.Rows.Count == 0)
                    {//当天无搜索记录，则更新次数
                        if (SearchRecordProvider.UpdateCountsOfKeyword(DateTime.Now, kw))
                        { }
                        else
                        {
                            // A failed update or insert returns at once.
                            return;//更新出错
                        }
                    }
                    validateTable.Dispose();
                }
                else
                {//关键词不存在，则新增
                    if (SearchRecordProvider.Add(kw, 1, DateTime.Now))
                    { }
                    else
                    {
                        return;//新增出错
                    }
                }
                dt.Dispose();
            }
        }
        catch
        {
        }
    }
}
