/*
 * Lets a signed-in user add a housing estate. The first GET fills the region list and its area
 * list, sets label texts and pre-fills the name from the query string. The name box's blur calls
 * client script, and `ValidateLouPan` is exposed to such script through AjaxPro to report whether
 * a name exists. The add button first checks the total estate count, then builds a `LouPanObject`
 * from the form and stores it through `DoAddHouse`. On success it redirects to the picture upload
 * page with the estate name and user.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class AddHouse : System.Web.UI.Page
{
    /// <summary>
    /// Message text shown by the markup after a failed or refused add.
    /// </summary>
    public string Tip;
    /// <summary>
    /// These label and link texts are set only by `LoadCZC` on the first GET, so on postback
    /// renders they are null.
    /// </summary>
    public string AddUrl;
    public string addTitle;
    public string lpname;
    public string suchas;
    public string lpleixing;
    public string lx;
    public string kfs;
    public string lpintro;
    public string lpprice;
    public string punit;
    public string addsuchas;
    public string addo;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registration runs on every request, postbacks included, so the AjaxPro method stays
        // callable after any round trip.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(AddHouse));
        this.tbname.Attributes.Add("onblur", "return CheckLouPanExist(this.value);");
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                LoadRegion();
                LoadCZC();

                LoadLouPanName();
            }
            else
            {
                // Keeps the current raw URL as `from` so the login page can return here.
                Response.Redirect(FormatUrl.LoginUrl() + "?from=" + Request.RawUrl);
            }
        }
    }

    private void LoadLouPanName()
    {
        try
        {
            if (Request.QueryString["lpname"] != null)
            {
                this.tbname.Text=Server.UrlDecode(Request.QueryString["lpname"].ToString());
            }
        }
        catch
        {}
    }

    private void LoadCZC()
    {
        AddUrl = "<a href=" + FormatUrl.AddLouPan() + ">添加楼盘</a>";
        addTitle = "添加楼盘";
        lpname = "楼盘名称";
        suchas = "碧桂园、金碧花园一期";
        lpleixing = "类型";
        RequiredFieldValidator5.ErrorMessage = "请输入楼盘名称";
        kfs = "开发商：";
        lpintro = "楼盘简介";
        lpprice = "参考均价：";
        punit = "元/平方米";
        addsuchas = "示例区示例路100号";
    }

    [AjaxPro.AjaxMethod]
    public int ValidateLouPan(string name)
    {
        // Returns 0 when the lookup gives an empty string, which also covers any failure in
        // `IsHouseExist`; it returns 1 for any other first-column value.
        if (this.IsHouseExist(name) == "")
            return 0;
        else
            return 1;
    }
    private string IsHouseExist(string uname)
    {
        SqlDataReader read = null;
        try
        {
            read = LouPanProvider.ValidateLouPanIsExist(uname);
            // The result of `Read` is not checked. With no row, reading column 0 throws, and the
            // catch turns that into "", which `ValidateLouPan` reports as 0.
            read.Read();
            string istrue = read[0].ToString();
            read.Close(); read.Dispose();
            return istrue;
        }
        catch
        {
            return "";
        }
        finally
        {
            if (read != null) { read.Close(); read.Dispose(); }
        }
    }
    private void LoadRegion()
    {
        try
        {
            DataTable dt = RegionProvider.Region_GetAllOfDataTable();
            ddlregion.DataSource = dt.DefaultView;
            ddlregion.DataTextField = "RegionName";
            ddlregion.DataValueField = "RegionID";
            ddlregion.DataBind();
            // Loads the areas of the region the list selects after binding, its first item. With
            // no regions, `SelectedValue` is "", `int.Parse` throws and the area list stays empty.
            this.LoadArea(int.Parse(ddlregion.SelectedValue));
            dt.Dispose();
        }
        catch
        {}
    }

    private void LoadArea(int gid)
    {
        try
        {
            DataTable dt = RegionProvider.Area_GetByRegionIDDT(gid);
            ddlarea.DataSource = dt.DefaultView;
            ddlarea.DataTextField = "AreaName";
            ddlarea.DataValueField = "AreaID";
            ddlarea.DataBind();
            dt.Dispose();
        }
        catch
        {}
    }
    /// <summary>
    /// Estate count is checked before login and page validation; the first cell of the provider's
    /// table is parsed as the total.
    /// </summary>
    protected void btnaddhouse_Click(object sender, EventArgs e)
    {
        try
        {
            DataTable dt = LouPanProvider.GetCountsOfAll();
            // When the total is 10 or more, for example 10, the handler sets `Tip` and returns
            // without adding.
            if(!(int.Parse(dt.Rows[0][0].ToString()) < 10))
            {
                dt.Dispose();
                Tip = "很抱歉,免费版只能发布10条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
                return;
            }
            if (Common.GetCookie("UserLogin") != "")
            {
                if (this.Page.IsValid)
                {
                    LouPanObject obj = new LouPanObject();

                    obj.LPName = tbname.Text;
                    obj.LPAddress = tbaddress.Text;
                    obj.LPIntro = this.FreeTextBox1.Text;
                    // A blank price is stored as 0; non-numeric text throws and the outer catch
                    // ends the handler silently.
                    if (tbprice.Text == "")
                        obj.LPPrice = 0;
                    else
                    {
                        obj.LPPrice = int.Parse(tbprice.Text);
                    }


                    obj.RegionID = int.Parse(ddlregion.SelectedValue);
                    obj.AreaID = int.Parse(ddlarea.SelectedValue);
                    obj.KaiFaShang = tbkfs.Text;
                    obj.Schools = this.tbschool.Text;
                    // The query value `t=czc` forces the fixed type text and ignores the type
                    // dropdown; the same flag is carried to the picture page later.
                    if (Request.QueryString["t"] != null && Request.QueryString["t"].ToString() == "czc")
                    {
                        obj.LeiXing = "城中村";

                    }
                    else
                    {
                        obj.LeiXing = this.ddlleixing.SelectedValue;
                    }
                    obj.DiTei = this.tbditei.Text;
                    obj.Bus = this.tbbus.Text;
                    obj.Shopping = this.tbshopping.Text;
                    obj.Hospital = this.tbhospital.Text;
                    // New estates start unaudited, unrecommended, with zero clicks and no
                    // pictures; the picture fields are left for the upload page.
                    obj.IsAudited = false;
                    obj.IsRecom = false;
                    obj.Uploader = Common.GetCookie("UserLogin").ToString();
                    obj.AddDate = DateTime.Now;
                    obj.UserID = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
                    obj.UserIP = Request.UserHostAddress;
                    obj.Clicked = 0;
                    obj.SPic = "";
                    obj.BPic = "";
                    obj.JinDu = this.tbjindu.Text;
                    obj.KaiPanDate = this.tbkaipandate.Text;
                    obj.JiaoFangDate = this.tbjiaofangdate.Text;
                    obj.AllSize = this.tballsize.Text;
                    obj.AllCounts = this.tballcounts.Text;
                    obj.KeShou = this.tbkeshou.Text;
                    obj.RongJi = this.tbrongji.Text;
                    obj.CheWei = this.tbchewei.Text;
                    obj.LuHua = this.tbluhua.Text;
                    obj.WuYe = this.tbwuye.Text;
                    obj.GuangLiFei = this.tbguanglifei.Text;
                    obj.ShouLouAddress = this.tbshoulouaddress.Text;
                    obj.ShouLouTel = this.tbshouloutel.Text;
                    obj.MapUrl = this.tbmapurl.Text;
                    obj.BBSUrl = "";
                    obj.VideoUrl = this.tbvideourl.Text;
                    // The estate name and login name are URL-encoded for the picture page's `ln`
                    // and `u` parameters; `from` carries the raw current URL.
                    if (DoAddHouse(obj))
                    {
                        if (Request.QueryString["t"] != null && Request.QueryString["t"].ToString() == "czc")
                        {
                            Response.Redirect("AddHouse_Pic.aspx?from=" + Request.RawUrl + "&s=1&ln=" + Server.UrlEncode(this.tbname.Text)+"&u="+Server.UrlEncode(Common.GetCookie("UserLogin").ToString())+"&lx=czc");
                        }
                        else
                        {
                            Response.Redirect("AddHouse_Pic.aspx?from=" + Request.RawUrl + "&s=1&ln=" + Server.UrlEncode(this.tbname.Text)+"&u="+Server.UrlEncode(Common.GetCookie("UserLogin").ToString()));
                        }
                    }
                    else
                    {
                        Tip = "系统错误，添加楼盘失败，请<a href=" + FormatUrl.GetFeedBackUrl() + ">点击这里给我们报告错误</a>";
                        return;

                    }

                }

            }
        }
        catch
        {}
      }
    

    /// <summary>
    /// Converts any provider exception into false, so the caller shows its error `Tip` instead of
    /// failing silently.
    /// </summary>
    private bool DoAddHouse(LouPanObject obj)
    {
        try
        {
            return LouPanProvider.Add(obj);

        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Refills the area list from the newly chosen region's id, which clears the earlier area
    /// choice.
    /// </summary>
    protected void ddlregion_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.LoadArea(int.Parse(ddlregion.SelectedValue));
    }
}
