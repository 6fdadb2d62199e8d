/*
 * Admin form that adds a LouPan record and then sends the user on to the picture upload page.
 * Page_Load registers the class with AjaxPro so the name box's blur handler can call
 * ValidateLouPan. On the first load with a non-empty AdminLogin cookie, it fills the region list
 * and then the area list for the first region. Changing the region reloads the area list. The add
 * button builds a LouPanObject from the form and saves it through LouPanProvider.Add. It redirects
 * only when the save succeeds, and shows an error label otherwise.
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
using System.Web.SessionState;
using Wuqi.Webdiyer;
 
public partial class admin_AddLouPan : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so the AjaxPro client proxy for
        // ValidateLouPan is emitted on each render.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(admin_AddLouPan));
        // Passes the current text of the name box to the client function CheckLouPanExist whenever
        // the box loses focus.
        tbname.Attributes.Add("onblur", "return CheckLouPanExist(this.value);");
        if (!IsPostBack)
        {
            // The region and area lists load only when the AdminLogin cookie is non-empty;
            // otherwise both dropdowns stay empty.
            if (Common.GetCookie("AdminLogin") != "")
            {
                LoadRegion();
            }
        }
    }
    
    [AjaxPro.AjaxMethod()]
    public int ValidateLouPan(string name)
    {
        if (IsHouseExist(name) == "") return 0; else return 1;
    }
    #region 功能
   
    /// <summary>
    /// Returns the first column of the first row as text. When the reader has no rows, rs[0] throws
    /// after Read returns false, and the catch turns this into "".
    /// </summary>
    private string IsHouseExist(string uname)
    {
        try
        {
            using (SqlDataReader rs = LouPanProvider.ValidateLouPanIsExist(uname))
            {
                rs.Read();
                string n = rs[0].ToString();
                rs.Close();
                rs.Dispose();
                return n;
            }
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Binds regions with RegionName as text and RegionID as value. If the table is empty,
    /// SelectedValue is "", so int.Parse throws, the catch swallows it, and no areas load.
    /// </summary>
    private void LoadRegion()
    {
        try
        {
            DataTable dt = RegionProvider.Region_GetAllOfDataTable();
            this.ddlregion.DataSource = dt.DefaultView;
            this.ddlregion.DataTextField = "RegionName";
            this.ddlregion.DataValueField = "RegionID";
            this.ddlregion.DataBind();
            // After DataBind the first region is selected, so the area list shows that region's
            // areas.
            LoadArea(int.Parse(this.ddlregion.SelectedValue));
            dt.Dispose();
        }
        catch
        {
        }
    }

    /// <summary>
    /// On any error the area dropdown keeps whatever items it already had.
    /// </summary>
    private void LoadArea(int gid)
    {
        try
        {
            DataTable dt = RegionProvider.Area_GetByRegionIDDT(gid);
            this.ddlarea.DataSource = dt.DefaultView;
            this.ddlarea.DataTextField = "AreaName";
            this.ddlarea.DataValueField = "AreaID";
            this.ddlarea.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }

    #endregion
    #region 楼盘操作

    /// <summary>
    /// Any exception in this handler, such as a non-numeric price, is swallowed, and no message is
    /// shown.
    /// </summary>
    protected void btnaddhouse_Click(object sender, EventArgs e)
    {
        try
        {
            if (Common.GetCookie("AdminLogin") != "")
            {
                // Nothing is saved unless every validator on the page, such as the required name
                // and address checks, has passed.
                if (this.Page.IsValid)
                {
                    LouPanObject obj = new LouPanObject();
                    obj.LPName = this.tbname.Text;
                    obj.LPAddress = this.tbaddress.Text;
                    obj.LPIntro = this.FreeTextBox1.Text;
                    // An empty price is stored as 0. Otherwise int.Parse needs a whole number:
                    // "12.5" throws, and the whole add is silently skipped.
                    if (this.tbprice.Text == "") obj.LPPrice = 0;
                    else
                    {
                        obj.LPPrice = int.Parse(this.tbprice.Text);                        
                    }
                    obj.RegionID = int.Parse(this.ddlregion.SelectedValue);
                    obj.AreaID = int.Parse(this.ddlarea.SelectedValue);
                    obj.KaiFaShang = this.tbkfs.Text;
                    obj.Schools = this.tbschool.Text;
                    obj.LeiXing = this.ddlleixing.SelectedValue;
                    obj.DiTei = this.tbditei.Text;
                    obj.Bus = this.tbbus.Text;
                    obj.Shopping = this.tbshopping.Text;
                    obj.Hospital = this.tbhospital.Text;
                    // New entries start unaudited and not recommended, with zero clicks and empty
                    // picture paths.
                    obj.IsAudited = false;
                    obj.IsRecom = false;
                    obj.Uploader = Common.GetCookie("AdminLogin").ToString();
                    obj.AddDate = DateTime.Now;
                    // The user id is looked up from the login name held in the AdminLogin cookie.
                    obj.UserID = Common.GetUserID(Common.GetCookie("AdminLogin").ToString());
                    obj.UserIP = Request.UserHostAddress;
                    obj.Clicked = 0;
                    obj.SPic = "";
                    obj.BPic = "";
                    obj.JinDu = tbjindu.Text;
                    obj.KaiPanDate = tbkaipandate.Text;
                    obj.JiaoFangDate = tbjiaofangdate.Text;
                    obj.AllSize = tballsize.Text;
                    obj.AllCounts = tballcounts.Text;
                    obj.KeShou = tbkeshou.Text;
                    obj.RongJi = tbrongji.Text;
                    obj.CheWei = tbchewei.Text;
                    obj.LuHua = tbluhua.Text;
                    obj.WuYe = tbwuye.Text;
                    obj.GuangLiFei = tbguanglifei.Text;
                    obj.ShouLouAddress = tbshoulouaddress.Text;
                    obj.ShouLouTel = tbshouloutel.Text;
                    obj.MapUrl = tbmapurl.Text;
                    obj.BBSUrl = "";
                    obj.VideoUrl = tbvideourl.Text;
                    if (DoAddHouse(obj))
                    {
                        
                        // Passes the current raw URL as "from", s=1, and the URL-encoded LouPan
                        // name and uploader to the picture page.
                        Response.Redirect("AddLouPan_Pic.aspx?from=" + Request.RawUrl + "&s=1&ln=" + Server.UrlEncode(this.tbname.Text) + "&u=" + Server.UrlEncode(Common.GetCookie("AdminLogin").ToString()));
                    }
                    else
                    {
                        this.lblMsg.Text = "系统错误，添加楼盘失败";
                    }
                }
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Turns any exception from LouPanProvider.Add into false, so the caller shows the failure
    /// label.
    /// </summary>
    private bool DoAddHouse(LouPanObject obj)
    {
        try
        { return LouPanProvider.Add(obj); }
        catch
        {
            return false;
        }
        
    }

    /// <summary>
    /// Rebuilds the area list for the region that was just picked.
    /// </summary>
    protected void ddlregion_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadArea(int.Parse(this.ddlregion.SelectedValue));
    }

    #endregion
}
