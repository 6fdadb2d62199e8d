/*
 * Shows one QiuZuProvider record picked by the QZID query value. It bumps the record's click count
 * first, then copies the row into public strings, and two of the stored fields are comma-packed
 * pairs that are split and reformatted. A missing QZID leaves every field null. A failure part way
 * through keeps the fields already set and leaves the rest null. DoReport and FilterTel are public
 * helpers that build a feedback link and choose a contact number.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class ShowWant : System.Web.UI.Page {
    public string Region;
    public string HuXing;
    public string RentPrice;
    public string RealName;
    public string QQ;
    public string Tel;
    public string Mobile;
    public string HouseTitle;
    public string PageUrl;
    public string HouseName;
    public string CopyPageUrl;
    public string PubDate;
    public string AvaiDate;
    public string QZID;
    public string Email;
    public string LeiXing;
    public string Floor;
    public string Details;
    public string PageTitle;

    protected void Page_Load(object sender, EventArgs e) {
        if(!IsPostBack) {
            LoadData();
        }
    }

    /// <summary>
    /// 对已访问的求租信息进行点击次数加一
    /// </summary>
    /// <param name="id"></param>
    private void UpdateInfoClicked(long id) {
        try {
            QiuZuProvider.UpdateClick(id);
        } catch {

        }
    }

    private void LoadData() {
        try {
            if(Request.QueryString["QZID"] != null) {
                long qzid = long.Parse(Request.QueryString["QZID"].ToString());
                // A failed click update is caught inside UpdateInfoClicked, so the record is still
                // read.
                UpdateInfoClicked(qzid);
                using(SqlDataReader dr = QiuZuProvider.GetSingle(qzid)) {
                dr.Read();
                Region = dr["Region"].ToString();
                HuXing = dr["HuXing"].ToString();
                string price = dr["RentPrice"].ToString();
                // The two comma-separated parts are joined with nothing between them, so "x,y"
                // becomes "xy". A value with no comma has no pp[1]; that throws, and the catch
                // stops the load at this point.
                string[] pp = price.Split(',');
                RentPrice = pp[0] + pp[1];
                RealName = dr["RealName"].ToString();
                Email = dr["Email"].ToString();
                QQ = dr["QQ"].ToString();
                Tel = dr["Tel"].ToString();
                Mobile = dr["Mobile"].ToString();
                HouseTitle = dr["Title"].ToString();
                PageUrl = FormatUrl.QiuZuContentUrl(qzid.ToString());
                CopyPageUrl = HouseTitle + "：" + PageUrl;
                HouseName = HouseTitle;
                PubDate = dr["AddDate"].ToString();
                AvaiDate = dr["AvaiDate"].ToString();
                QZID = qzid.ToString();
                LeiXing = dr["LeiXing"].ToString();
                string floor = dr["Floors"].ToString();
                // "3,8" becomes "最低 3 楼，最高 8  楼", with two spaces before the last 楼. A value with
                // no comma throws, leaving Floor, Details and PageTitle null.
                string[] pf = floor.Split(',');
                Floor = "最低 " + pf[0] + " 楼，最高 " + pf[1] + "  楼";
                Details = dr["Details"].ToString();
                PageTitle = HouseTitle;
                dr.Close();
                dr.Dispose();
                }
            }
           
        } catch {

        }
    }


    /// <summary>
    /// 调转至用户反馈页
    /// </summary>
    /// <returns></returns>
    public string DoReport() {
        try {
            // A missing or non-numeric QZID ends in the catch and returns an empty string. The id
            // is parsed and printed again, so "007" is linked as 7.
            long qzid = long.Parse(Request.QueryString["QZID"].ToString());
            return FormatUrl.GetFeedBackUrl() + "?url=" + FormatUrl.QiuZuContentUrl(qzid.ToString());
        } catch {
            return "";
        }
    }

    /// <summary>
    ///  联系人电话优先取手机
    /// </summary>
    /// <param name="te"></param>
    /// <param name="mo"></param>
    /// <returns></returns>
    public string FilterTel(string te, string mo) {
        // Mobile wins whenever it is non-empty, and the phone is returned only when mobile is "".
        // For example, ("123","456") gives "456", ("123","") gives "123", and ("","") gives "".
        if(mo == "")
            return te;
        else if(te == "")
            return mo;
        else
            return mo;
    }
}
