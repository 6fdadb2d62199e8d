/*
 * Shows one LouPanProvider record picked by the HouseID query value and takes a form submission
 * for it. On first load it copies the record into public strings, binds two picture lists, and
 * pre-fills the form from the logged-in user's row. Depending on Common.GetLouPanTG, it then
 * either disables the form or shows how many submissions exist. The submit handler stores the form
 * through TGProvider and redirects to a tips page on success. Each method reads and parses HouseID
 * again on its own rather than sharing it.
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
using System.Drawing;

/// <summary>
/// 楼盘详细页
/// </summary>
public partial class ShowHouse : System.Web.UI.Page {
    /// <summary>
    /// Each public string below is filled by LoadData or LoadUserSession. One whose assignment is
    /// not reached before a failure stays null.
    /// </summary>
    public string PageTitle;
    public string LPName;

    public string RegName;
    public string AreaName;

    public string RegName2;
    public string AreaName2;

    public string LPAddress;
    public string LPPrice;
    public string KFS;
    public string Schools;
    public string DiTei;
    public string Bus;
    public string Shopping;
    public string Hospital;

    /// <summary>
    /// Being static, this value is shared by all requests in the application and holds whichever
    /// record name was loaded last.
    /// </summary>
    public static string LouPanName;

    public string MoreRelateRent;
    public string MoreRelateSell;
    public string SPic;
    public string BPic;
    public string Clicked;

    public string UploadPicUrl;

    public string LPIntro;

    public string TGMSG;
    public string TGCOUNTS;

    public string KaiPanDate;

    public string JiaoFangDate;

    public string JinDu;

    public string KeShou;

    public string AllSize;

    public string AllCounts;

    public string LouPanType;

    public string RongJi;

    public string LuHua;

    public string CheWei;

    public string BBSUrl;

    public string ShouLouAddress;

    public string ShouLouTel;

    public string WuYe;

    public string GuangLiFei;

    public string MapUrl;

    public string VideoUrl;
    

    /// <summary>
    /// LoadData runs first because it redirects to the home URL when HouseID is missing or
    /// unreadable, which ends the request before the later loaders run.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        if(!IsPostBack) {              
            LoadData();
            LoadHXPic();
            LoadPic();
            LoadUserSession();
        }
    }

    /// <summary>
    /// 如果用户已登录了网站，则可以把以前使用过的用户名携带过来，用于快速填写团购表单
    /// </summary>
    private void LoadUserSession() {
        try {
            //如果用户已登录
            if(Common.GetCookie("UserLogin") != "") {
                // The cookie value is the account name, and the same value is the key passed to
                // GetUserID.
                this.tbname.Text = Common.GetCookie("UserLogin").ToString();
                long userid = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
                // Read is not checked. If the user row is missing, the first column access throws
                // and the catch skips everything after it, including the GetLouPanTG branch.
                SqlDataReader dr = UserProvider.GetSingleDR(userid);
                dr.Read();
                this.tbtel.Text = dr["Tel"].ToString();
                this.tbemail.Text = dr["Email"].ToString();
                this.tbqq.Text = dr["QQ"].ToString();
                dr.Close();
            }
            // This runs after the pre-fill above, so when the setting is "no" the filled name,
            // phone, email and QQ boxes are emptied again. All eight inputs are disabled, and all
            // except the radio list are tinted Lavender.
            if(Common.GetLouPanTG() == "no") {
                btnok.Enabled = false;
                btnok.Width = Unit.Pixel(148);
                btnok.Text = "暂未开通网上售楼处";
                tbname.Text = "";
                tbname.Enabled = false;
                tbname.BackColor = Color.Lavender;
                tbtel.Text = "";
                tbtel.Enabled = false;
                tbtel.BackColor = Color.Lavender;
                tbemail.Text = "";
                tbemail.Enabled = false;
                tbemail.BackColor = Color.Lavender;
                tbqq.Text = "";
                tbqq.Enabled = false;
                tbqq.BackColor = Color.Lavender;
                tbhuxing.Enabled = false;
                tbhuxing.BackColor = Color.Lavender;
                tbaddress.Enabled = false;
                tbaddress.BackColor = Color.Lavender;
                RadioButtonList1.Enabled = false;
                tbmsg.Enabled = false;
                tbmsg.BackColor = Color.Lavender;
            }else {
                // A count of 0 leaves TGCOUNTS null. A count of 5 produces the line with 5 in red
                // bold.
                int counts = GetCountsOfTG();
                if(counts != 0)
                    TGCOUNTS = "共有&nbsp;<font color=red><b>" + counts + "</b></font>&nbsp;人参加了该楼盘的团购";
            }
        } catch {

        }
    }


    /// <summary>
    /// 获取该楼盘申请团购的总人数
    /// </summary>
    /// <returns></returns>
    private int GetCountsOfTG() {
        try {
            // HouseID is parsed as an int here, not as a long. A missing value, a non-numeric
            // value or one beyond the Int32 range yields 0, and the caller reads that the same as
            // no rows.
            if(Request.QueryString["HouseID"] != null) {
                DataTable dt = TGProvider.GetTGByLPIDDT(int.Parse(Request.QueryString["HouseID"].ToString()));
                int counts = dt.Rows.Count;
                dt.Dispose();
                return counts;
            } else {
                return 0;
            }
        } catch {
            return 0;
        }
    }

    /// <summary>
    /// 添加团购
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnok_Click(object sender, EventArgs e) {
        try {
            // Visitors without the cookie are stored with user id 0.
            long uid = Common.GetCookie("UserLogin") != "" ? Common.GetUserID(Common.GetCookie("UserLogin").ToString()) : 0;
            // Spaces become &nbsp; and newlines become <br> before storage; for example "a b\nc"
            // is stored as "a&nbsp;b<br>c". A missing HouseID throws into the catch. Both that and
            // a false result from AddTG leave the user on the page with no message.
            if(AddTG(int.Parse(Request.QueryString["HouseID"].ToString()), uid, tbname.Text, tbhuxing.Text, tbtel.Text, tbaddress.Text, tbqq.Text, tbemail.Text, RadioButtonList1.SelectedValue, tbmsg.Text.Replace(" ", "&nbsp;").Replace("\n", "<br>"), DateTime.Now))
                Response.Redirect("Tips.aspx?flag=tglpsucc");
        } catch {

        }
    }

    private bool AddTG(int lpid, long uid, string name, string huxing, string tel, string address, string qq, string mail, string type, string msg, DateTime adddate) {
        return TGProvider.AddTG(lpid, uid, name, huxing, tel, address, qq, mail, type, msg, adddate);
    }

    /// <summary>
    /// 取得楼盘标题
    /// </summary>
    /// <returns></returns>
    private string GetLouPanTitle() {
        try {
            SqlDataReader dr = SSProvider.GetLouPanTitle();
            dr.Read();
            string title = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            return title;
        } catch {
            return "";
        }
    }

    /// <summary>
    /// 更新楼盘点击量
    /// </summary>
    /// <param name="id"></param>
    private void Updateclick(long id) {
        // A failure of the click update is caught here, so LoadData still goes on to read the
        // record.
        try {
            LouPanProvider.UpdateClicked(id);
        } catch {

        }
    }

    /// <summary>
    /// 加载楼盘信息
    /// </summary>
    private void LoadData() {
        try {
            if(Request.QueryString["HouseID"] != null) {
                long id = long.Parse(Request.QueryString["HouseID"].ToString());
                // The click update runs before the row is read, and its failure does not stop the
                // read.
                Updateclick(id);
                using(SqlDataReader dr = LouPanProvider.GetSingle(id)) {
                // Read is not checked. If no row matches, the first column access throws and the
                // catch redirects to the home URL.
                dr.Read();
                LPName = "<a href=" + FormatUrl.LouPanContentUrl(id.ToString()) + ">" + dr["LPName"].ToString() + "</a>";
                LouPanName = dr["LPName"].ToString();
                // RegName and AreaName build the same links as RegName2 and AreaName2. Only the
                // first pair adds 楼盘 to the link text: region X gives "<a href=url>X楼盘</a>"
                // against "<a href=url>X</a>".
                RegName = "<a href=" + FormatUrl.LouPanByRegionID(int.Parse(dr["RegionID"].ToString()));
                RegName += ">" + dr["RegionName"].ToString() + "楼盘</a>";
                AreaName = "<a href=" + FormatUrl.LouPanByAreaID(int.Parse(dr["AreaID"].ToString()));
                AreaName += ">" + dr["AreaName"].ToString() + "楼盘</a>";
                RegName2 = "<a href=" + FormatUrl.LouPanByRegionID(int.Parse(dr["RegionID"].ToString()));
                RegName2 += ">" + dr["RegionName"].ToString() + "</a>";
                AreaName2 = "<a href=" + FormatUrl.LouPanByAreaID(int.Parse(dr["AreaID"].ToString()));
                AreaName2 += ">" + dr["AreaName"].ToString() + "</a>";
                LPAddress = dr["LPAddress"].ToString();
                string prices = dr["LPPrice"].ToString();
                // Only a stored value of exactly "0" becomes 不详. Any other value is shown with a
                // unit suffix, for example 8000 becomes "8000元/㎡".
                if(prices == "0")
                    LPPrice = "不详";
                else
                    LPPrice = prices + "元/㎡";
                KFS = dr["KaiFaShang"].ToString();
                Schools = dr["Schools"].ToString();
                DiTei = dr["DiTei"].ToString();
                Bus = dr["Bus"].ToString();
                Shopping = dr["Shopping"].ToString();
                Hospital = dr["Hospital"].ToString();
                LPIntro = dr["LPIntro"].ToString();
                SPic = Common.FilterLouPanDefaultPic(dr["SPic"].ToString());
                BPic = Common.FilterLouPanDefaultPic(dr["BPic"].ToString());
                Clicked = dr["Clicked"].ToString();
                KaiPanDate = dr["KaiPanDate"].ToString();
                JiaoFangDate = dr["JiaoFangDate"].ToString();
                JinDu = dr["JinDu"].ToString();
                KeShou = dr["KeShou"].ToString();
                AllSize = dr["AllSize"].ToString();
                AllCounts = dr["AllCounts"].ToString();
                LouPanType = dr["LeiXing"].ToString();
                RongJi = dr["RongJi"].ToString();
                LuHua = dr["LuHua"].ToString();
                CheWei = dr["CheWei"].ToString();
                // An empty BBSUrl falls back to "#", so the link points at the current page.
                if(dr["BBSUrl"].ToString() != "") {
                    BBSUrl = dr["BBSUrl"].ToString();
                } else {
                    BBSUrl = "#";
                }
                ShouLouAddress = dr["ShouLouAddress"].ToString();
                ShouLouTel = dr["ShouLouTel"].ToString();
                WuYe = dr["WuYe"].ToString();
                GuangLiFei = dr["GuangLiFei"].ToString();

                MapUrl = dr["MapUrl"].ToString();

                VideoUrl = dr["VideoUrl"].ToString();

                // Name, area and region are joined with commas, and the city name and suffix
                // follow the region with no separator. For example, A, B, C and city D give
                // "A,B,CD楼盘大全".
                PageTitle = dr["LPName"].ToString() + "," + dr["AreaName"].ToString() + "," + dr["RegionName"].ToString() + Common.GetCityName() + "楼盘大全";

                // Visitors without the cookie get the tips page with flag nologin in place of the
                // upload link.
                if(Common.GetCookie("UserLogin") != "") {
                    UploadPicUrl = "AddHouse_Pic.aspx?from=/AddHouse.aspx&s=1&ln=" + Server.UrlDecode(dr["LPName"].ToString()) + "&u=" + Common.GetCookie("UserLogin").ToString();
                } else {
                    UploadPicUrl = "Tips.aspx?flag=nologin";
                }

                dr.Close();
                dr.Dispose();
                }
            }else {
                Response.Redirect(FormatUrl.LouPanHomeUrl());
            }
        } catch {
            Response.Redirect(FormatUrl.LouPanHomeUrl());
        }
    }
    /// <summary>
    /// 加载楼盘图片
    /// </summary>
    private void LoadPic() {
        try {
            if(Request.QueryString["HouseID"] != null) {
                long lpid = long.Parse(Request.QueryString["HouseID"].ToString());
                SqlDataReader pid = LouPanPicProvider.GetByLPID(lpid);
                // Binding happens before any Read, so the data list walks the reader from its
                // first row and consumes it. The loop body therefore runs once, and an empty
                // result simply binds nothing.
                do {
                    this.dlpic.DataSource = pid;
                    this.dlpic.DataBind();
                } while(pid.Read());
                pid.Close();
                pid.Dispose();
            }
        } catch {

        }
    }

    /// <summary>
    /// 加载楼盘户型图片
    /// </summary>
    private void LoadHXPic() {
        try {
            if(Request.QueryString["HouseID"] != null) {
                long lpid = long.Parse(Request.QueryString["HouseID"].ToString());
                SqlDataReader pid = LouPanHuXingProvider.GetByLPID(lpid);
                // Same single-pass bind as LoadPic, filling dlhx from the LouPanHuXingProvider
                // reader.
                do {
                    this.dlhx.DataSource = pid;
                    this.dlhx.DataBind();
                } while(pid.Read());
                pid.Close();
                pid.Dispose();
            }
        } catch {

        }
    }
}
