/*
 * Displays one wanted-to-buy listing chosen by the "BuyID" query value. On first load LoadData
 * bumps its click count, then copies one row's columns into public string fields that the markup
 * prints, adding fixed Chinese wording around price, size, floors and age. Any failure, including
 * a missing or non-numeric id, is swallowed and leaves the remaining fields unset.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class ShowBuy : System.Web.UI.Page
{
    public string Region;
    public string HuXing;
    public string SellPrice;
    public string SPic;
    public string RealName;
    public string UserEmail;
    public string QQ;
    public string HouseTitle;
    public string PageUrl;
    public string HouseName;
    public string PubDate;
    public string AvaiDate;
    public string QGID;
    public string LeiXing;
    public string HouseSize;
    public string Floor;
    public string FCZ;
    public string HouseAge;
    public string FangWei;
    public string Details;
	public string Tel;
    public string Mobile;
    public string PageTitle;
    public string CopyPageUrl;
    protected LoginUC LoginUC2;
    protected Header Header1;
    protected Searcher_Sell Searcher_Sell1;
    protected Footer Footer2;
    protected HtmlForm form2;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadData();
        }
    }
    /// <summary>
    /// Errors from the click update are swallowed, so a failed counter does not stop the listing
    /// from loading.
    /// </summary>
    private void Updateclicked(long id)
    {
        try
        {
            BuyProvider.UpdateClicked(id);
        }
        catch
        {
        }
    }
    private void LoadData()
    {
        try
        {
            if (Request.QueryString["BuyID"] != null)
            {
                long buyid = long.Parse(Request.QueryString["BuyID"].ToString());
                Updateclicked(buyid);
                using (SqlDataReader dr = BuyProvider.GetSingle(buyid))
                {
                dr.Read();
                Region = dr["Region"].ToString();
                HuXing = dr["HuXing"].ToString();
                // Price and size pass through Common formatters; the wording "不超过" and "不小于"
                // frames them as an upper and a lower bound.
                SellPrice = "不超过" + Common.FilterSellPrice(dr["SellPrice"].ToString());
                SPic = "<img src=images/agentphoto.gif class=userpic2 align=absmiddle />";
                RealName = dr["RealName"].ToString();
                UserEmail = dr["Email"].ToString();
                QQ = dr["QQ"].ToString();
                Tel = dr["Tel"].ToString();
                Mobile = dr["Mobile"].ToString();
                HouseTitle = dr["Title"].ToString();
                PageUrl = FormatUrl.BuyHouseContentUrl(buyid.ToString());
                CopyPageUrl = HouseTitle + "：" + PageUrl;
                HouseName = HouseTitle;
                PubDate = dr["AddDate"].ToString();
                AvaiDate = dr["AvaiDate"].ToString();
                QGID = buyid.ToString();
                LeiXing = dr["LeiXing"].ToString();
                HouseSize = "不小于 "+Common.FilterHouseSize(dr["HouseSize"].ToString());
                // Floors holds "low,high": "3,8" yields floor[0] "3" and floor[1] "8". A value
                // without a comma throws on floor[1], and the fields after it stay unset.
                string[] floor = dr["Floors"].ToString().Split(',');
                Floor = "最低 " + floor[0] + " 楼，最高 " +floor[1] + "  楼";
                FCZ = dr["FCZ"].ToString();
                HouseAge = "不超过 " + dr["HouseAge"].ToString() + " 年";
                FangWei = dr["FangWei"].ToString();
                Details = dr["Details"].ToString();
                PageTitle=HouseTitle;
                dr.Close();
                dr.Dispose();
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Builds the feedback link with this listing's URL as the url parameter, or returns "" without
    /// a valid BuyID.
    /// </summary>
    public string DoReport()
    {
        try
        {
            long buyid = long.Parse(Request.QueryString["BuyID"].ToString());
            return FormatUrl.GetFeedBackUrl() + "?url=" + FormatUrl.BuyHouseContentUrl(buyid.ToString());
        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// Prefers the mobile number and returns the phone only when mobile is empty, so ("tel","mob")
    /// gives "mob" and ("tel","") gives "tel".
    /// </summary>
    public string FilterTel(string te, string mo)
    {
        if (mo == "") return te;
        else if (te == "") return mo;
        else return mo;
    }
}
