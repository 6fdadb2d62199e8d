/*
 * Lets a logged-in user post a property-for-sale listing, or edit one of their own when the query
 * string carries ID. On first load, Page_Load checks the login cookie and applies a posting quota
 * to new listings through ValidatePersonUserHasPubCounts. It then fills the region and area
 * drop-downs and, when editing, copies the stored record into the form. On submit, btnOK_Click
 * builds a SellObject through GetObj, which also uploads up to six pictures via
 * ReturnUploadPicPath and UploadImage and appends their thumbnail links to the details HTML.
 * Hidden labels carry the record's status flags across the postback, so an update writes them back
 * as they were loaded.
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
using System.Drawing.Imaging;

public partial class AddSell : System.Web.UI.Page
{
    /// <summary>
    /// Feedback text set by btnOK_Click when a post is refused or fails; it stays null otherwise.
    /// </summary>
    public string Tip;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request. Postbacks keep control state, and rebinding here
        // would overwrite what the user selected.
        if(!IsPostBack)
        {
            // An empty UserLogin cookie means the visitor is not logged in, and such visitors are
            // redirected to the login page.
            if (Common.GetCookie("UserLogin") != "")
            {
                // Editing skips the quota check because it adds no record; LoadQuery checks
                // ownership instead.
                if (Request.QueryString["ID"] != null)//修改
                {
                    LoadRegion();
                    LoadQuery();
                }
                else
                {
                    // A new listing is allowed only while the user is under the quota; otherwise
                    // the user is sent to Users_ScoreERROR.aspx.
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
    /// Returns true when the user may add another listing. A user whose type flag is true passes
    /// without limit; others pass only while their listing count is strictly below
    /// Common.GetPersonInfoCount(). Example: with a limit of 5, a user with 4 listings passes and a
    /// user with 5 is refused.
    /// </summary>
    private bool ValidatePersonUserHasPubCounts()
    {
        if (GetUserDegree())//认证用户
        {
            return true;
        }
        else
        {
            if (GetCountsOfUserPub() < Common.GetPersonInfoCount())//发布条数限制
                return true;
            else
                return false;
        }
    }
    /// <summary>
    /// Reads the first column of the first row as the number of listings owned by the cookie's
    /// user. Any failure, such as no row or a non-numeric value, yields 0.
    /// </summary>
    private int GetCountsOfUserPub()
    {
        try
        {
            SqlDataReader dr = SellProvider.GetCountsOfUser(Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            dr.Read();
            int ctl = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
            return ctl;
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Parses the first column returned for the login as a boolean. Any failure, such as no row or
    /// a value other than True or False, counts as false, so the quota applies.
    /// </summary>
    private bool GetUserDegree()
    {
        try
        {
            SqlDataReader dr = UserProvider.GetUserType(Common.GetCookie("UserLogin").ToString());
            dr.Read();
            bool degree = bool.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
            return degree;
        }
        catch
        {
            return false;
        }

    }
    
    /// <summary>
    /// Binds all regions to ddlRegion, then loads the areas for whichever region is selected after
    /// binding, so both lists start out consistent. Errors, such as an empty region table making
    /// int.Parse fail, are ignored and may leave ddlArea unfilled.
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
            LoadArea(int.Parse(ddlRegion.SelectedValue));
            dt.Dispose();
        }
        catch
        { }

    }
    /// <summary>
    /// Rebinds ddlArea with the areas of region gid. It is called on first load, on every region
    /// change, and when an edited record restores its region; errors are ignored.
    /// </summary>
    private void LoadArea(int gid)
    {
        try
        {
            DataTable dt = RegionProvider.Area_GetByRegionIDDT(gid);
            ddlArea.DataSource = dt.DefaultView;
            ddlArea.DataTextField = "AreaName";
            ddlArea.DataValueField = "AreaID";
            ddlArea.DataBind();
            dt.Dispose();
        }
        catch
        { }

    }
    /// <summary>
    /// Fills the form from the stored listing named by the ID query parameter and does nothing when
    /// there is no ID. The record's UserID must equal the current user's ID; otherwise the browser
    /// is redirected away.
    /// </summary>
    private void LoadQuery()
    {
        try
        {
            if (Request.QueryString["ID"] != null)
            {
                long ID = long.Parse(Request.QueryString["ID"].ToString());
                SqlDataReader dr = SellProvider.GetSingle(ID);
                dr.Read();
                if (dr["UserID"].ToString() == GetUserID().ToString())//是否是创建者
                {
                    rbleixing.SelectedValue = dr["LeiXing"].ToString();
                    tbquartername.Text = dr["QuarterName"].ToString();
                    ddlRegion.SelectedValue = dr["sRegionID"].ToString();
                    // The area list must be rebuilt for the stored region before its area can be
                    // selected, because the stored area ID has to exist among ddlArea's items.
                    LoadArea(int.Parse(ddlRegion.SelectedValue));
                    ddlArea.SelectedValue = dr["sAreaID"].ToString();
                    tbprice.Text = dr["SellPrice"].ToString();
                    // PayType is stored as space-joined option texts (see GetObj), so each option
                    // is ticked by substring match. This assumes the check box list holds the two
                    // texts in this order.
                    string payType = dr["PayType"].ToString();
                    if (payType.Contains("银行按揭"))
                        cbpaytype.Items[0].Selected = true;
                    if (payType.Contains("一次性付清"))
                        cbpaytype.Items[1].Selected = true;
                    rbfcz.SelectedValue = dr["FCZ"].ToString();
                    tbsize.Text = dr["HouseSize"].ToString();
                    rbhuxing.SelectedValue = dr["HuXing"].ToString();
                    tbfloor.Text = dr["Floors"].ToString();
                    tbtopfloors.Text = dr["TopFloors"].ToString();
                    tbhouseage.Text = dr["HouseAge"].ToString();
                    rbfangwei.SelectedValue = dr["FangWei"].ToString();
                    // HasLeft arrives as the text of a boolean. "True" selects the first radio
                    // item; anything else, including an empty value, selects the second.
                    if (dr["HasLeft"].ToString() == "True")
                    {
                        rbhasleft.Items[0].Selected = true;
                    }
                    else
                        rbhasleft.Items[1].Selected = true;
                    rbzhuangxiu.SelectedValue = dr["ZhuangXiu"].ToString();
                    rbavai.SelectedValue = dr["AvaiDate"].ToString();
                    tbtitle.Text = dr["Title"].ToString();
                    tbaddress.Text = dr["Address"].ToString();				
                    FreeTextBox1.Text = dr["Details"].ToString();

                    // The existing picture path is kept in a label so GetObj reuses it when no new
                    // first picture is uploaded.
                    lblIndexPicUrl.Text = dr["SPic"].ToString();

                    // Status fields the form does not edit are parked in labels, whose text
                    // survives the postback in view state, so GetObj can send the same values back
                    // on update.
                    lblisabsoprice.Text = dr["IsAbsoPrice"].ToString();
                    lblissell.Text = dr["IsSelled"].ToString();
                    lblclicked.Text = dr["Clicked"].ToString();
                    lblisaudited.Text = dr["IsAudited"].ToString();
                    lblisrecom.Text = dr["IsRecom"].ToString();
                    lblisrecomendate.Text = dr["IsRecomEndDate"].ToString();
                    lblistop.Text = dr["IsTop"].ToString();
                    lblistopendate.Text = dr["IsTopEndDate"].ToString();
                    lblisagentrecom.Text = dr["IsAgentRecom"].ToString();
                }
                else
                {
                    // Another user's listing sends the visitor to the agent centre page instead of
                    // being shown.
                    Response.Redirect(FormatUrl.MyAgentCenterQiuZu());
                }
                dr.Close();
                dr.Dispose();
            }
        }
        catch
        { }
    }
    
    /// <summary>
    /// Resolves the current user's ID from the login cookie. It returns 0 when the cookie is empty
    /// or the lookup throws, so 0 means no known user.
    /// </summary>
    private long GetUserID()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                return Common.GetUserID(Common.GetCookie("UserLogin").ToString());
            }
            return 0;
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Handles submit in this order: a global record limit, then the page validators, then an
    /// update or insert chosen by the ID query parameter. Success redirects to Tips.aspx with a
    /// flag that differs for an update and a new post; failure sets Tip.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        DataTable dt = SellProvider.GetCountOfAll();
        // Counts all sell listings, not just this user's. At 10 or more nothing is saved, even for
        // edits, and Tip explains why.
        if (int.Parse(dt.Rows[0][0].ToString()) >= 10)
        {
            dt.Dispose();
            Tip = "很抱歉,免费版只能发布10条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";	
        }
        else
        {
            // Page.IsValid reflects the page's validator controls; if any of them fails, nothing
            // is saved.
            if (this.Page.IsValid)
            {
                if (Request.QueryString["ID"] != null)//修改
                {
                    if (UpdateSellHouse())
                    {
                        Response.Redirect("Tips.aspx?flag=ussu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                    }
                }
                else
                {
                    if (AddNewSellHouse())
                    {
                        Response.Redirect("Tips.aspx?flag=pssu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                    }

                }
            }
        }
    }
    /// <summary>
    /// Builds a SellObject from the form controls, uploading any chosen pictures first. Any
    /// exception, such as a non-numeric price or top-floor value, makes it return null instead.
    /// </summary>
    private SellObject GetObj()
    {
        try
        {
            SellObject ro = new SellObject();
            ro.AddDate = System.DateTime.Now;
            ro.Address = Common.FilterDanger(tbaddress.Text.Trim());
            ro.AreaID = System.Convert.ToInt32(ddlArea.SelectedValue);
            ro.AvaiDate = int.Parse(rbavai.SelectedValue);
            ro.Clicked = 0;
			
            // Uploading happens before the picture label is read further down, because
            // ReturnUploadPicPath replaces lblIndexPicUrl when a first picture is sent.
            string strPath = ReturnUploadPicPath();
            
            // An empty string means no file was uploaded; otherwise the thumbnail link HTML
            // follows a red hint line telling readers to click a thumbnail to see the large
            // picture.
            if (strPath != "")
            {
                ro.Details = FreeTextBox1.Text.Trim() + "<br><br><font color=red>提示：可以点击小图看大图</font><br>" + strPath;
            }
            else
            {
                ro.Details = FreeTextBox1.Text.Trim();
            }
            // Removes each listed word from the details text, and one phrase is masked with
            // asterisks instead. Replace matches plain substrings, so these characters are also
            // removed inside longer words. It runs after the picture HTML has been appended.
            ro.Details = ro.Details.Replace("枪", "");
            ro.Details = ro.Details.Replace("办理证件", "****");
            ro.Details = ro.Details.Replace("法轮功", "");
            ro.Details = ro.Details.Replace("李洪志", "");
            ro.Details = ro.Details.Replace("淫", "");
            ro.Details = ro.Details.Replace("麻醉", "");
            ro.Details = ro.Details.Replace("迷药", "");
            ro.Details = ro.Details.Replace("窃", "");
            ro.Details = ro.Details.Replace("六合彩", "");
            ro.Details = ro.Details.Replace("群发", "");
            ro.Details = ro.Details.Replace("色情", "");
            ro.Details = ro.Details.Replace("摇头", "");
            ro.Details = ro.Details.Replace("黑社会", "");
            ro.Details = ro.Details.Replace("毒", "");
            ro.Details = ro.Details.Replace("杀", "");
            ro.Details = ro.Details.Replace("假币", "");
            ro.Details = ro.Details.Replace("监听", "");
            ro.Details = ro.Details.Replace("药", "");
            ro.Details = ro.Details.Replace("侦探", "");
            ro.Details = ro.Details.Replace("反华", "");
            ro.Details = ro.Details.Replace("官商", "");
            ro.Details = ro.Details.Replace("蒙汗", "");
            ro.Details = ro.Details.Replace("奸", "");
            ro.Details = ro.Details.Replace("透视", "");
            ro.Details = ro.Details.Replace("偷拍", "");
            ro.Details = ro.Details.Replace("激情", "");
            ro.Details = ro.Details.Replace("电影", "");
            ro.Details = ro.Details.Replace("骚", "");
            ro.Details = ro.Details.Replace("催情", "");
            ro.Details = ro.Details.Replace("器材", "");
            ro.Details = ro.Details.Replace("毕业证", "");
            ro.FangWei = rbfangwei.SelectedValue;
            ro.FCZ = rbfcz.SelectedValue;
            ro.Floors = tbfloor.Text.Trim();
            // bool.Parse needs the radio value to be True or False; with no selection, the empty
            // value throws and GetObj returns null.
            ro.HasLeft = bool.Parse(rbhasleft.SelectedValue);
            ro.HouseAge = tbhouseage.Text.Trim();
            ro.HouseSize = tbsize.Text.Trim();
            ro.HuXing = rbhuxing.SelectedValue;
            ro.LeiXing = rbleixing.SelectedValue;
            ro.NUMBER = "";
            // Joins the texts of the ticked payment options, each preceded by a space. Ticking
            // both gives " A B" and ticking none gives an empty string; LoadQuery reads this back
            // by substring match.
            string strType = "";
            for (int i = 0; i < cbpaytype.Items.Count; i++)
            {
                if (cbpaytype.Items[i].Selected)
                    strType = strType + " " + cbpaytype.Items[i].Text.Trim();
            }
            ro.PayType = strType;
            ro.QuarterName = Common.FilterDanger(tbquartername.Text.Trim());
            ro.RegionID = int.Parse(ddlRegion.SelectedValue);
            // A blank or non-numeric price throws here, so GetObj returns null.
            ro.SellPrice = float.Parse(tbprice.Text.Trim());
            ro.TITLE = Common.FilterDanger(tbtitle.Text.Trim());
            // TopFloors is parsed to an int while Floors stays text, so only the top-floor box
            // must be numeric.
            ro.TopFloors = int.Parse(tbtopfloors.Text.Trim());
            ro.UserID = GetUserID();
            // The poster's IP is recorded on every save, including edits.
            ro.UserIP = Request.UserHostAddress;
            ro.ZhuangXiu = rbzhuangxiu.SelectedValue;
            // The small and big picture fields get the same path: either the thumbnail path set by
            // ReturnUploadPicPath or the one loaded by LoadQuery.
            ro.SPic = ro.BPic = lblIndexPicUrl.Text.Trim();

            // On edit, the untouched status flags come back from the hidden labels and SellID
            // targets the record. bool.Parse requires those labels to still hold True or False as
            // LoadQuery wrote them.
            if (Request.QueryString["ID"] != null)//修改
            {
                ro.IsAbsoPrice = bool.Parse(lblisabsoprice.Text);
                ro.IsAgentRecom = bool.Parse(lblisagentrecom.Text);
                ro.IsAudited = bool.Parse(lblisaudited.Text);
                ro.IsRecom = bool.Parse(lblisrecom.Text);
                ro.IsRecomEndDate = lblisrecomendate.Text;
                ro.IsSelled = bool.Parse(lblissell.Text);
                ro.IsTop = bool.Parse(lblistop.Text);
                ro.IsTopEndDate = lblistopendate.Text;
                ro.JiaJu = "";
                ro.JiaoTong = "";
                ro.SellID = long.Parse(Request.QueryString["ID"].ToString());
            }
            else
            {
                ro.IsAbsoPrice = false;
                ro.IsAgentRecom = false;                
				// When Common.GetIsAuditedInfo() returns "yes", new listings start with IsAudited
				// false; any other value marks them audited at once.
				ro.IsAudited = Common.GetIsAuditedInfo() == "yes" ? false : true;
                ro.IsRecom = false;
                ro.IsRecomEndDate = "";
                ro.IsSelled = false;
                ro.IsTop = false;
                ro.IsTopEndDate = "";
                ro.JiaJu = "";
                ro.JiaoTong = "";
            }
            if (GetUserID() != 0)
                ro.UserID = GetUserID();

            return ro;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Inserts the built object; any exception becomes false, so btnOK_Click shows its failure
    /// message.
    /// </summary>
    private bool AddNewSellHouse()
    {
        try
        {
            return SellProvider.Add(GetObj());
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Reloads the record named by ID and updates only if a row exists and its UserID matches the
    /// current user. Because of the &amp;&amp;, GetObj, and with it any picture upload, runs only
    /// for the owner. The reader is closed before GetObj runs.
    /// </summary>
    private bool UpdateSellHouse()
    {
        try
        {
            SqlDataReader odr = SellProvider.GetSingle(long.Parse(Request.QueryString["ID"].ToString()));
            bool owned = odr.Read() && odr["UserID"].ToString() == GetUserID().ToString();
            odr.Close();
            odr.Dispose();
            return owned && SellProvider.Update(GetObj());
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 设备缩略图大小
    /// </summary>
    private string[] getPicSize()
    {
        // Thumbnail width and height, 124 by 104, kept as strings and parsed to ints in
        // UploadImage for MakeThumbnail.
        string[] picSize = new string[2];
        picSize[0] = "124";
        picSize[1] = "104";
        return picSize;
    }

    /// <summary>
    /// 上传房源图片
    /// </summary>
    private string ReturnUploadPicPath()
    {
        // Uploads each of the six file inputs that holds a file and returns the anchor and
        // thumbnail HTML, concatenated in input order; inputs with no file add nothing. Only the
        // first input also sets lblIndexPicUrl, which makes its thumbnail the listing's main
        // picture.
        string strHouseImages1 = "";
        string strHouseImages2 = "";
        string strHouseImages3 = "";
        string strHouseImages4 = "";
        string strHouseImages5 = "";
        string strHouseImages6 = "";
        string year = System.DateTime.Now.Year.ToString();
        string month = System.DateTime.Now.Month.ToString();
        // Both prefixes are the same timestamp to the second (hh is the 12-hour clock), and each
        // input appends its own _1 to _6 so the file names differ.
        string PerfixPath = System.DateTime.Now.ToString("yyyyMMddhhmmss");
        string DbPerFixPath = System.DateTime.Now.ToString("yyyyMMddhhmmss");

        // An empty FileName means this input was left blank.
        if (File1.PostedFile.FileName != "")
        {
            string[] imageFullPath = UploadImage(File1, PerfixPath + "_1", DbPerFixPath + "_1", year, month);
            // Index 1 is the thumbnail path and index 0 is the watermarked large image; the link
            // opens the large image in a new window.
            lblIndexPicUrl.Text = imageFullPath[1].ToString();
            strHouseImages1 = "<a href=" + imageFullPath[0].ToString() + " target=_blank><img src=" +
                              imageFullPath[1].ToString() +
                              " border=0 width=120 height=100 class=pic alt= ></a> ";
        }

        if (File2.PostedFile.FileName != "")
        {
            string[] imageFullPath = UploadImage(File2, PerfixPath + "_2", DbPerFixPath + "_2", year, month);
            strHouseImages2 = "<a href=" + imageFullPath[0].ToString() + " target=_blank><img src=" +
                              imageFullPath[1].ToString() +
                              "   border=0  width=120 height=100  class=pic alt=></a> ";
        }

        if (File3.PostedFile.FileName != "")
        {
            string[] imageFullPath = UploadImage(File3, PerfixPath + "_3", DbPerFixPath + "_3", year, month);
            strHouseImages3 = "<a href=" + imageFullPath[0].ToString() + " target=_blank><img src=" +
                              imageFullPath[1].ToString() +
                              "  border=0 width=120 height=100 class=pic  alt=></a> ";
        }

        if (File4.PostedFile.FileName != "")
        {
            string[] imageFullPath = UploadImage(File4, PerfixPath + "_4", DbPerFixPath + "_4", year, month);
            strHouseImages4 = "<a href=" + imageFullPath[0].ToString() + " target=_blank><img src=" +
                              imageFullPath[1].ToString() +
                              "  border=0 width=120 height=100  class=pic alt=></a>";
        }

        if (File5.PostedFile.FileName != "")
        {
            string[] imageFullPath = UploadImage(File5, PerfixPath + "_5", DbPerFixPath + "_5", year, month);
            strHouseImages5 = "<a href=" + imageFullPath[0].ToString() + " target=_blank><img src=" +
                              imageFullPath[1].ToString() +
                              "  border=0 width=120 height=100  class=pic alt=></a> ";
        }

        if (File6.PostedFile.FileName != "")
        {
            string[] imageFullPath = UploadImage(File6, PerfixPath + "_6", DbPerFixPath + "_6", year, month);
            strHouseImages6 = "<a href=" + imageFullPath[0].ToString() + " target=_blank><img src=" +
                              imageFullPath[1].ToString() +
                              "  border=0 width=120 height=100 class=pic  alt=></a><br>";
        }
        File1.Dispose();
        File2.Dispose();
        File3.Dispose();
        File4.Dispose();
        File5.Dispose();
        File6.Dispose();

        return strHouseImages1 + strHouseImages2 + strHouseImages3 + strHouseImages4 + strHouseImages5 + strHouseImages6;
    }

    /// <summary>
    /// 上传单张房源图片
    /// </summary>
    private string[] UploadImage(HtmlInputFile File1, string prePath, string dbPrePath, string year, string month)
    {
        // Saves one uploaded picture and returns {large image path, thumbnail path}, relative to
        // the site. The stream is first converted to a JPEG in a temp folder; then a watermarked
        // copy and a 124x104 cut thumbnail are written under uploads\sell\year\month, and the temp
        // file is deleted. With zero content length, or if no temp file appears, both entries stay
        // null. A disallowed extension, or any exception, returns null.
        string[] imagePath = new string[2];
        try
        {
            if (File1.PostedFile.ContentLength > 0)
            {
                // The extension is whatever follows the last dot of the client-side name; a name
                // without a dot yields the whole name, which then fails the type check.
                int Karakterid = File1.Value.LastIndexOf(@"\");
                string FileNameNow = File1.Value.Substring(Karakterid + 1);
                int Karakterid2 = FileNameNow.LastIndexOf(".");
                string strType = FileNameNow.Substring(Karakterid2 + 1);
                // The watermark image is read from images\water\water.png under the page's folder.
                string strWaterPath = Server.MapPath(".") + "\\images\\water\\water.png";
                if (strType.ToLower() == "jpg" || strType.ToLower() == "gif" || strType.ToLower() == "png" || strType.ToLower() == "bmp")////检查文件名后缀格式
                {
                    int intFileSize = File1.PostedFile.ContentLength;
                    string bigImageName = prePath + "_" + "." + strType.ToLower();//原始文件名
                    // The watermarked file is always .jpg whatever the upload's type, since
                    // ConvertImage re-encodes the upload to JPEG first.
                    string homeImageName = prePath + ".jpg";//水印文件名
                    string uploadDir = "uploads\\sell";//上载目录
                    //web根目录
                    if (!System.IO.Directory.Exists(Server.MapPath(".") + "\\" + uploadDir))
                    {
                        System.IO.Directory.CreateDirectory(Server.MapPath(".") + "\\" + uploadDir);
                    }
                    // Pictures are grouped per year and month, and the month is not zero-padded
                    // (3, not 03). Directory.CreateDirectory does nothing if the folder already
                    // exists.
                    string uploadDir2 = Server.MapPath(".") + "\\" + uploadDir + "\\" + year + "\\" + month + "\\";
                    System.IO.Directory.CreateDirectory(uploadDir2);

                    string fullPath = File1.PostedFile.FileName;
                    // The client file name may carry a path with either separator; only the part
                    // after the last separator is kept.
                    string UploadFileName = fullPath.Substring(fullPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    //生成原始相片
                    string strTempDirectory = Server.MapPath("~/uploads/sell/temp/");
                    // The temp name is a timestamp, the client file name, then .jpg, so image.png
                    // becomes <stamp>_image.png.jpg.
                    string homeImagePathName = strTempDirectory + System.DateTime.Now.ToString("yyyyMMddhhmmss_") +
                                               UploadFileName;
                    Common.ConvertImage(File1.PostedFile.InputStream, System.Drawing.Imaging.ImageFormat.Jpeg,
                                        homeImagePathName + ".jpg");

                    // The watermark and thumbnail are made only when conversion produced the temp
                    // file.
                    if (System.IO.File.Exists(homeImagePathName + ".jpg"))
                    {
                        string thumbImageName = prePath + "_s.jpg"; //正常的小图名	
                        string[] picSize = getPicSize();
                        //生成水印背景图
                        Common.AddWaterOfPic(homeImagePathName + ".jpg", uploadDir2 + homeImageName, strWaterPath);
                        //生成缩略图
                        Common.MakeThumbnail(homeImagePathName + ".jpg", uploadDir2 + thumbImageName,
                                             int.Parse(picSize[0]), int.Parse(picSize[1]), "Cut");
                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close();

                        //删掉临时目录一份
                        System.IO.File.Delete(homeImagePathName + ".jpg");

                        //相对路径
                        string imageRelationPath = "uploads\\sell";
                        // Returned paths use forward slashes after the base folder. dbPrePath
                        // equals prePath as ReturnUploadPicPath passes it, so the large path names
                        // the watermarked file written above.
                        string thumbRelationPath = imageRelationPath + "/" + year + "/" + month + "/" + thumbImageName;
                        string bigImageRelationPath = imageRelationPath + "/" + year + "/" + month + "/" + dbPrePath +
                                                      ".jpg";

                        imagePath[1] = thumbRelationPath;
                        imagePath[0] = bigImageRelationPath;
                        return imagePath;
                    }
                }
                else
                {
                    // Writes a script alert into the response for a disallowed extension.
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return null;
                }
            }
            return imagePath;
        }
        catch
        {
            return null;
        }
    }


    /// <summary>
    /// Rebuilds the area list for the newly chosen region so ddlArea offers only that region's
    /// areas.
    /// </summary>
    protected void ddlRegion_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadArea(int.Parse(ddlRegion.SelectedValue));
    }
}
