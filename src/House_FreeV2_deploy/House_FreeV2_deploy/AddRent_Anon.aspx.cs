/*
 * Lets a visitor who is not logged in post a rental listing in one step. On submit it creates a
 * throwaway user account from the contact fields, then builds and stores the rent record linked to
 * that account. Page_Load checks a site setting and the login cookie, then fills the region and
 * area drop-downs. btnOK_Click limits the total number of listings, then calls AddNewUser before
 * AddNewRentHouse, because GetUserObj writes tempName and GetObj reads it to find the new user's
 * ID. Uploaded pictures are converted, watermarked and thumbnailed, and their links are appended
 * as HTML to the listing details.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using MagicAjax.UI.Controls;  
using System.IO;

public partial class AddRent_Anon : System.Web.UI.Page 
{
    /// <summary>
    /// Message for the page after a submit; it is set when the listing limit is reached or when
    /// posting fails.
    /// </summary>
    public string Tip;
    public string TEMPTITLE;
    /// <summary>
    /// Login account generated by GetUserObj and read by GetObj in the same request to look up the
    /// new user's ID, so it is empty unless the user object was built first.
    /// </summary>
    private string tempName;
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
            // When the anonymous-posting setting is "no", the visitor is sent to the login page;
            // Response.Redirect ends the response, so nothing below runs.
            if (Common.GetNiMinFaBu() == "no")
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
			// Logged-in users are sent to the regular add-rent page instead.
			if (Common.GetCookie("UserLogin") != "") Response.Redirect(FormatUrl.AddRentUrl());
			LoadRegion();
		}
	}
	
    private void LoadRegion()
    {
        try
        {
            DataTable dt = RegionProvider.Region_GetAllOfDataTable();
            ddlRegion.DataSource = dt.DefaultView;
            ddlRegion.DataTextField = "RegionName";
            ddlRegion.DataValueField = "RegionID";
            ddlRegion.DataBind();
            // After binding, the first region is selected, so its areas are loaded to keep the two
            // lists in step; an empty region table makes this parse throw, and the catch leaves
            // the area list unbound.
            LoadArea(int.Parse(ddlRegion.SelectedValue));
            dt.Dispose();
        }
        catch
        {
        } 
    }

    /// <summary>
    /// Rebinds the area list to the areas of region gid; any error is swallowed.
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
        {
        } 
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Counts every rent record, not only this visitor's; at 50 or more the post is refused
        // before validation or any insert.
        DataTable dt = RentProvider.GetCountsOfAll();
        if (int.Parse(dt.Rows[0][0].ToString()) >= 50)
        {
            dt.Dispose();
            Tip = "很抱歉,免费版只能发布50条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
            return;
        }
       
        if (this.Page.IsValid)
        {
            // The user must be inserted first because it sets tempName, which the listing needs
            // for its UserID; the redirect happens only when both inserts succeed.
            if (AddNewUser())
            {
                if (AddNewRentHouse())
                {
                    Response.Redirect("Tips.aspx?flag=prsu_anon");
                }
                else
                {
                    Tip = "输入有误，发布失败";
                }
            }
        }
    }
	
	/// <summary>
	/// Builds the listing from the form fields; any exception, such as a non-numeric price, makes
	/// it return null.
	/// </summary>
	private RentObject GetObj()
	{
	    try
	    {
	        RentObject robj = new RentObject();
	        robj.AddDate = System.DateTime.Now;
	        robj.Address = Common.FilterDanger(tbaddress.Text.Trim());
	        robj.AreaID = Convert.ToInt32(ddlArea.SelectedValue);
	        robj.AvaiDate = int.Parse(rbavai.SelectedValue);
	        robj.Clicked = 0;
            // Uploads the pictures here, which also sets lblIndexPicUrl, read further down for
            // SPic and BPic.
            string uppicpath = this.ReturnUploadPicPath().ToString();
            if (uppicpath != "")
            {
                // The picture links are appended after the typed text and a fixed red note, so the
                // word filter below also runs over them.
                robj.Details = FreeTextBox1.Text.Trim() + "<br><font color=red>提示：可以点击小图看大图</font><br>" + uppicpath;
            }
            else
            {
                robj.Details = FreeTextBox1.Text.Trim();
            }
            // A fixed list of words is stripped from Details one at a time, in this order; one
            // phrase is replaced by four asterisks instead of being removed.
            robj.Details = robj.Details.Replace("枪", "");
            robj.Details = robj.Details.Replace("办理证件", "****");
            robj.Details = robj.Details.Replace("法轮功", "");
            robj.Details = robj.Details.Replace("李洪志", "");
            robj.Details = robj.Details.Replace("淫", "");
            robj.Details = robj.Details.Replace("麻醉", "");
            robj.Details = robj.Details.Replace("迷药", "");
            robj.Details = robj.Details.Replace("窃", "");
            robj.Details = robj.Details.Replace("六合彩", "");
            robj.Details = robj.Details.Replace("群发", "");
            robj.Details = robj.Details.Replace("色情", "");
            robj.Details = robj.Details.Replace("摇头", "");
            robj.Details = robj.Details.Replace("黑社会", "");
            robj.Details = robj.Details.Replace("毒", "");
            robj.Details = robj.Details.Replace("杀", "");
            robj.Details = robj.Details.Replace("假币", "");
            robj.Details = robj.Details.Replace("监听", "");
            robj.Details = robj.Details.Replace("药", "");
            robj.Details = robj.Details.Replace("侦探", "");
            robj.Details = robj.Details.Replace("反华", "");
            robj.Details = robj.Details.Replace("官商", "");
            robj.Details = robj.Details.Replace("蒙汗", "");
            robj.Details = robj.Details.Replace("奸", "");
            robj.Details = robj.Details.Replace("透视", "");
            robj.Details = robj.Details.Replace("偷拍", "");
            robj.Details = robj.Details.Replace("激情", "");
            robj.Details = robj.Details.Replace("电影", "");
            robj.Details = robj.Details.Replace("骚", "");
            robj.Details = robj.Details.Replace("催情", "");
            robj.Details = robj.Details.Replace("器材", "");
            robj.Details = robj.Details.Replace("毕业证", "");

            // Only Title, Address and QuarterName go through Common.FilterDanger; the other
            // free-text fields are stored as entered.
            robj.Title = Common.FilterDanger(tbtitle.Text.Trim()); 
	        robj.Floors = tbfloor.Text.Trim();
	        robj.HasLeft = bool.Parse(rbhasleft.SelectedValue);
	        robj.HouseSize = tbsize.Text.Trim();
	        robj.HuXing = rbhuxing.SelectedValue;
	        robj.JiaJu = tbjianju.Text;
	        robj.JiaoTong = tbjiaotong.Text;
	        robj.LeiXing = rbleixing.SelectedValue;
	        robj.Number = "";
	        robj.PayType = rbpaytype.SelectedValue;
            robj.QuarterName = Common.FilterDanger(tbquartername.Text.Trim()); 
	        robj.RegionID = int.Parse(ddlRegion.SelectedValue);
	        // A non-numeric price or top-floor count throws here, and the whole method returns
	        // null.
	        robj.RentPrice = int.Parse(tbprice.Text.Trim());
	        robj.TopFloors = int.Parse(tbtopfloors.Text.Trim());
	        // Depends on tempName, which GetUserObj sets during AddNewUser.
	        robj.UserID = Common.GetUserID(tempName);
	        robj.UserIP = Request.UserHostAddress;
	        robj.ZhuangXiu = rbzhuangxiu.SelectedValue;
            robj.RentUnit = ddlrentunit.SelectedValue;

            robj.Sex = rbsex.SelectedValue;
	        robj.ShortRent = rbshortrent.SelectedValue;
	        robj.RuZhu = tbruzhu.Text;
	        robj.RentType = rbrenttype.SelectedValue;
	        // Both picture fields take the thumbnail path of the first upload slot.
	        robj.SPic = robj.BPic = lblIndexPicUrl.Text.Trim();
	        robj.IsAbsoluPrice = false;
	        robj.IsAgentRecom = false;
            // When the site requires auditing ("yes"), the listing starts unaudited; any other
            // value stores it as audited.
            robj.IsAudited = Common.GetIsAuditedInfo() == "yes" ? false : true;
	        robj.IsRecom = false;
            robj.IsRecomEndDate = "";
	        robj.IsHired = false;
	        robj.IsTop = false;
	        robj.IsTopEndDate = ""; 
            return robj;
	    }
	    catch
	    {
	        return null;
	    }
	}

    //保存用户信息
    private UserObject GetUserObj()
    {
        try
        {
            // Builds an account for the anonymous poster: audited, not an agent, with one login,
            // and with its login name and password both derived from the phone field.
            UserObject uo = new UserObject();
            uo.AddDate = System.DateTime.Now;
            uo.AgentDegree = false;
            uo.AgentScore = 0;
            uo.Email = tbemail.Text.Trim();
            uo.IsAgent = false;
            uo.IsAudited = true;
            uo.LastLoginDate = System.DateTime.Now.ToString();
            uo.LastLoginIP = Request.UserHostAddress;
            // Example: phone 123 gives a login such as non_123_ followed by a non-negative random
            // integer; the value is kept in tempName for GetObj.
            uo.LoginAcc = "non_" + tbtel.Text + "_" + new Random().Next();
            tempName = uo.LoginAcc;
            uo.LoginCounts = 1;
            // The password has the same non_ prefix and phone, followed by a number from
            // NextSecureNumber.
            uo.LoginPwd = "non_" + tbtel.Text + "_" + NextSecureNumber();
            uo.Mobile = tbmobile.Text;
            uo.Tel = tbtel.Text.Trim();
            uo.RealName = tbuname.Text;
            uo.QQ = "";
            uo.Msn = "";
            return uo;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Returns a non-negative random int built from four cryptographic random bytes; masking with
    /// int.MaxValue clears the sign bit, so bytes that read as -1 give 2147483647.
    /// </summary>
    private static int NextSecureNumber()
    {
        byte[] buffer = new byte[4];
        using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
        {
            rng.GetBytes(buffer);
        }
        return BitConverter.ToInt32(buffer, 0) & int.MaxValue;
    }

    /// <summary>
    /// Inserts the user from GetUserObj; any exception becomes false, which stops btnOK_Click
    /// before the listing is added.
    /// </summary>
    private bool AddNewUser()
    {
        try
        {
            return UserProvider.Add(GetUserObj());
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Inserts the listing from GetObj; any exception becomes false, so the click handler shows the
    /// failure Tip.
    /// </summary>
    private bool AddNewRentHouse()
    {
        try
        {
            return RentProvider.AddRent(GetObj());
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Thumbnail width and height, 124 by 104, as strings that UploadImage parses.
    /// </summary>
    private string[] getPicSize()
    {
        string[] size = new string[2];
            size[0] = "124";
            size[1] = "104";
        return size;
    }

    /// <summary>
    /// Uploads each of File1 to File6 that has a file name and returns their concatenated HTML
    /// links, each a 120x100 thumbnail linking to the full picture; returns an empty string when no
    /// file was chosen.
    /// </summary>
    private string ReturnUploadPicPath()
    {
        string picSavePath = "";
        string picSavePath2 = "";
        string picSavePath3 = "";
        string picSavePath4 = "";
        string picSavePath5 = "";
        string picSavePath6 = "";

        string year = DateTime.Now.Year.ToString();
        string month = DateTime.Now.Month.ToString();
        // fName and bName are the same timestamp, to the second on a 12-hour clock, so each slot's
        // big and small files share one prefix, such as the timestamp plus _1 for File1.
        string fName = System.DateTime.Now.ToString("yyyyMMddhhmmss");
        string bName = System.DateTime.Now.ToString("yyyyMMddhhmmss");

        if (File1.PostedFile.FileName != "")
        {
            string[] picPath = UploadImage(File1, fName + "_1", bName + "_1", year, month);
            // Only the first slot sets the label that becomes the listing's index picture.
            lblIndexPicUrl.Text = picPath[1].ToString();
            picSavePath = "<a href=" + picPath[0].ToString() + " target=_blank><img src=" + picPath[1].ToString() + " border=0 width=120 height=100 class=pic alt= ></a> ";
        }
        if (File2.PostedFile.FileName != "")
        {
            string[] picPath2 = UploadImage(File2, fName + "_2", bName + "_2", year, month);
            picSavePath2 = "<a href=" + picPath2[0].ToString() + " target=_blank><img src=" + picPath2[1].ToString() + "   border=0  width=120 height=100  class=pic alt=></a> ";

        }
        if (File3.PostedFile.FileName != "")
        {
            string[] picPath3 = UploadImage(File3, fName + "_3", bName + "_3", year, month);
            picSavePath3 = "<a href=" + picPath3[0].ToString() + " target=_blank><img src=" + picPath3[1].ToString() + "  border=0 width=120 height=100 class=pic  alt=></a> ";

        }
        if (File4.PostedFile.FileName != "")
        {
            string[] picPath4 = UploadImage(File4, fName + "_4", bName + "_4", year, month);
            picSavePath4 = "<a href=" + picPath4[0].ToString() + " target=_blank><img src=" + picPath4[1].ToString() + "  border=0 width=120 height=100  class=pic alt=></a>";
        }
        if (File5.PostedFile.FileName != "")
        {
            string[] picPath5 = UploadImage(File5, fName + "_5", bName + "_5", year, month);
            picSavePath5 = "<a href=" + picPath5[0].ToString() + " target=_blank><img src=" + picPath5[1].ToString() + "  border=0 width=120 height=100  class=pic alt=></a> ";

        }
        if (File6.PostedFile.FileName != "")
        {
            string[] picPath6 = UploadImage(File6, fName + "_6", bName + "_6", year, month);
            // Only the last link ends with a line break.
            picSavePath6 = "<a href=" + picPath6[0].ToString() + " target=_blank><img src=" + picPath6[1].ToString() + "  border=0 width=120 height=100 class=pic  alt=></a><br>";
        }

        File1.Dispose();
        File2.Dispose();
        File3.Dispose();
        File4.Dispose();
        File5.Dispose();
        File6.Dispose();
        return picSavePath + picSavePath2 + picSavePath3 + picSavePath4 + picSavePath5 + picSavePath6;
    }

    /// <summary>
    /// Saves one uploaded picture as a watermarked JPEG plus a cropped thumbnail under
    /// uploads/rent/year/month and returns relative paths, [0] for the big picture and [1] for the
    /// small one. It returns null for a disallowed extension or on any exception, and an array of
    /// two nulls when the file is empty or the converted temp file is missing.
    /// </summary>
    private string[] UploadImage(HtmlInputFile File1, string prePath, string dbPrePath, string year, string month)
    {
        string[] picReturnPath = new string[2];
        try
        {
            if (File1.PostedFile.ContentLength > 0)
            {
                // The extension is whatever follows the last dot of the client's file name, taken
                // after its last backslash; a name with no dot is checked whole.
                int fileNameIndex = File1.Value.LastIndexOf("\\");
                string fileName = File1.Value.Substring(fileNameIndex + 1);  //解析出上传的文件名
                int indexOfDot = fileName.LastIndexOf(".");
                string fe1 = fileName.Substring(indexOfDot + 1);  //取文件名扩展名
                //增加加水印
                string watermarkPath = Server.MapPath(".") + @"\images\water\water.png"; ;

                // The comparison ignores case, and every accepted format is converted to JPEG
                // below.
                if (fe1.ToLower() == "jpg" || fe1.ToLower() == "gif" || fe1.ToLower() == "png" || fe1.ToLower() == "bmp")
                {
                    int fileSize = File1.PostedFile.ContentLength; //取文件大小

                    string bigname = prePath + "_." + fe1.ToLower();//保存到服务器上的文件名(如果源文件不是jpg格式的文件,会保存为原始格式)
                    string bigname2 = prePath + ".jpg";//保存到服务器上的文件名
                    string pathToSave = "uploads\\rent";//保存路径
                    /*如果不存在相应的目录，则创建目录*/
                    if (!Directory.Exists(Server.MapPath(".") + "\\" + pathToSave))
                    {
                        Directory.CreateDirectory(Server.MapPath(".") + "\\" + pathToSave);
                    }
                    // The month is not zero-padded, so March goes into folder 3.
                    string tempPath = Server.MapPath(".") + "\\" + pathToSave + "\\" + year + "\\" + month + "\\";
                    Directory.CreateDirectory(tempPath);//即使文件夹存在也不会出错
                    //从完整的路径+文件名中截取文件名
                    string temp = File1.PostedFile.FileName;
                    string returnname = temp.Substring(temp.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    string temppath2 = Server.MapPath("~/uploads/rent/temp/");
                    // The converted copy is first written to uploads/rent/temp as a timestamp plus
                    // the original name plus .jpg; it is the source for both outputs and is
                    // deleted afterwards.
                    string realpath = temppath2 + System.DateTime.Now.ToString("yyyyMMddhhmmss_") + returnname;
                    Common.ConvertImage(File1.PostedFile.InputStream, System.Drawing.Imaging.ImageFormat.Jpeg, realpath + ".jpg");
                    if (System.IO.File.Exists(realpath + ".jpg"))
                    {
                        string smallname = prePath + "_s.jpg";

                        string[] size = this.getPicSize();

                        // The watermarked full-size copy is saved as prePath.jpg, and the
                        // thumbnail below is saved as prePath_s.jpg, cut to 124x104.
                        Common.AddWaterOfPic(realpath + ".jpg", tempPath + bigname2, watermarkPath);

                        Common.MakeThumbnail(realpath + ".jpg", tempPath + smallname, int.Parse(size[0]), int.Parse(size[1]), "Cut");
                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close();
                        File.Delete(realpath + ".jpg");

                        string path = "uploads/rent";
                        string pathSmall = path + "/" + year + "/" + month + "/" + smallname;
                        // The returned paths use forward slashes and are relative to the site;
                        // pathBig uses dbPrePath, which the caller passes with the same value as
                        // prePath.
                        string pathBig = path + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";
                        picReturnPath[1] = pathSmall;
                        picReturnPath[0] = pathBig;
                        return picReturnPath;
                    }
                }
                else
                {
                    // Writes an alert script into the response and returns null for this slot.
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return null;
                }
            }
            return picReturnPath;
        }
        catch
        {
            return null;
        }
    }
    /// <summary>
    /// Reloads the areas whenever the region changes, so the area list matches the selected region.
    /// </summary>
    protected void ddlRegion_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadArea(int.Parse(ddlRegion.SelectedValue));
    }
}
