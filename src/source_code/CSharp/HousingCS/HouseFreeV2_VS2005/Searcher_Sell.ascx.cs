/*
 * Resale search form. On first load it restores price, date, keyword and region from the query
 * string and then binds the region list. The button sends SellList.aspx either the region alone or
 * the full set of filters, and in the second case it first records the keyword through
 * SellRecordProvider.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Searcher_Sell : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Common.EnterSubmit(tbsellkeyword, null, sellim);

        if (!IsPostBack)
        {
            // This runs before BindRegion. A ListControl holds a SelectedValue that is set while
            // it is empty and applies it once DataBind adds the items.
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
                this.ddlRegion.DataSource = dr;
                this.ddlRegion.DataTextField = "RegionName";
                this.ddlRegion.DataValueField = "RegionID";
                this.ddlRegion.DataBind();
            }
            while (dr.Read());

            dr.Close();
            dr.Dispose();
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
            if (Request.QueryString["SellPrice"] != null
                || Request.QueryString["SellDate"] != null
                || Request.QueryString["Words"] != null
                || Request.QueryString["RegionID"] != null)
            {
                // Setting Text on a list control selects the item whose value matches.
                this.ddlsellprice.Text = Server.UrlDecode(Request.QueryString["SellPrice"]); ;
                this.ddlselldate.Text = Server.UrlDecode(Request.QueryString["SellDate"]);
                this.tbsellkeyword.Text = Server.UrlDecode(Request.QueryString["Words"]);
                // A missing RegionID throws here, and the empty catch leaves the region at its
                // default.
                this.ddlRegion.SelectedValue = Request.QueryString["RegionID"].ToString();
            }

        }
        catch
        {
        }
    }
    protected void sellim_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            int rid = int.Parse(this.ddlRegion.SelectedValue);
            string sellp = this.ddlsellprice.SelectedItem.Text.Trim();
            string sd = this.ddlselldate.SelectedItem.Text.Trim();
            string words = this.tbsellkeyword.Text.Trim();

            #region 跳转

            // A default price, a default date and an empty keyword send only the region, and no
            // keyword is recorded.
            if (ddlsellprice.Items[0].Selected && ddlselldate.Items[0].Selected && tbsellkeyword.Text == string.Empty)
            {
                Response.Redirect("SellList.aspx?RegionID=" + this.ddlRegion.SelectedValue);
            }
            else
            {
                //记录搜索关键词
                RecordSellSearchKeyword(words);

                // For example, region 5 with keyword "ab" and defaults elsewhere gives
                // SellList.aspx?RegionID=5&SellPrice=…&SellDate=…&Words=ab, with the first price
                // and date texts encoded.
                Response.Redirect("SellList.aspx?RegionID=" + rid.ToString() + "&SellPrice=" + Server.UrlEncode(sellp)
                                    + "&SellDate=" + Server.UrlEncode(sd)
                                    + "&Words=" + Server.UrlEncode(words)

                                    );
            }
            #endregion
        }
        catch
        {
        }
    }

    //记录搜索关键词
    private void RecordSellSearchKeyword(string kw)
    {
        try
        {
            // The raw keyword must be at least two characters long, so a one-character search is
            // never recorded.
            if (kw != "" && kw.Length > 1)
            {
                System.Data.DataTable dt = SellRecordProvider.GetSingle(kw);
                if (dt.Rows.Count > 0)
                {
                    // For a known keyword, the count is updated only when ValidateKeywordInOnDay
                    // returns no rows. The results of the update and the insert are ignored.
                    System.Data.DataTable validateTable = SellRecordProvider.ValidateKeywordInOnDay(kw);
                    if (validateTable.Rows.Count == 0)
                    {//当天无搜索记录，则更新次数
                        SellRecordProvider.UpdateCountsOfKeyword(DateTime.Now, kw);
                    }
                    validateTable.Dispose();
                }
                else
                {//关键词不存在，则新增
                    SellRecordProvider.Add(kw, 1, DateTime.Now);
                }
                dt.Dispose();
            }
        }
        catch
        {
        }
    }
}
