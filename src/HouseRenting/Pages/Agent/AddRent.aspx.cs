/*
 * Lets a logged-in agent publish a new rental listing, or edit one named by the ID query string.
 * On the first load it checks the login cookie and, for new listings only, a per-user publish
 * quota. It then fills the region and area lists and, when editing, the form fields, copying the
 * listing's flag columns into labels. On submit, btnOK_Click checks a cap on total listings;
 * GetObj then builds a RentObject from the form, uploading up to six pictures through
 * ReturnUploadPicPath and UploadImage and appending their thumbnail links to the details HTML.
 * AddNewRentHouse or UpdateRentHouse hands that object to RentProvider, and the labels return the
 * loaded flags unchanged on update.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;

public class AddRent : System.Web.UI.Page
{
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected AgentCenterLeft AgentCenterLeft1;
    protected TextBox tbtitle;
    protected RequiredFieldValidator RequiredFieldValidator6;
    protected TextBox tbaddress;
    protected RequiredFieldValidator RequiredFieldValidator7;
    protected RadioButtonList rbrenttype;
    protected RadioButtonList rbleixing;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tbquartername;
    protected RequiredFieldValidator RequiredFieldValidator11;
    protected DropDownList ddlRegion;
    protected DropDownList ddlArea;
    protected MagicAjax.UI.Controls.AjaxPanel AjaxPanel1;
    protected TextBox tbprice;
    protected DropDownList ddlrentunit;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RadioButtonList rbshortrent;
    protected RequiredFieldValidator RequiredFieldValidator13;
    protected RadioButtonList rbpaytype;
    protected RequiredFieldValidator RequiredFieldValidator12;
    protected TextBox tbsize;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected RadioButtonList rbhuxing;
    protected RequiredFieldValidator RequiredFieldValidator9;
    protected RadioButtonList rbhasleft;
    protected RequiredFieldValidator RequiredFieldValidator5;
    protected TextBox tbfloor;
    protected TextBox tbtopfloors;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected TextBox tbruzhu;
    protected RadioButtonList rbsex;
    protected RadioButtonList rbzhuangxiu;
    protected TextBox tbjianju;
    protected TextBox tbjiaotong;
    protected RadioButtonList rbavai;
    protected RequiredFieldValidator RequiredFieldValidator8;
    protected RequiredFieldValidator RequiredFieldValidator10;
    protected FreeTextBoxControls.FreeTextBox FreeTextBox1;
    protected HtmlInputFile File1;
    protected HtmlInputFile File2;
    protected HtmlInputFile File3;
    protected HtmlInputFile File4;
    protected HtmlInputFile File5;
    protected HtmlInputFile File6;
    protected Button btnOK;
    /// <summary>
    /// Holds the small-picture path: filled from SPic when editing, overwritten by a File1 upload,
    /// then stored as both SPic and BPic by GetObj.
    /// </summary>
    protected Label lblIndexPicUrl;
    /// <summary>
    /// These labels are not edited by the user; they carry the listing's flag columns from
    /// LoadQuery to GetObj so an update writes them back as loaded.
    /// </summary>
    protected Label lblistopendate;
    protected Label lblisagentrecom;
    protected Label lblisabosuprice;
    protected Label lblishired;
    protected Label lblisrecom;
    protected Label lblisrecomendate;
    protected Label lblisaudited;
    protected Label lblcicked;
    protected Label lblistop;
    protected Footer Footer1;
    protected HtmlForm form1;

    /// <summary>
    /// Message text set by btnOK_Click when saving fails or the total-listing cap is reached.
    /// </summary>
    public string Tip;
    /// <summary>
    /// Set by LoadQuery to the edit word when an ID is present, otherwise to the publish word; it
    /// is assigned only during the first, non-postback load.
    /// </summary>
    public string TEMPTITLE;

    protected void Page_Load(object sender, EventArgs e)
    {
        // All login, quota and ownership checks here run only on the first request; a postback
        // skips them, so UpdateRentHouse checks ownership again when saving.
        if (!IsPostBack)
        {
            // An empty login cookie means no user is logged in, and the request goes to the login
            // page.
            if (Common.GetCookie("UserLogin") != "")
            {
                // Editing skips the quota check because it adds no listing; LoadQuery instead
                // checks that the listing belongs to this user.
                if (Request.QueryString["ID"] != null)
                {
                    LoadRegion();
                    LoadQuery();
                }
                else
                {
                    // A new listing needs remaining quota; otherwise the user is sent to the score
                    // error page.
                    if (ValidatePersonUserHasPubCounts())
                    {
                        LoadRegion();
                        LoadQuery();
                    }
                    else 
                    {
                        Response.Redirect("Users_ScoreERROR.aspx");
                    }
                }
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
    }

    /// <summary>
    /// 验证个人经纪人是否还有发布数量
    /// </summary>
    /// <returns></returns>
    private bool ValidatePersonUserHasPubCounts()
    {
        // Group users have no publish limit.
        if (GetUserDegree())//集团用户
        {
            return true;
        }
        else//非集团用户
        {
            // Strict comparison: with a limit of 10, a user holding 9 listings may publish and one
            // holding 10 may not. Because GetCountsOfUserPub returns 0 on any error, a failed
            // count lookup counts as having room.
            if (GetCountsOfUserPub() < Common.GetPersonInfoCount())
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// 得到当前用户发布数量
    /// </summary>
    /// <returns></returns>
    private int GetCountsOfUserPub()
    {
        try
        {
            // Reads the first column of the first row as the user's listing count; a missing row
            // or non-numeric value lands in the catch and yields 0.
            SqlDataReader sdr = RentProvider.GetCountsOfUser(Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            sdr.Read();
            int counts = int.Parse(sdr[0].ToString());
            sdr.Close();
            sdr.Dispose();
            return counts;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// 验证当前用户是否为集团用户
    /// </summary>
    /// <returns></returns>
    private bool GetUserDegree()
    {
        try
        {
            SqlDataReader sdr = UserProvider.GetUserType(Common.GetCookie("UserLogin").ToString());
            sdr.Read();
            // The first column must read as "True" or "False"; any other text, a missing row or a
            // lookup error makes the user count as a non-group user.
            bool r = bool.Parse(sdr[0].ToString());
            sdr.Close();
            sdr.Dispose();
            return r;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 加载地区
    /// </summary>
    private void LoadRegion()
    {
        try
        {
            DataTable dt = RegionProvider.Region_GetAllOfDataTable();
            ddlRegion.DataSource = dt.DefaultView;
            ddlRegion.DataTextField = "RegionName";
            ddlRegion.DataValueField = "RegionID";
            ddlRegion.DataBind();
            // After binding, the selected region is the first row, so the area list starts with
            // that region's areas. Any error is swallowed and the lists stay as they were.
            LoadArea(int.Parse(ddlRegion.SelectedValue));
            dt.Dispose();
        }
        catch
        {
        }
    }

    /// <summary>
    /// 加载区域
    /// </summary>
    /// <param name="gid"></param>
    private void LoadArea(int gid)
    {
        try
        {
            // Replaces the area list with the areas of region gid; on error the previous items
            // remain.
            DataTable dt = RegionProvider.Area_GetByRegionIDDT(gid);
            ddlArea.DataSource = dt.DefaultView;
            ddlArea.DataTextField = "AreaName";
            ddlArea.DataValueField = "AreaID";
            ddlArea.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }

    /// <summary>
    /// 更新操作，加载需要更新的数据
    /// </summary>
    private void LoadQuery()
    {
        try
        {
            if (Request.QueryString["ID"] != null)
            {
                TEMPTITLE = "修改";
                // A non-numeric ID throws here; the empty catch then leaves the form blank with
                // TEMPTITLE already set.
                long RentID = long.Parse(Request.QueryString["ID"].ToString());
                SqlDataReader sdr = RentProvider.GetSingleRent(RentID);
                sdr.Read();
                // Owner check compares the stored UserID text with the current user's ID;
                // GetUserID gives 0 when no user is found, which matches no real owner.
                if (sdr["UserID"].ToString() == GetUserID().ToString())//检验是否登录用户发布的信息
                {
                    rbrenttype.SelectedValue = sdr["RentType"].ToString();
                    rbleixing.SelectedValue = sdr["LeiXing"].ToString();
                    tbquartername.Text = sdr["QuarterName"].ToString();
                    // Order matters: the region must be selected before LoadArea rebinds the
                    // areas, and the stored area can only be selected after that rebind puts it in
                    // the list.
                    ddlRegion.SelectedValue = sdr["RegionID"].ToString();
                    LoadArea(int.Parse(ddlRegion.SelectedValue));
                    ddlArea.SelectedValue = sdr["AreaID"].ToString();
                    tbprice.Text = sdr["RentPrice"].ToString();
                    ddlrentunit.SelectedValue = sdr["RentUnit"].ToString();
                    rbshortrent.SelectedValue = sdr["ShortRent"].ToString();
                    rbpaytype.SelectedValue = sdr["PayType"].ToString();
                    tbsize.Text = sdr["HouseSize"].ToString();
                    rbhuxing.SelectedValue = sdr["HuXing"].ToString();
                    tbfloor.Text = sdr["Floors"].ToString();
                    tbtopfloors.Text = sdr["TopFloors"].ToString();
                    tbruzhu.Text = sdr["RuZhu"].ToString();
                    rbsex.SelectedValue = sdr["Sex"].ToString();
                    // A stored true (text "True") selects the first item; anything else, including
                    // a null column, selects the second.
                    if (sdr["HasLeft"].ToString() == "True")
                    {
                        rbhasleft.Items[0].Selected = true;
                    }
                    else
                        rbhasleft.Items[1].Selected = true;
                    rbzhuangxiu.SelectedValue = sdr["ZhuangXiu"].ToString();
                    tbjianju.Text = sdr["JiaJu"].ToString();
                    tbjiaotong.Text = sdr["JiaoTong"].ToString();
                    rbavai.SelectedValue = sdr["AvaiDate"].ToString();
                    tbtitle.Text = sdr["Title"].ToString();
                    tbaddress.Text = sdr["Address"].ToString();
                    FreeTextBox1.Text = sdr["Details"].ToString();
                    lblIndexPicUrl.Text = sdr["SPic"].ToString();

                    // Flag columns are copied as text; GetObj parses them back with bool.Parse, so
                    // an empty value there makes GetObj return null.
                    lblistopendate.Text = sdr["IsTopEndDate"].ToString();
                    lblisagentrecom.Text = sdr["IsAgentRecom"].ToString();
                    lblisabosuprice.Text = sdr["IsAbsoluPrice"].ToString();
                    lblishired.Text = sdr["IsHired"].ToString();
                    lblisrecom.Text = sdr["IsRecom"].ToString();
                    lblisrecomendate.Text = sdr["IsRecomEndDate"].ToString();
                    lblisaudited.Text = sdr["IsAudited"].ToString();
                    lblcicked.Text = sdr["Clicked"].ToString();
                    lblistop.Text = sdr["IsTop"].ToString();
                }
                else
                {
                    // A listing owned by someone else sends the user back to their agent centre
                    // instead of showing its data.
                    Response.Redirect(FormatUrl.MyAgentCenterQiuZu());
                }
                sdr.Close();
                sdr.Dispose();
            }
            else
            {
                TEMPTITLE = "发布";
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// 得到当前登录用户的ID
    /// </summary>
    /// <returns></returns>
    private long GetUserID()
    {
        try
        {
            // Yields 0 when the cookie is empty or the ID lookup throws, so callers can treat 0 as
            // "no user".
            if (Common.GetCookie("UserLogin") != "")
            {
                return Common.GetUserID(Common.GetCookie("UserLogin").ToString());
            }
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// 发布
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Proceeds only when all validators on the page passed.
        if (Page.IsValid)
        {
            // Counts every rent listing in the store, not just this user's.
            DataTable dt = RentProvider.GetCountsOfAll();
            // A total of 49 still allows saving; at 50 or more the save is refused and the cap
            // message is shown.
            if (int.Parse(dt.Rows[0][0].ToString()) < 50)//免费版只能放50条数据
            {

                // Disabled before saving; if saving fails the page renders again with the Tip text
                // and the button still disabled.
                btnOK.Enabled = false;
                // The presence of ID decides between updating that listing and inserting a new
                // one.
                if (Request.QueryString["ID"] != null)
                {
                    if (UpdateRentHouse())
                    {
                        // On success the Tips page is opened, with a flag telling it whether an
                        // update or a new publish succeeded.
                        Response.Redirect("Tips.aspx?flag=ursu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                    }
                }
                else
                {
                    if (AddNewRentHouse())
                    {
                        Response.Redirect("Tips.aspx?flag=prsu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                    }
                }
            }
            else
            {
                dt.Dispose();
                Tip = "很抱歉,免费版只能发布50条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
            }
        }
    }

    /// <summary>
    /// 得到实体对象
    /// </summary>
    /// <returns></returns>
    private RentObject GetObj()
    {
        // Any parse error while building the object (for example a non-numeric price) returns
        // null, which the add and update methods pass on to RentProvider.
        try
        {
            RentObject r = new RentObject();
            r.AddDate = System.DateTime.Now;
            r.Address = Common.FilterDanger(tbaddress.Text.Trim());
            r.AreaID = Convert.ToInt32(ddlArea.SelectedValue);
            r.AvaiDate = int.Parse(rbavai.SelectedValue);
            r.Clicked = 0;
            // Uploading happens as a side effect of building the object; it also may overwrite
            // lblIndexPicUrl, which is read further down for SPic and BPic.
            string temppic = ReturnUploadPicPath();
            if (temppic != "")
            {
                // When pictures were uploaded, a red hint line and their thumbnail links are
                // appended after the user's HTML.
                r.Details = FreeTextBox1.Text.Trim() + "<br><font color=red>提示：可以点击小图看大图</font><br>" + temppic;
            }
            else
            {
                r.Details = FreeTextBox1.Text.Trim();
            }
            // A fixed list of words is stripped from the details; one is replaced by asterisks
            // instead of removed. This runs after the picture HTML is appended, so it applies to
            // that part too. Title, address and estate name go through Common.FilterDanger
            // instead.
            r.Details = r.Details.Replace("枪", "");
            r.Details = r.Details.Replace("办理证件", "****");
            r.Details = r.Details.Replace("法轮功", "");
            r.Details = r.Details.Replace("李洪志", "");
            r.Details = r.Details.Replace("淫", "");
            r.Details = r.Details.Replace("麻醉", "");
            r.Details = r.Details.Replace("迷药", "");
            r.Details = r.Details.Replace("窃", "");
            r.Details = r.Details.Replace("六合彩", "");
            r.Details = r.Details.Replace("群发", "");
            r.Details = r.Details.Replace("色情", "");
            r.Details = r.Details.Replace("摇头", "");
            r.Details = r.Details.Replace("黑社会", "");
            r.Details = r.Details.Replace("毒", "");
            r.Details = r.Details.Replace("杀", "");
            r.Details = r.Details.Replace("假币", "");
            r.Details = r.Details.Replace("监听", "");
            r.Details = r.Details.Replace("药", "");
            r.Details = r.Details.Replace("侦探", "");
            r.Details = r.Details.Replace("反华", "");
            r.Details = r.Details.Replace("官商", "");
            r.Details = r.Details.Replace("蒙汗", "");
            r.Details = r.Details.Replace("奸", "");
            r.Details = r.Details.Replace("透视", "");
            r.Details = r.Details.Replace("偷拍", "");
            r.Details = r.Details.Replace("激情", "");
            r.Details = r.Details.Replace("电影", "");
            r.Details = r.Details.Replace("骚", "");
            r.Details = r.Details.Replace("催情", "");
            r.Details = r.Details.Replace("器材", "");
            r.Details = r.Details.Replace("毕业证", "");

            r.Title = Common.FilterDanger(tbtitle.Text.Trim());
            r.Floors = tbfloor.Text.Trim();
            // The HasLeft item values must parse as booleans, so their values need to be
            // "True"/"False" style text.
            r.HasLeft = bool.Parse(rbhasleft.SelectedValue);
            r.HouseSize = tbsize.Text.Trim();
            r.HuXing = rbhuxing.SelectedValue;
            r.JiaJu = tbjianju.Text;
            r.JiaoTong = tbjiaotong.Text;
            r.LeiXing = rbleixing.SelectedValue;
            r.Number = "";
            r.PayType = rbpaytype.SelectedValue;
            r.QuarterName = Common.FilterDanger(tbquartername.Text.Trim());
            r.RegionID = int.Parse(ddlRegion.SelectedValue);
            // Price and top-floor count must be whole numbers; text like "1500.5" throws and
            // GetObj returns null.
            r.RentPrice = int.Parse(tbprice.Text.Trim());
            r.TopFloors = int.Parse(tbtopfloors.Text.Trim());
            r.UserID = GetUserID();
            r.UserIP = Request.UserHostAddress;
            r.ZhuangXiu = rbzhuangxiu.SelectedValue;
            r.RentUnit = ddlrentunit.SelectedValue;
            r.Sex = rbsex.SelectedValue;
            r.ShortRent = rbshortrent.SelectedValue;
            r.RuZhu = tbruzhu.Text;
            r.RentType = rbrenttype.SelectedValue;
            // Both picture fields get the small-picture path. Without a new File1 upload this
            // keeps the loaded value when editing, or empty text for a new listing.
            r.SPic = r.BPic = lblIndexPicUrl.Text.Trim();
            if (GetUserID() != 0)
                r.UserID = GetUserID();
                        
            // When editing, flags come from the labels filled by LoadQuery so this save does not
            // reset them.
            if (Request.QueryString["ID"] != null)
            {
                r.IsAbsoluPrice = bool.Parse(lblisabosuprice.Text);
                r.IsAgentRecom = bool.Parse(lblisagentrecom.Text);
                r.IsAudited = bool.Parse(lblisaudited.Text);
                r.IsRecom = bool.Parse(lblisrecom.Text);
                r.IsRecomEndDate = lblisrecomendate.Text;
                r.IsHired = bool.Parse(lblishired.Text);
                r.IsTop = bool.Parse(lblistop.Text);
                r.IsTopEndDate = lblistopendate.Text;
                r.RentID = long.Parse(Request.QueryString["ID"].ToString());
            }
            else
            {
                r.IsAbsoluPrice = false;
                r.IsAgentRecom = false;
                // When the audit setting is "yes", a new listing starts unaudited; any other
                // setting marks it audited at once.
                if (Common.GetIsAuditedInfo() == "yes")
                    r.IsAudited = false;
                else
                    r.IsAudited = true;
                r.IsRecom = false;
                r.IsRecomEndDate = "";
                r.IsHired = false;
                r.IsTop = false;
                // A new listing starts with no promotion flags and empty end dates.
                r.IsTopEndDate = "";
            }
            return r;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// 发布操作
    /// </summary>
    /// <returns></returns>
    private bool AddNewRentHouse()
    {
        try
        {
            // Any exception from building or saving is reported as false, which btnOK_Click shows
            // as an input error.
            return RentProvider.AddRent(GetObj());
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 更新操作
    /// </summary>
    /// <returns></returns>
    private bool UpdateRentHouse()
    {
        try
        {
            // Re-reads the listing at save time because postbacks skip the ownership check in
            // Page_Load and LoadQuery.
            SqlDataReader odr = RentProvider.GetSingleRent(long.Parse(Request.QueryString["ID"].ToString()));
            // A missing row makes Read return false, so owned is false without touching the
            // columns.
            bool owned = odr.Read() && odr["UserID"].ToString() == GetUserID().ToString();
            odr.Close();
            odr.Dispose();
            // The && short-circuits: for a listing the user does not own, GetObj never runs, so no
            // pictures are uploaded and nothing is saved.
            return owned && RentProvider.UpdateRent(GetObj());
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Thumbnail width and height as text, 124 by 104, parsed in UploadImage for MakeThumbnail.
    /// </summary>
    private string[] getPicSize()
    {
        string[] PicSize = new string[2];
        PicSize[0] = "124";
        PicSize[1] = "104";
        return PicSize;
    }

    /// <summary>
    /// 上传图片，返回字符串用于发布详细内容
    /// </summary>
    /// <returns></returns>    
    private string ReturnUploadPicPath()
    {
        string picpath1 = "";
        string picpath2 = "";
        string picpath3 = "";
        string picpath4 = "";
        string picpath5 = "";
        string picpath6 = "";

        // Uploads are filed under year and month folders; the month has no leading zero, so month
        // seven is "7".
        string strYear = System.DateTime.Now.Year.ToString();
        string strMonth = System.DateTime.Now.Month.ToString();
        // Both names use the same second-resolution timestamp; the slot suffixes _1 to _6 keep the
        // six files of one request apart.
        string fileNameB = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        string fileNameS = System.DateTime.Now.ToString("yyyyMMddHHmmss");

        // An empty file name means that input had no file chosen, so that slot adds nothing.
        if (File1.PostedFile.FileName != "")
        {
            // If UploadImage returns null (wrong extension or an error), indexing it throws, and
            // GetObj's catch returns null for the whole save.
            string[] UrlPic = UploadImage(File1, fileNameB + "_1", fileNameS + "_1", strYear, strMonth);
            // Only the first slot sets the listing's index picture, using the thumbnail path.
            lblIndexPicUrl.Text = UrlPic[1].ToString();
            // Each link opens the large watermarked image and shows its thumbnail at 120 by 100.
            picpath1 = "<a href=" + UrlPic[0].ToString() + " target=_blank><img src=" + UrlPic[1].ToString() + " border=0 width=120 height=100 class=pic alt= ></a> ";
        }

        if (File2.PostedFile.FileName != "")
        {
            string[] UrlPic2 = UploadImage(File2, fileNameB + "_2", fileNameS + "_2", strYear, strMonth);
            picpath2 = "<a href=" + UrlPic2[0].ToString() + " target=_blank><img src=" + UrlPic2[1].ToString() + "   border=0  width=120 height=100  class=pic alt=></a> ";
        }

        if (File3.PostedFile.FileName != "")
        {
            string[] UrlPic3 = UploadImage(File3, fileNameB + "_3", fileNameS + "_3", strYear, strMonth);
            picpath3 = "<a href=" + UrlPic3[0].ToString() + " target=_blank><img src=" + UrlPic3[1].ToString() + "  border=0 width=120 height=100 class=pic  alt=></a> ";
        }

        if (File4.PostedFile.FileName != "")
        {
            string[] UrlPic4 = UploadImage(File4, fileNameB + "_4", fileNameS + "_4", strYear, strMonth);
            picpath4 = "<a href=" + UrlPic4[0].ToString() + " target=_blank><img src=" + UrlPic4[1].ToString() + "  border=0 width=120 height=100  class=pic alt=></a>";
        }

        if (File5.PostedFile.FileName != "")
        {
            string[] UrlPic5 = UploadImage(File5, fileNameB + "_5", fileNameS + "_5", strYear, strMonth);
            picpath5 = "<a href=" + UrlPic5[0].ToString() + " target=_blank><img src=" + UrlPic5[1].ToString() + "  border=0 width=120 height=100  class=pic alt=></a> ";
        }

        if (File6.PostedFile.FileName != "")
        {
            string[] UrlPic6 = UploadImage(File6, fileNameB + "_6", fileNameS + "_6", strYear, strMonth);
            // The last slot ends with a line break so text after the pictures starts on a new
            // line.
            picpath6 = "<a href=" + UrlPic6[0].ToString() + " target=_blank><img src=" + UrlPic6[1].ToString() + "  border=0 width=120 height=100 class=pic  alt=></a><br>";
        }

        File1.Dispose();
        File2.Dispose();
        File3.Dispose();
        File4.Dispose();
        File5.Dispose();
        File6.Dispose();

        // Links are joined in slot order; with no files this is empty and GetObj leaves the
        // details without the picture block.
        return picpath1 + picpath2 + picpath3 + picpath4 + picpath5 + picpath6;
    }

    /// <summary>
    /// Returns a two-item array: index 0 is the large image URL and index 1 the thumbnail URL.
    /// prePath names the files on disk and dbPrePath builds the large URL; both callers pass the
    /// same value. The parameter shadows the File1 field and refers to whichever input was passed.
    /// </summary>
    private string[] UploadImage(HtmlInputFile File1, string prePath, string dbPrePath, string year, string month)
    {        
        string[] strReturnUploadPic = new string[2];       
        try
        {
            if (File1.PostedFile.ContentLength > 0)
            {
                // The extension comes from the client-supplied path: "C:\pics\room.JPG" gives file
                // name "room.JPG" and extension "JPG", which is lowered to "jpg" below.
                int i = File1.Value.LastIndexOf("\\");
                string serverfilename = File1.Value.Substring(i + 1);
                int ii = serverfilename.LastIndexOf(".");
                string getextname = serverfilename.Substring(ii + 1);
                //加水印
                string AddWaterPath = Server.MapPath(".") + "\\images\\water\\water.png";
                // Only jpg, gif, png and bmp are accepted; any other extension writes an alert
                // script into the response and returns null.
                if (getextname.ToLower() == "jpg" || getextname.ToLower() == "gif" || getextname.ToLower() == "png" || getextname.ToLower() == "bmp")
                {
                    int length = File1.PostedFile.ContentLength;
                    string picnameB = prePath + "_." + getextname.ToLower();
                    string picnameBjpg = prePath + ".jpg";
                    string UploadPath = "uploads\\rent";
                    if (!System.IO.Directory.Exists(Server.MapPath(".") + "\\" + UploadPath))
                    {
                        System.IO.Directory.CreateDirectory(Server.MapPath(".") + "\\" + UploadPath);
                    }

                    string folderName = Server.MapPath(".") + "\\" + UploadPath + "\\" + year + "\\" + month + "\\";
                    // Creates the year and month folders; CreateDirectory does nothing when they
                    // already exist.
                    System.IO.Directory.CreateDirectory(folderName);

                    string PhysicalPath = File1.PostedFile.FileName;
                    string path = PhysicalPath.Substring(PhysicalPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    string tempPath = Server.MapPath("~/uploads/rent/temp/");
                    // The temp name joins a timestamp ("hh" is the 12-hour clock) with the
                    // original file name, to which ".jpg" is added.
                    string tempfilename = tempPath + System.DateTime.Now.ToString("yyyyMMddhhmmss_") + path;
                    // Every accepted format is converted to JPEG first, so the stored large and
                    // small files are always .jpg.
                    Common.ConvertImage(File1.PostedFile.InputStream, System.Drawing.Imaging.ImageFormat.Jpeg, tempfilename + ".jpg");
                    if (System.IO.File.Exists(tempfilename + ".jpg"))
                    {
                        string picpathS = prePath + "_s.jpg";
                        string[] temp = getPicSize();
                        // Writes the watermarked large copy as prePath plus ".jpg" in the month
                        // folder, then builds the 124 by 104 thumbnail with "Cut" mode from the
                        // same temp file.
                        Common.AddWaterOfPic(tempfilename + ".jpg", folderName + picnameBjpg, AddWaterPath);
                        Common.MakeThumbnail(tempfilename + ".jpg", folderName + picpathS, int.Parse(temp[0]), int.Parse(temp[1]), "Cut");
                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close(); 
                        // The temp JPEG is deleted once both stored copies exist.
                        System.IO.File.Delete(tempfilename + ".jpg");

                        string serverUrl = "uploads/rent";
                        // Returned URLs are relative with forward slashes, such as
                        // uploads/rent/<year>/<month>/<name>_1_s.jpg for a thumbnail.
                        string serverS = serverUrl + "/" + year + "/" + month + "/" + picpathS;
                        string serverB = serverUrl + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";

                        strReturnUploadPic[1] = serverS;
                        strReturnUploadPic[0] = serverB;

                        return strReturnUploadPic;
                    }
                }
                else
                {
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return null;
                }
            }
            // Reached when the file is empty or the temp JPEG was not created; both array items
            // are then null.
            return strReturnUploadPic;
        }
        catch
        {
            return null;
        }
    }
    /// <summary>
    /// Rebinds the area list each time the region changes, so the area choices match the selected
    /// region.
    /// </summary>
    protected void ddlRegion_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadArea(int.Parse(ddlRegion.SelectedValue));
    }
}
