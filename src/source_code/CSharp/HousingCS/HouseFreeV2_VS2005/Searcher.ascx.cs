/*
 * Combined search panel with a resale search, a rental search and two keyword searches that go to
 * FormatUrl.LouPanHomeUrl and FormatUrl.AskList. Page_Load ties the two keyword boxes to their
 * buttons on every request and binds the resale and rental region lists on the first request only.
 * Each button reads its own controls and redirects: resale searches go to SellList.aspx and rental
 * searches to RentList.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class Searcher : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //二手搜索
        Common.EnterSubmit(tbsellkeyword, null, btnsellfind);

        //出租搜索
        Common.EnterSubmit(tbrentkw, null, btnrentfind);

        if (!IsPostBack)
        {
            BindSellRegion();
            BindRegionRegion();
        }
    }

    //加载地区
    private void LoadRegion()
    {
        try
        {
            // Fills regionList with every region straight from the reader.
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                this.regionList.DataSource = dr;
                this.regionList.DataBind();
            }
            while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

    //绑定二手地区
    private void BindSellRegion()
    {
        try
        {
            // The list shows region names and submits region ids, which the click handlers parse
            // as int.
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                ddlsellregion.DataSource = dr;
                ddlsellregion.DataTextField = "RegionName";
                ddlsellregion.DataValueField = "RegionID";
                ddlsellregion.DataBind();
            }
            while (dr.Read());
            dr.Close(); dr.Dispose();
        }
        catch
        {
        }
    }

    //绑定出租地区
    private void BindRegionRegion()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();
            do
            {
                this.ddlrentregion.DataSource = dr;
                this.ddlrentregion.DataTextField = "RegionName";
                this.ddlrentregion.DataValueField = "RegionID";
                this.ddlrentregion.DataBind();
            }
            while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

    //搜索二手房
    protected void btnsellfind_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // A region value that is not an integer throws here, and the empty catch leaves the
            // page without a redirect.
            int rid = int.Parse(this.ddlsellregion.SelectedValue);
            string hx = "";
            string sellp = this.ddlsellprice.SelectedItem.Text.Trim();
            string sd = this.ddlselldate.SelectedItem.Text.Trim();
            string words = this.tbsellkeyword.Text.Trim();
            #region 跳转

            // A default price, a default date and an empty keyword send only the region.
            if (ddlsellprice.Items[0].Selected && ddlselldate.Items[0].Selected && tbsellkeyword.Text == string.Empty)
            {
                Response.Redirect("SellList.aspx?RegionID=" + this.ddlsellregion.SelectedValue);
            }
            else
            {
                // Price and date send the selected item's text, URL-encoded. HuXing is always
                // empty and the keyword goes as Words. No keyword is recorded here.
                Response.Redirect("SellList.aspx?RegionID=" + rid.ToString() + "&HuXing="
                    + Server.UrlEncode(hx)
                    + "&SellPrice=" + Server.UrlEncode(sellp)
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

    //搜索出租房
    protected void btnrentfind_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // A region value that is not an integer throws here, and the empty catch leaves the
            // page without a redirect.
            int rid = int.Parse(this.ddlrentregion.SelectedValue);
            string hx = "";
            string price = this.ddlEndPrice.SelectedItem.Text.Trim();
            string adate = this.ddlAddedDate.SelectedItem.Text.Trim();
            string hezu = this.ddlHeZu.SelectedItem.Text.Trim();
            string ut = this.ddlPersonOrAgent.SelectedValue;
            string kw = this.tbrentkw.Text.Trim();

            #region 跳转
            // When all four rental filters are on their first item and the keyword is empty, only
            // the region id is sent.
            if (ddlEndPrice.Items[0].Selected && ddlAddedDate.Items[0].Selected && ddlHeZu.Items[0].Selected
                    && ddlPersonOrAgent.Items[0].Selected && tbrentkw.Text == string.Empty)
            {
                Response.Redirect("RentList.aspx?RegionID=" + this.ddlrentregion.SelectedValue);
            }
            else
            {
                // The URL has the same shape as in the rental search control: the texts of the
                // price, date and shared-rent lists are encoded, owner type is the unencoded value
                // and the keyword goes as KeyWord. No keyword statistics are written here.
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

    //搜索楼盘
    protected void imlp_Click(object sender, ImageClickEventArgs e)
    {
        // The trimmed text is URL-encoded into kw, so "a b" becomes kw=a+b.
        Response.Redirect(FormatUrl.LouPanHomeUrl() + "?kw=" + Server.UrlEncode(this.TextBox1.Text.Trim()));
    }

    //搜索问答
    protected void btnsearchnews_Click(object sender, ImageClickEventArgs e)
    {
        // The same pattern is used for the question list at FormatUrl.AskList.
        Response.Redirect(FormatUrl.AskList() + "?kw=" + Server.UrlEncode(tbkw.Text.Trim()));
    }
}
