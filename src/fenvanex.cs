/*
 * Administrative Web Forms pages that check an "AdminLogin" cookie, fill their controls from
 * provider classes and write edits back through those providers. Every Page_Load (except the empty
 * final page) first reads the cookie through Common.GetCookie; an empty value makes the page write
 * a script that sends the parent frame to login.aspx. Data is loaded only on the first request,
 * not on postbacks, so the values a user edits survive until a button handler reads them. Button
 * handlers parse the controls back into typed values, call a provider Update or Add, and show the
 * boolean outcome as text in a label. Record identity comes from a query-string key, or from a
 * label filled during the first load and expected to keep its text across the postback.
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
using MagicAjax;
using FreeTextBoxControls;
using MagicAjax.UI.Controls;

/// <summary>
/// Edits one property record chosen by the LPID query-string value: LoadData copies each column
/// into a control, and btnAdd_Click copies every control back into a LouPanObject for
/// LouPanProvider.Update.
/// </summary>
public class fenvanex_LouPan_View : System.Web.UI.Page
{
    /// <summary>
    /// Controls matched by ID to the page markup; most are written by LoadData and read back by
    /// btnAdd_Click, so adding a column means touching both methods.
    /// </summary>
    protected HtmlHead Head1;
    protected Label lblMsg;
    protected Label lblid;
    protected TextBox tbuploader;
    protected TextBox tbip;
    protected HyperLink hluserid;
    protected TextBox tbname;
    protected TextBox tbaddress;
    protected TextBox tbprice;
    protected DropDownList ddlregion;
    protected DropDownList ddlarea;
    protected AjaxPanel AjaxPanel1;
    protected TextBox tbkaifashang;
    protected TextBox tbschools;
    protected DropDownList ddlleixing;
    protected TextBox tbditei;
    protected TextBox tbbus;
    protected TextBox tbshopping;
    protected TextBox tbhospital;
    protected TextBox tbvideourl;
    protected TextBox tbmapurl;
    protected TextBox tbjindu;
    protected TextBox tbkaipandate;
    protected TextBox tbjiaofangdate;
    protected TextBox tballsize;
    protected TextBox tballcounts;
    protected TextBox tbkeshou;
    protected TextBox tbrongji;
    protected TextBox tbluhua;
    protected TextBox tbchewei;
    protected TextBox tbwuye;
    protected TextBox tbguanglifei;
    protected TextBox tbshoulouaddress;
    protected TextBox tbshouloutel;
    protected TextBox tbbbsurl;
    protected FreeTextBox tbcontent;
    protected TextBox tbspic;
    protected TextBox tbbpic;
    protected TextBox tbDate;
    protected CheckBox cbisaudited;
    protected TextBox tbclick;
    protected CheckBox cbisrecom;
    protected Button btnAdd;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty cookie value means no admin session; Response.End stops the request here, so no
        // data is loaded for an anonymous visitor.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        // Loading runs only on the first request, because reloading on a postback would overwrite
        // the user's edits before btnAdd_Click reads them.
        if (!IsPostBack)
        {
            // LoadDDL must run before LoadData, since LoadData sets ddlregion.SelectedValue and
            // that value has to match an item that is already bound.
            LoadDDL();
            LoadData();
        }
    }
    /// <summary>
    /// 加载地区类别
    /// </summary>
    private void LoadDDL()
    {
        // Region names are shown and RegionID values are posted back; the table can be disposed
        // because DataBind has already turned its rows into list items.
        DataTable dt = RegionProvider.Region_GetAllOfDataTable();
        ddlregion.DataSource = dt.DefaultView;
        ddlregion.DataTextField = "RegionName";
        ddlregion.DataValueField = "RegionID";
        ddlregion.DataBind();
        dt.Dispose();
    }
    /// <summary>
    /// Replaces the area list with the areas of region gid; it is used both on first load and when
    /// the region selection changes.
    /// </summary>
    private void LoadArea(int gid)
    {
        DataTable dt = RegionProvider.Area_GetByRegionIDDT(gid);
        ddlarea.DataSource = dt.DefaultView;
        ddlarea.DataTextField = "AreaName";
        ddlarea.DataValueField = "AreaID";
        ddlarea.DataBind();
        dt.Dispose();
    }
    private void LoadData()
    {
        // With no LPID in the query string the form stays empty; a non-numeric LPID makes
        // long.Parse throw.
        if (Request.QueryString["LPID"] != null)
        {
            long lpid = long.Parse(Request.QueryString["LPID"].ToString());
            // The reader yields a single record whose columns are read by name below; it stays
            // open until Close at the end of this block.
            SqlDataReader objReder = LouPanProvider.GetSingle(lpid);
            objReder.Read();
            lblid.Text = objReder["LPID"].ToString();
            tbname.Text = objReder["LPName"].ToString();
            tbaddress.Text = objReder["LPAddress"].ToString();
            tbcontent.Text = objReder["LPIntro"].ToString();
            tbprice.Text = objReder["LPPrice"].ToString();
            // Order matters: the stored region is selected first, its areas are loaded, and only
            // then is AreaID selected. For example, RegionID "3" leads to LoadArea(3), so the
            // stored AreaID can be found among region 3's areas.
            ddlregion.SelectedValue = objReder["RegionID"].ToString();
            LoadArea(int.Parse(ddlregion.SelectedValue));
            ddlarea.SelectedValue = objReder["AreaID"].ToString();
            tbkaifashang.Text = objReder["KaiFaShang"].ToString();
            tbschools.Text = objReder["Schools"].ToString();
            ddlleixing.SelectedValue = objReder["LeiXing"].ToString();
            tbditei.Text = objReder["DiTei"].ToString();
            tbbus.Text = objReder["Bus"].ToString();
            tbshopping.Text = objReder["Shopping"].ToString();
            tbhospital.Text = objReder["Hospital"].ToString();
            tbvideourl.Text = objReder["VideoUrl"].ToString();
            // A bit column converts to the text "True" or "False"; any other text, including the
            // empty string from a null column, leaves the box unchecked.
            if (objReder["IsAudited"].ToString() == "True") cbisaudited.Checked = true; else cbisaudited.Checked = false;
            if (objReder["IsRecom"].ToString() == "True") cbisrecom.Checked = true; else cbisrecom.Checked = false;
            tbuploader.Text = objReder["Uploader"].ToString();
            tbDate.Text = objReder["AddDate"].ToString();
            tbip.Text = objReder["UserIP"].ToString();
            tbclick.Text = objReder["Clicked"].ToString();
            // The user id is both the link text and, on save, the value parsed back into
            // obj.UserID, so the link text must stay numeric.
            hluserid.Text = objReder["UserID"].ToString();
            hluserid.NavigateUrl = "User_View.aspx?userID=" + objReder["UserID"].ToString();
            tbspic.Text = objReder["SPic"].ToString();
            tbbpic.Text = objReder["BPic"].ToString();
            tbjindu.Text = objReder["JinDU"].ToString();
            tbkaipandate.Text = objReder["KaiPanDate"].ToString();
            tbjiaofangdate.Text = objReder["JiaoFangDate"].ToString();
            tballsize.Text = objReder["AllSize"].ToString();
            tballcounts.Text = objReder["AllCounts"].ToString();
            tbkeshou.Text = objReder["KeShou"].ToString();
            tbrongji.Text = objReder["RongJi"].ToString();
            tbchewei.Text = objReder["CheWei"].ToString();
            tbluhua.Text = objReder["LuHua"].ToString();
            tbwuye.Text = objReder["WuYe"].ToString();
            tbguanglifei.Text = objReder["GuangLiFei"].ToString();
            tbshoulouaddress.Text = objReder["ShouLouAddress"].ToString();
            tbshouloutel.Text = objReder["ShouLouTel"].ToString();
            tbmapurl.Text = objReder["MapUrl"].ToString();
            tbbbsurl.Text = objReder["BBSUrl"].ToString();
            // Closing the reader releases its connection; it is only reached when every column
            // read above succeeds.
            objReder.Close();
            objReder.Dispose();
        }
    }
    /// <summary>
    /// Rebuilds the whole record from the form, so every field is written back even when unchanged.
    /// The numeric and date fields are parsed strictly: a price of "4500" becomes 4500, but
    /// "4500.5" or an empty box throws before Update is called.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        LouPanObject obj = new LouPanObject();
        // Relies on lblid still holding the id that LoadData wrote on the first request.
        obj.LPID = long.Parse(lblid.Text);
        obj.LPName = tbname.Text;
        obj.LPAddress = tbaddress.Text;
        obj.LPIntro = tbcontent.Text;
        obj.LPPrice = int.Parse(tbprice.Text);
        obj.RegionID = int.Parse(ddlregion.SelectedValue);
        obj.AreaID = int.Parse(ddlarea.SelectedValue);
        obj.KaiFaShang = tbkaifashang.Text;
        obj.Schools = tbschools.Text;
        obj.LeiXing = ddlleixing.SelectedValue;
        obj.DiTei = tbditei.Text;
        obj.Bus = tbbus.Text;
        obj.Shopping = tbshopping.Text;
        obj.Hospital = tbhospital.Text;
        obj.VideoUrl = tbvideourl.Text;
        obj.IsAudited = cbisaudited.Checked ? true : false;
        obj.IsRecom = cbisrecom.Checked ? true : false;
        obj.Uploader = tbuploader.Text;
        // The date text came from DateTime.ToString in LoadData, so parsing it back depends on the
        // same culture on both requests.
        obj.AddDate = DateTime.Parse(tbDate.Text);
        obj.UserID = long.Parse(hluserid.Text);
        obj.UserIP = tbip.Text;
        obj.Clicked = int.Parse(tbclick.Text);
        obj.SPic = tbspic.Text;
        obj.BPic = tbbpic.Text;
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
        obj.BBSUrl = tbbbsurl.Text;
        // LouPanProvider.Update's boolean picks between the success and failure message; an
        // exception inside it is not caught here.
        if (DoUpdate(obj))
        {
            lblMsg.Text = "更新成功";
        }
        else
        {
            lblMsg.Text = "系统错误，更新失败";
        }
    }
    private bool DoUpdate(LouPanObject obj)
    {
        return LouPanProvider.Update(obj);
    }
    /// <summary>
    /// Rebuilds the area list for the region now selected, so the area posted on save belongs to
    /// that region.
    /// </summary>
    protected void ddlclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadArea(int.Parse(ddlregion.SelectedValue));
    }
}
/// <summary>
/// Dashboard page whose public string fields are read by the page markup: BindTongJi fills record
/// counts from the providers, and BindS fills server and client details.
/// </summary>
public class fenvanex_right : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlForm form1;

    /// <summary>
    /// Server and client details set by BindS; any field not reached before an exception stays
    /// null.
    /// </summary>
    public string servername;
    public string serverport;
    public string serversoft;
    public string servertimeout;
    public string physicalpath;
    public string tranlated;
    public string os;
    public string access;
    public string jmail;
    public string dotnet;

    /// <summary>
    /// Record counts, each taken from the first cell of a provider's result table in BindTongJi.
    /// </summary>
    public string Rent;
    public string RentNoAudited;
    public string RentRecom;
    public string Hire;
    public string RentToday;
    public string HireToday;

    public string Sell;
    public string SellNoAudited;
    public string SellRecom;
    public string Buy;
    public string SellToday;
    public string BuyToday;

    public string RentComments;
    public string SellCommments;

    public string Shops;
    public string ShopsRecom;

    public string Person;
    public string Agent;
    public string UserToday;

    public string News;
    public string NewsNoAudited;
    public string NesRecom;
    public string NewsToday;

    public string Msg;
    public string MsgToday;

    public string Links;
    public string LinksNoAudited;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");

        }
        else
        {
            // The counts and server details are bound only for a signed-in admin and only on the
            // first request.
            if (!IsPostBack)
            {
                BindTongJi();
                BindS();
            }
        }
    }
    private void BindS()
    {
        // The single try means the first failure ends the method: fields assigned before it keep
        // their values, and the rest stay null.
        try
        {
            servername = Request.ServerVariables["SERVER_NAME"];
            serverport = Request.ServerVariables["SERVER_PORT"];
            // This field holds the local_addr server variable.
            serversoft = Request.ServerVariables["local_addr"];

            servertimeout = Server.ScriptTimeout.ToString();
            physicalpath = Request.ServerVariables["APPL_PHYSICAL_PATH"];//工作目录
            tranlated = Request.ServerVariables["PATH_TRANSLATED"];

            // The user agent is split on ';'; the last part, with ')' replaced by a space, becomes
            // dotnet, and the third part becomes os. For example, "A (b; c; d; e)" splits into "A
            // (b", " c", " d", " e)", giving dotnet " e " and os " d". A missing header or fewer
            // than three parts throws and is swallowed by the catch.
            string tt = Request.ServerVariables["HTTP_USER_AGENT"].ToString();
            string[] ttt = tt.Split(';');
            dotnet = ttt[ttt.Length - 1].Replace(")", " ");//版本号

            os = ttt[2];//操作系统
            // checkobj only tests whether a COM object with this ProgID can be created; the
            // results are HTML strings that the markup writes out as-is.
            if (checkobj("ADODB.RecordSet"))
            {
                access = "已安装";
            }
            else
            {
                access = "<font color=red>未安装,无法运行网站</font>";
            }
            if (checkobj("JMail.SMTPMail"))
            {
                jmail = "已安装,可以正常发送邮件";
            }
            else
            {
                jmail = "<font color=red>未安装,无法发送邮件</font>";
            }

        }
        catch
        {
        }
    }
    /// <summary>
    /// Server.CreateObject throws when the ProgID cannot be created, and any exception is reported
    /// as false; the created object itself is not kept.
    /// </summary>
    private bool checkobj(string obj)
    {
        try
        {
            object lxh = Server.CreateObject(obj);
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Each provider call returns a table whose first row and first column hold a count, which is
    /// copied as a string before the table is disposed. In the argument-taking calls, false asks
    /// for unaudited records and true for recommended ones.
    /// </summary>
    private void BindTongJi()
    {
        try
        {
            DataTable dt = RentProvider.GetCountsOfAll();
            Rent = dt.Rows[0][0].ToString();
            dt.Dispose();
            DataTable dt2 = RentProvider.GetCountsByAudited(false);
            RentNoAudited = dt2.Rows[0][0].ToString();
            dt2.Dispose();
            DataTable dt3 = RentProvider.GetCountsByRecom(true);
            RentRecom = dt3.Rows[0][0].ToString();
            dt3.Dispose();
            DataTable dt4 = QiuZuProvider.GetCountsOfAll();
            Hire = dt4.Rows[0][0].ToString();
            dt4.Dispose();
            DataTable dt5 = RentProvider.GetCountsByToday();
            RentToday = dt5.Rows[0][0].ToString();
            dt5.Dispose();
            DataTable dt6 = QiuZuProvider.GetCountsByToday();
            HireToday = dt6.Rows[0][0].ToString();
            dt6.Dispose();

            DataTable dt7 = SellProvider.GetCountOfAll();
            Sell = dt7.Rows[0][0].ToString();
            dt7.Dispose();
            DataTable dt8 = SellProvider.GetCountsByAudited(false);
            SellNoAudited = dt8.Rows[0][0].ToString();
            dt8.Dispose();
            DataTable dt9 = SellProvider.GetCountsByRecom(true);
            SellRecom = dt9.Rows[0][0].ToString();
            dt9.Dispose();

            DataTable dt10 = BuyProvider.GetCountsOfAll();
            Buy = dt10.Rows[0][0].ToString();
            dt10.Dispose();
            DataTable dt11 = BuyProvider.GetCountsByToday();
            BuyToday = dt11.Rows[0][0].ToString();
            dt11.Dispose();
            DataTable dt12 = SellProvider.GetCountsByToday();
            SellToday = dt12.Rows[0][0].ToString();
            dt12.Dispose();

            DataTable dt13 = CommentProvider.GetCountsofAll();
            RentComments = dt13.Rows[0][0].ToString();
            dt13.Dispose();

            DataTable dt14 = SellCommentProvider.GetCountsOfAll();
            SellCommments = dt14.Rows[0][0].ToString();
            dt14.Dispose();

            DataTable dt15 = ShopProvider.GetCountsOfAll();
            Shops = dt15.Rows[0][0].ToString();
            dt15.Dispose();
            DataTable dt16 = ShopProvider.GetCountsOfRecomShop();
            ShopsRecom = dt16.Rows[0][0].ToString();
            dt16.Dispose();

            // Users are split by the IsAgent flag: false for the Person count and true for the
            // Agent count.
            DataTable dt17 = UserProvider.GetCountsOfByIsAgent(false);
            Person = dt17.Rows[0][0].ToString();
            dt17.Dispose();
            DataTable dt18 = UserProvider.GetCountsOfByIsAgent(true);
            Agent = dt18.Rows[0][0].ToString();
            dt18.Dispose();
            DataTable dt19 = UserProvider.GetCountsOfToday();
            UserToday = dt19.Rows[0][0].ToString();
            dt19.Dispose();

            DataTable dt20 = NewsProvider.GetCountsOfAll();
            News = dt20.Rows[0][0].ToString();
            dt20.Dispose();
            DataTable dt21 = NewsProvider.GetCountsOfByIsAudited(false);
            NewsNoAudited = dt21.Rows[0][0].ToString();
            dt21.Dispose();
            DataTable dt22 = NewsProvider.GetCountsOfByIsRecom(true);
            NesRecom = dt22.Rows[0][0].ToString();
            dt22.Dispose();
            DataTable dt23 = NewsProvider.GetCountsOfToday();
            NewsToday = dt23.Rows[0][0].ToString();
            dt23.Dispose();

            DataTable dt24 = FBProvider.GetCountsOfAll();
            Msg = dt24.Rows[0][0].ToString();
            dt24.Dispose();
            DataTable dt25 = FBProvider.GetCountsOfToday();
            MsgToday = dt25.Rows[0][0].ToString();
            dt25.Dispose();

            DataTable dt26 = LinkProvider.GetCountsOfAll();
            Links = dt26.Rows[0][0].ToString();
            dt26.Dispose();
            DataTable dt27 = LinkProvider.GetCountsOfByIsAudited(false);
            LinksNoAudited = dt27.Rows[0][0].ToString();
            dt27.Dispose();
        }
        catch
        {
        }
    }
}
/// <summary>
/// Adds a link record or edits an existing one: a LinkID in the query string selects edit mode both
/// when the form is filled and when it is saved.
/// </summary>
public class fenvanex_Link_View : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label lblMsg;
    protected Label lbllinkid;
    protected TextBox tbname;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tbsiteurl;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox tbnumber;
    protected TextBox tbDate;
    protected CheckBox cbisaudited;
    protected Button btnAdd;
    protected Button btnCancel;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if (!IsPostBack)
            {
                // Starts the date box at the current time; LoadQuery replaces it when an existing
                // link is being edited.
                tbDate.Text = DateTime.Now.ToString();
                BindGrid();
            }
        }
    }

    #region "初始化"
    private void BindGrid()
    {
        if (Request.QueryString["LinkID"] != null)
        {
            int lid = int.Parse(Request.QueryString["LinkID"].ToString());
            LoadQuery(lid);
        }
    }
    /// <summary>
    /// Reads row 0 of the result, so an id with no matching row throws an IndexOutOfRangeException.
    /// </summary>
    private void LoadQuery(int lid)
    {
        DataTable dt = LinkProvider.GetSingle(lid);
        lbllinkid.Text = dt.Rows[0]["LinkID"].ToString();
        tbname.Text = dt.Rows[0]["SiteName"].ToString();
        tbsiteurl.Text = dt.Rows[0]["SiteUrl"].ToString();
        tbDate.Text = dt.Rows[0]["AddDate"].ToString();
        // The IsAudited column converts to "True" or "False"; any other text leaves the box
        // unchecked.
        string tt = dt.Rows[0]["IsAudited"].ToString();
        if (tt == "True")
        {
            cbisaudited.Checked = true;
        }
        else
        {
            cbisaudited.Checked = false;
        }
        tbnumber.Text = dt.Rows[0]["Number"].ToString();

        dt.Dispose();
    }
    #endregion

    #region 按钮事件
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Links.aspx");
    }
    /// <summary>
    /// Both modes parse the same fields, and a malformed date or number throws before any provider
    /// call. The mode is chosen again from the query string, which the postback keeps because the
    /// form posts back to the same URL.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string sname=tbname.Text;
        string sulr=tbsiteurl.Text;
        DateTime adate=DateTime.Parse(tbDate.Text);
        bool isaud = false;
        if (cbisaudited.Checked) isaud = true; else isaud = false;
        int num=int.Parse(tbnumber.Text);
        if (Request.QueryString["LinkID"] != null)
        {
            int lid = int.Parse(Request.QueryString["LinkID"].ToString());
            if (Update(sname,sulr,adate,isaud,num,lid))
            {
                // On success, the message announces a redirect after 3, and Common.RedirectPage is
                // given the same page and the same count of 3.
                lblMsg.Text = Common.UpdateMsg(true) + "," + Common.AutoRedirectMsg(3); Common.RedirectPage("Links.aspx", 3);
            }
            else
            {
                lblMsg.Text = Common.UpdateMsg(false);
            }
        }
        else
        {
            // In add mode the page only shows the result message; it stays on this form with the
            // entered values.
            if(Add(sname,sulr,adate,isaud,num))
            {
             lblMsg.Text=Common.AddMsg(true);
            }
            else
            {
                lblMsg.Text=Common.AddMsg(false);
            }
        }
    }
    #endregion
    private bool Update(string sname, string sulr, DateTime adate, bool isaud, int num,int lid)
    {
        return LinkProvider.Update(sname,sulr,adate,isaud,num,lid);
    }
    public bool Add(string sname, string sulr, DateTime adate, bool isaud, int num)
    {
        return LinkProvider.Add(sname, sulr, adate, isaud, num);
    }
}
/// <summary>
/// Edits one picture record selected by the PicID query-string value; LoadData fills the form, and
/// btnAdd_Click sends the values back through LouPanPicProvider.Update.
/// </summary>
public class fenvanex_LouPanPic_View : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label lblMsg;
    protected Label lblxhid;
    protected TextBox tbuploader;
    protected HyperLink hluserid;
    protected TextBox tbip;
    protected TextBox tblpid;
    protected TextBox tbspic;
    protected TextBox tbbpic;
    protected TextBox tbDate;
    protected Button btnAdd;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            LoadData();
        }
    }
    private void LoadData()
    {
        // Without PicID nothing is loaded; a non-numeric PicID makes long.Parse throw.
        if (Request.QueryString["PicID"] != null)
        {
            long picID = long.Parse(Request.QueryString["PicID"].ToString());
            SqlDataReader objReder = LouPanPicProvider.GetSingle(picID);
            objReder.Read();
            lblxhid.Text = objReder["PicID"].ToString();
            tblpid.Text = objReder["LPID"].ToString();
            tbspic.Text = objReder["SPic"].ToString();
            tbbpic.Text = objReder["BPic"].ToString();
            tbuploader.Text = objReder["Uploader"].ToString();
            tbDate.Text = objReder["AddDate"].ToString();
            hluserid.Text = objReder["UserID"].ToString();
            // The link text is the user id that btnAdd_Click later parses back as a long.
            hluserid.NavigateUrl = "User_View.aspx?UserID=" + objReder["UserID"].ToString();
            tbip.Text = objReder["UserIP"].ToString();
            objReder.Close();
            objReder.Dispose();
        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Saving works only when PicID is present; otherwise the click has no effect.
        if (Request.QueryString["PicID"] != null)
        {
            long xid=long.Parse(Request.QueryString["PicID"].ToString());
            long lpid = long.Parse(tblpid.Text);
            string spic = tbspic.Text;
            string bpic = tbbpic.Text;
            string uploader = tbuploader.Text;
            // The saved date is always the time of the save; the date shown in tbDate is not read
            // back.
            DateTime adda = DateTime.Now;
            long userid = long.Parse(hluserid.Text);
            string userip = tbip.Text;
            
            if (DoUpdate(lpid, spic, bpic, uploader, adda, userid, userip, xid))
            {
                lblMsg.Text = "更新成功";
            }
            else
            {
                lblMsg.Text = "系统错误，更新失败";
            }
        }
    }
    /// <summary>
    /// The record id is passed last, after the field values, in the order LouPanPicProvider.Update
    /// takes them.
    /// </summary>
    private bool DoUpdate(long lpid, string spic, string bpic, string uploader, DateTime adate, long userid, string userip,long id)
    {
        return LouPanPicProvider.Update(lpid,spic,bpic,uploader,adate,userid,userip,id);
    }
}
/// <summary>
/// Header frame page that greets the signed-in admin with the last login IP and time, and offers
/// logout by sending the parent frame to logout.aspx.
/// </summary>
public class fenvanex_top : System.Web.UI.Page
{
    protected LinkButton hlout;
    protected HtmlForm form1;

    public string Welcome;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") != "")
        {
            // The cookie value serves both as the key for AdminProvider.GetLastLogin and as the
            // opening text of Welcome.
            string lastlogin = ReturnLastLogin(Common.GetCookie("AdminLogin").ToString());
            Welcome = Common.GetCookie("AdminLogin").ToString() + lastlogin;
            LoadData();
        }
        else
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
        }
    }
    /// <summary>
    /// Builds the last-login text from the first record of the reader; any failure, including a
    /// missing record, returns "" so Welcome is just the cookie value.
    /// </summary>
    private string ReturnLastLogin(string admin)
    {
        try
        {
            SqlDataReader objReader = AdminProvider.GetLastLogin(admin);
            objReader.Read();
            string ip = objReader["LastLoginIP"].ToString();
            string ldate = objReader["LastLoginDate"].ToString();
            string str;
            str = " 上次登陆IP：" + ip + " 上次登陆时间：" + ldate + " ";
            objReader.Close();
            objReader.Dispose();
            return str;

        }
        catch
        {
            return "";
        }
    }
    private void LoadData()
    {

    }
    protected void hlout_Click(object sender, EventArgs e)
    {
        Response.Write("<script>parent.location.href='logout.aspx'</script>");
    }
    
}
/// <summary>
/// Manages advertising positions: the grid lists all of them with paging and delete, and the form
/// adds a new position or edits the one named by the ID query-string value, with an optional sample
/// image upload.
/// </summary>
public class admin_AdInfo : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label2;
    protected HyperLink HyperLink2;
    protected TextBox tbadpage;
    protected TextBox tbadposition;
    protected TextBox tblong;
    protected TextBox tbwidth;
    protected TextBox tbadprice;
    protected FileUpload FileUpload1;
    protected TextBox tbpre;
    protected TextBox adintro;
    protected CheckBox cbstatus;
    protected Button btnAdd;
    protected DataGrid dg;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if (!IsPostBack)
            {
                BindGrid();

                Loadquery();
            }
        }
    }
    #region "初始化"
    private void Loadquery()
    {
        // Shows and opens the site's /advertising address in a new window.
        HyperLink2.Text = Common.GetSiteUrl() + "/advertising";
        HyperLink2.NavigateUrl = Common.GetSiteUrl() + "/advertising";
        HyperLink2.Target = "_blank";
        if (Request.QueryString["ID"] != null)
        {
            DataTable dt = AdPositionProvider.GetSingle(int.Parse(Request.QueryString["ID"].ToString()));
            tbadpage.Text = dt.Rows[0]["ADPageOn"].ToString();
            tbadposition.Text = dt.Rows[0]["ADPosition"].ToString();
            // ADSize is stored as "length,width". For example, "468,60" fills 468 and 60; a value
            // with no comma makes aa[1] throw.
            string[] aa = dt.Rows[0]["ADSize"].ToString().Split(',');
            tblong.Text = aa[0].ToString();
            tbwidth.Text = aa[1].ToString();
            if (dt.Rows[0]["Status"].ToString() == "True") cbstatus.Checked = true; else cbstatus.Checked = false;
            tbadprice.Text = dt.Rows[0]["ADPrice"].ToString();
            // The intro is stored with <br> and &nbsp;; these are turned back into newlines and
            // spaces for editing, and btnAdd_Click applies the reverse mapping.
            adintro.Text = dt.Rows[0]["PositionIntro"].ToString().Replace("<br>", "\n").Replace("&nbsp;", " ");
            tbpre.Text = dt.Rows[0]["SamplePicUrl"].ToString();
            dt.Dispose();
        }
    }
    #endregion
    #region 按钮事件
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string adpage = tbadpage.Text.Trim();
        string adposition = tbadposition.Text.Trim();
        // Joins the two size boxes into the same comma form that Loadquery splits.
        string adsize = tblong.Text.Trim() + "," + tbwidth.Text.Trim();
        int adprice = int.Parse(tbadprice.Text.Trim());
        // Example: a typed "a b" followed by a new line and "c" is stored as "a&nbsp;b<br>c".
        string intro = adintro.Text.Trim().Replace("\n", "<br>").Replace(" ", "&nbsp;");
        bool status = cbstatus.Checked;
        string picurl = tbpre.Text.Trim();
        // A new upload replaces the URL typed in tbpre. Only .jpg, .gif and .png are accepted,
        // compared case-insensitively; any other type, or a failed save, sets a message and
        // returns before the database is touched.
        if (FileUpload1.HasFile)
        {
            string fileext = System.IO.Path.GetExtension(FileUpload1.FileName);
            if (fileext.ToLower() == ".jpg" || fileext.ToLower() == ".gif" || fileext.ToLower() == ".png")
            {
                try
                {
                    // The file name is the current time to the second plus the original extension,
                    // so it keeps the extension's letter case.
                    string filename = DateTime.Now.ToString("yyyyMMddhhmmss") + fileext;
                    FileUpload1.SaveAs(Server.MapPath("~/ad/") + filename);
                    picurl = Common.GetSiteUrl() + "/ad/" + filename;
                }
                catch
                {
                    Label2.Text = "图片上传出错";
                    return;
                }
            }
            else
            {
                Label2.Text = "只能上传jpg.gif.png文件";
                return;
            }
        }
        // An ID in the query string means update that position, otherwise add a new one; Common
        // turns the provider's boolean into the message text.
        if (Request.QueryString["ID"] != null)
        {
            int adpid = int.Parse(Request.QueryString["ID"].ToString());
            Label2.Text = Common.UpdateMsg(AdPositionProvider.Update(adpage, adposition, adsize, status, adprice, intro, picurl, adpid));
        }
        else
        {
            Label2.Text = Common.AddMsg(AdPositionProvider.Add(adpage, adposition, adsize, status, adprice, intro, picurl));
        }
        // The grid is rebound so the list shows the change just saved.
        BindGrid();
    }
    #endregion

    #region "事件"
    /// <summary>
    /// Only data rows get the confirmation on their first cell; if the user cancels, confirm
    /// returns false and the click is stopped in the browser.
    /// </summary>
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The grid must be rebound after the page index changes, or the old page stays on screen.
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // The clicked row's key is looked up in DataKeys by its index on the current grid page.
        int lid = int.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (AdPositionProvider.Delete(lid))
        {
            Label2.Text = Common.DelMsg(true);
            // The grid is rebound only after a successful delete; on failure the list is left as
            // it is.
            BindGrid();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);

        }
    }
    #endregion
    #region "方法"
    private void BindAll()
    {
        DataTable dt = AdPositionProvider.GetAll();
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    /// <summary>
    /// Every grid refresh goes through this method, which reloads all positions.
    /// </summary>
    private void BindGrid()
    {
        BindAll();
    }
    
    #endregion

    /// <summary>
    /// Used when showing a row's status: "True" gives the open text, and any other value gives red
    /// HTML markup.
    /// </summary>
    public string FilterStatus(string status)
    {
        if (status == "True") return "可申请"; else return "<font color=red>关闭申请</font>";
    }
    /// <summary>
    /// Returns literal text with page and position placed inside double quotes, unescaped, for
    /// display in the grid.
    /// </summary>
    public string FilterVote(string page,string position)
    {
        return "<%=AD.Show(\"" + page + "\",\"" + position + "\") %>";
    }
}
/// <summary>
/// Page with no logic of its own; its Page_Load does nothing, so only its markup is rendered.
/// </summary>
public class fenvanex_AddMovingCompany : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
