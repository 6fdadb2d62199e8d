/*
 * Handles the anonymous posting page for a house-for-sale listing. On first load it redirects to
 * the login URL when Common.GetNiMinFaBu() returns "no", or to the normal posting page when a
 * login cookie exists, and otherwise fills the region and area dropdowns. On submit, btnOK_Click
 * checks a total listing cap of 50. It then creates a generated user account from the contact
 * fields and, only if that succeeds, builds and saves the listing. The two saves share the
 * tempName field, so the user has to be built before the listing can be linked to it.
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
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Security.Cryptography;

public partial class AddSell_Anon : System.Web.UI.Page
{
    /// <summary>
    /// Public message set by btnOK_Click when the listing cap is reached or the listing save fails;
    /// it stays null otherwise.
    /// </summary>
    public string Tip;
    /// <summary>
    /// Set by GetUserObj to the generated login account; GetObj later passes it to
    /// Common.GetUserID, so it only holds a value after AddNewUser has run in the same request.
    /// </summary>
    string tempName;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Dropdowns are bound only on first load, so a postback keeps the region and area the user
        // picked.
        if (!IsPostBack)
        {
            if (Common.GetNiMinFaBu() == "no")
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
            // A non-empty UserLogin cookie sends the visitor to the regular posting page instead.
            if (Common.GetCookie("UserLogin") != "") Response.Redirect(FormatUrl.AddSellUrl());

            LoadRegion();
        }
    }
    /// <summary>
    /// Binds all regions, then loads the areas of the region that is selected after binding, so
    /// both lists start out consistent. If the table is empty, SelectedValue is empty and int.Parse
    /// throws; the empty catch then leaves the area list unbound.
    /// </summary>
    void LoadRegion()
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
    /// Rebinds the area dropdown to the areas of region gid. LoadRegion and the region-change
    /// handler both call it, and any error leaves the list as it was.
    /// </summary>
    void LoadArea(int gid)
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


    protected void btnOK_Click(object sender, EventArgs e)
    {
        DataTable dtc = SellProvider.GetCountOfAll();
        // The cap counts every listing returned by GetCountOfAll: a count of 49 lets the post
        // through, while 50 blocks it with the limit message.
        if (int.Parse(dtc.Rows[0][0].ToString()) >= 50)
        {
            dtc.Dispose();
            Tip = "很抱歉,免费版只能发布50条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
        }
        else
        {
            if (this.Page.IsValid)
            {
                // The user is added first because GetObj reads tempName, which is filled while the
                // user object is built. If the user save fails, no Tip is set. If the listing save
                // fails, this method does not remove the user just added.
                if (AddNewUser())
                {
                    if (AddNewSellHouse())
                    {
                        Response.Redirect("Tips.aspx?flag=pssu_anon");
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
    /// 获取对象
    /// </summary>
    /// <returns></returns>
    SellObject GetObj()
    {
        // Copies every form field into a new SellObject. Any exception, such as a blank price or
        // non-numeric top floors, makes the whole method return null.
        try
        {
            SellObject myObj = new SellObject();
            myObj.AddDate = DateTime.Now;
            myObj.AreaID = Convert.ToInt32(ddlArea.SelectedValue);
            myObj.AvaiDate = int.Parse(rbavai.SelectedValue);
            myObj.Clicked = 0;



            string strPicPath = ReturnUploadPicPath();

            if (strPicPath != "")
            {
                // Picture links go after the typed text, separated by a red hint line.
                myObj.Details = FreeTextBox1.Text.Trim() + "<br><br><font color=red>提示：可以点击小图看大图</font><br>" + strPicPath;
            }
            else
            {
                myObj.Details = FreeTextBox1.Text.Trim();
            }


            // Each Replace removes every occurrence of one listed term from the details, and one
            // term is masked with asterisks instead. The calls run in sequence on text that has
            // already been filtered.
            myObj.Details = myObj.Details.Replace("枪", "");
            myObj.Details = myObj.Details.Replace("办理证件", "****");
            myObj.Details = myObj.Details.Replace("法轮功", "");
            myObj.Details = myObj.Details.Replace("李洪志", "");
            myObj.Details = myObj.Details.Replace("淫", "");
            myObj.Details = myObj.Details.Replace("麻醉", "");
            myObj.Details = myObj.Details.Replace("迷药", "");
            myObj.Details = myObj.Details.Replace("窃", "");
            myObj.Details = myObj.Details.Replace("六合彩", "");
            myObj.Details = myObj.Details.Replace("群发", "");
            myObj.Details = myObj.Details.Replace("色情", "");
            myObj.Details = myObj.Details.Replace("摇头", "");
            myObj.Details = myObj.Details.Replace("黑社会", "");
            myObj.Details = myObj.Details.Replace("毒", "");
            myObj.Details = myObj.Details.Replace("杀", "");
            myObj.Details = myObj.Details.Replace("假币", "");
            myObj.Details = myObj.Details.Replace("监听", "");
            myObj.Details = myObj.Details.Replace("药", "");
            myObj.Details = myObj.Details.Replace("侦探", "");
            myObj.Details = myObj.Details.Replace("反华", "");
            myObj.Details = myObj.Details.Replace("官商", "");
            myObj.Details = myObj.Details.Replace("蒙汗", "");
            myObj.Details = myObj.Details.Replace("奸", "");
            myObj.Details = myObj.Details.Replace("透视", "");
            myObj.Details = myObj.Details.Replace("偷拍", "");
            myObj.Details = myObj.Details.Replace("激情", "");
            myObj.Details = myObj.Details.Replace("电影", "");
            myObj.Details = myObj.Details.Replace("骚", "");
            myObj.Details = myObj.Details.Replace("催情", "");
            myObj.Details = myObj.Details.Replace("器材", "");
            myObj.Details = myObj.Details.Replace("毕业证", "");
            myObj.FangWei = rbfangwei.SelectedValue;
            myObj.FCZ = rbfcz.SelectedValue;
            myObj.Floors = tbfloor.Text.Trim();
            myObj.HasLeft = bool.Parse(rbhasleft.SelectedValue);
            myObj.HouseAge = tbhouseage.Text.Trim();
            myObj.HouseSize = tbsize.Text.Trim();
            myObj.HuXing = rbhuxing.SelectedValue;
            myObj.LeiXing = rbleixing.SelectedValue;
            myObj.NUMBER = "";
            string strPayType = "";
            // Each checked pay type adds a space and its text. For example, checked items A and B
            // give " A B", and no checked items give an empty string.
            for (int i = 0; i < cbpaytype.Items.Count; i++)
            {
                if (cbpaytype.Items[i].Selected) strPayType += " " + cbpaytype.Items[i].Text.Trim();
            }
            myObj.PayType = strPayType;
            myObj.QuarterName = Common.FilterDanger(tbquartername.Text.Trim());
            myObj.RegionID = int.Parse(ddlRegion.SelectedValue);
            // float.Parse and the int.Parse calls below throw on blank or non-numeric input, and
            // the catch turns that into a null result.
            myObj.SellPrice = float.Parse(tbprice.Text.Trim());
            myObj.TITLE = Common.FilterDanger(tbtitle.Text.Trim());
            myObj.Address = Common.FilterDanger(tbaddress.Text.Trim());
            myObj.TopFloors = int.Parse(tbtopfloors.Text.Trim());
            // Links the listing to the account generated by GetUserObj earlier in this request.
            myObj.UserID = Common.GetUserID(tempName);
            myObj.UserIP = Request.UserHostAddress;
            myObj.ZhuangXiu = rbzhuangxiu.SelectedValue;
            // Both picture fields take the thumbnail path in lblIndexPicUrl. That label is written
            // only when the first file slot holds a file.
            myObj.SPic = myObj.BPic = lblIndexPicUrl.Text.Trim();
            myObj.IsAbsoPrice = false;
            myObj.IsAgentRecom = false;
            // The listing starts unaudited when Common.GetIsAuditedInfo() returns "yes", and
            // audited for any other value.
            myObj.IsAudited = Common.GetIsAuditedInfo() == "yes" ? false : true;
            myObj.IsRecom = false;
            myObj.IsRecomEndDate = "";
            myObj.IsSelled = false;
            myObj.IsTop = false;
            myObj.IsTopEndDate = "";
            myObj.JiaJu = "";
            myObj.JiaoTong = "";

            return myObj;
        }
        catch
        {
            return null;
        }
    }
    /// <summary>
    /// 获取用户对象
    /// </summary>
    /// <returns></returns>
    UserObject GetUserObj()
    {
        // Builds the account from the contact fields, marked audited with one login. Any exception
        // returns null.
        try
        {
            UserObject myObj = new UserObject();
            myObj.AddDate = DateTime.Now;
            myObj.AgentDegree = false;
            myObj.AgentScore = 0;
            myObj.Email = tbemail.Text.Trim();
            myObj.IsAgent = false;
            myObj.IsAudited = true;
            myObj.LastLoginDate = DateTime.Now.ToString();
            myObj.LastLoginIP = Request.UserHostAddress;
            // The account name is "non_", then the phone text, then a System.Random value; phone
            // 123 gives non_123_ followed by a number. It is kept in tempName for GetObj.
            myObj.LoginAcc = "non_" + tbtel.Text + "_" + new Random().Next();
            tempName = myObj.LoginAcc;
            myObj.LoginCounts = 1;
            // The password follows the same pattern, but its number comes from
            // GetSecureRandomNumber.
            myObj.LoginPwd = "non_" + tbtel.Text + "_" + GetSecureRandomNumber();
            myObj.Mobile = tbmobile.Text;
            myObj.Tel = tbtel.Text.Trim();
            myObj.RealName = tbuname.Text;
            myObj.QQ = "";
            myObj.Msn = "";



            return myObj;
        }
        catch
        {
            return null;
        }
    }
    /// <summary>
    /// Reads 4 cryptographic random bytes as an Int32 and masks off the sign bit, which gives a
    /// value from 0 to int.MaxValue. For example, all bits set (-1) becomes 2147483647.
    /// </summary>
    int GetSecureRandomNumber()
    {
        byte[] bytes = new byte[4];
        new RNGCryptoServiceProvider().GetBytes(bytes);
        return BitConverter.ToInt32(bytes, 0) & int.MaxValue;
    }
    /// <summary>
    /// 增加新的会员
    /// </summary>
    /// <returns></returns>
    bool AddNewUser()
    {
        try
        {
            // Any exception while building or saving the user becomes false.
            return UserProvider.Add(GetUserObj());
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// 增加新的房源
    /// </summary>
    /// <returns></returns>
    bool AddNewSellHouse()
    {
        try
        {
            // A null from GetObj is passed straight to SellProvider.Add, and any exception becomes
            // false.
            return SellProvider.Add(GetObj());
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// 缩略图尺寸
    /// </summary>
    /// <returns></returns>
    string[] getPicSize()
    {
        // Thumbnail width 124 and height 104, kept as strings that UploadImage parses back to
        // ints.
        string[] size = new string[2];
        size[0] = "124";
        size[1] = "104";
        return size;
    }
    /// <summary>
    /// 返回图片路径
    /// </summary>
    /// <returns></returns>
    string ReturnUploadPicPath()
    {
        // Each of the six file slots adds one linked 120x100 image, or nothing when its file name
        // is empty. The result joins them in slot order.
        string PicUrl1 = "";
        string PicUrl2 = "";
        string PicUrl3 = "";
        string PicUrl4 = "";
        string PicUrl5 = "";
        string PicUrl6 = "";


        string year = DateTime.Now.Year.ToString();
        string month = DateTime.Now.Month.ToString();

        // hh is the 12-hour clock hour. prepath and dbprepath come from separate DateTime.Now
        // reads.
        string prepath = DateTime.Now.ToString("yyyyMMddhhmmss");


        string dbprepath = DateTime.Now.ToString("yyyyMMddhhmmss");//存数据库的路径

        ///添加第一张图
        if (File1.PostedFile.FileName != "")
        {
            string[] ss;
            // ss[0] is the full-size path and ss[1] the thumbnail path. If UploadImage returns
            // null or an array with unset entries, these ToString calls throw, and GetObj's catch
            // turns that into a null listing.
            ss = UploadImage(File1, prepath + "_1", dbprepath + "_1", year, month);
            lblIndexPicUrl.Text = ss[1].ToString();
            PicUrl1 = "<a href=" + ss[0].ToString() + " target=_blank><img src=" + ss[1].ToString() + " border=0 width=120 height=100 class=pic alt= ></a> ";
        }

        //添加第二张图
        if (File2.PostedFile.FileName != "")
        {
            string[] ss2 = UploadImage(File2, prepath + "_2", dbprepath + "_2", year, month);
            PicUrl2 = "<a href=" + ss2[0].ToString() + " target=_blank><img src=" + ss2[1].ToString() + "   border=0  width=120 height=100  class=pic alt=></a> ";
        }

        //添加第三张图
        if (File3.PostedFile.FileName != "")
        {
            string[] ss3 = UploadImage(File3, prepath + "_3", dbprepath + "_3", year, month);
            PicUrl3 = "<a href=" + ss3[0].ToString() + " target=_blank><img src=" + ss3[1].ToString() + "  border=0 width=120 height=100 class=pic  alt=></a> ";
        }

        //添加第四张图
        if (File4.PostedFile.FileName != "")
        {
            string[] ss4 = UploadImage(File4, prepath + "_4", dbprepath + "_4", year, month);
            PicUrl4 = "<a href=" + ss4[0].ToString() + " target=_blank><img src=" + ss4[1].ToString() + "  border=0 width=120 height=100  class=pic alt=></a>";
        }

        //添加第五张图
        if (File5.PostedFile.FileName != "")
        {
            string[] ss5 = UploadImage(File5, prepath + "_5", dbprepath + "_5", year, month);
            PicUrl5 = "<a href=" + ss5[0].ToString() + " target=_blank><img src=" + ss5[1].ToString() + "  border=0 width=120 height=100  class=pic alt=></a> ";
        }


        //添加第六张图
        if (File6.PostedFile.FileName != "")
        {
            string[] ss6 = UploadImage(File6, prepath + "_6", dbprepath + "_6", year, month);
            // Only the last slot's link ends with a line break.
            PicUrl6 = "<a href=" + ss6[0].ToString() + " target=_blank><img src=" + ss6[1].ToString() + "  border=0 width=120 height=100 class=pic  alt=></a><br>";
        }



        File1.Dispose();
        File2.Dispose();
        File3.Dispose();
        File4.Dispose();
        File5.Dispose();
        File6.Dispose();


        return PicUrl1 + PicUrl2 + PicUrl3 + PicUrl4 + PicUrl5 + PicUrl6;

    }
    /// <summary>
    /// Returns a pair of site-relative paths: [0] for the full-size image and [1] for the
    /// thumbnail. A wrong extension writes a client alert and returns null. An empty upload returns
    /// the array with both entries null, and any exception returns null.
    /// </summary>
    private string[] UploadImage(HtmlInputFile File1, string prePath, string dbPrePath, string year, string month)
    {
        string[] strpic = new string[2];
        try
        {
            if (File1.PostedFile.ContentLength > 0)
            {
                // The extension is the text after the last backslash and then after the last dot;
                // C:\pics\a.JPG gives JPG, which is compared in lower case.
                int j = File1.Value.LastIndexOf("\\");
                string fjname = File1.Value.Substring((j + 1));
                int j2 = fjname.LastIndexOf(".");
                string fname = fjname.Substring((j2 + 1));
                string watername = Server.MapPath(".") + "\\images\\water\\water.png";
                if (fname.ToLower() == "jpg" || fname.ToLower() == "gif" || fname.ToLower() == "png" || fname.ToLower() == "bmp")
                {

                    int clen = File1.PostedFile.ContentLength;
                    string oldfilename = prePath + "_." + fname.ToLower();
                    string oldname2 = prePath + ".jpg";
                    string spath = "uploads\\sell";


                    //先创建物理目录
                    if (!Directory.Exists(Server.MapPath(".") + "\\" + spath))
                    {
                        Directory.CreateDirectory(Server.MapPath(".") + "\\" + spath);
                    }


                    // The target folder is uploads\sell\<year>\<month>\ under the page's
                    // directory. Directory.CreateDirectory creates any missing parents and does
                    // nothing when the folder exists.
                    string dpath = Server.MapPath(".") + "\\" + spath +
                       "\\" + year + "\\" + month + "\\";

                    //创建年月目录
                    Directory.CreateDirectory(dpath);



                    string filepath = File1.PostedFile.FileName;//获得客户端机器文件的详细路径
                    string filename = filepath.Substring(filepath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);//获得客户端机器文件的文件名

                    // The temporary file name is a timestamp plus the client file name plus .jpg,
                    // so photo.png becomes <timestamp>_photo.png.jpg in the temp folder.
                    string saveDir = Server.MapPath("~/uploads/sell/temp/");

                    string saveName = saveDir + DateTime.Now.ToString("yyyyMMddhhmmss_") + filename;


                    //转化成JPG格式
                    Common.ConvertImage(File1.PostedFile.InputStream, System.Drawing.Imaging.ImageFormat.Jpeg, saveName + ".jpg");

                    //返回成功上传文件的路径
                    if (File.Exists(saveName + ".jpg"))
                    {
                        // In dpath the thumbnail is named prePath + "_s.jpg" and the watermarked
                        // image prePath + ".jpg". For example, prefix X_1 gives X_1_s.jpg and
                        // X_1.jpg.
                        string oldfilename2 = prePath + "_s.jpg";//小图

                        string[] strParams = getPicSize();


                        // Watermarking and thumbnailing both read the temporary JPEG, so it is
                        // deleted only after both have run.
                        Common.AddWaterOfPic(saveName + ".jpg", dpath + oldname2,
                            watername
                        );

                        Common.MakeThumbnail(saveName + ".jpg", dpath + oldfilename2, int.Parse(strParams[0]), int.Parse(strParams[1]), "Cut");

                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close();
                        File.Delete(saveName + ".jpg");//删除临时文件

                        string strpath = "uploads\\sell" + "/" + year + "/" + month + "/" + oldfilename2;//小图 
                        // This path uses dbPrePath, so it names the watermarked file only when
                        // dbPrePath equals prePath.
                        string sdbpath = "uploads\\sell" + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";//大图

                        strpic[1] = strpath;
                        strpic[0] = sdbpath;

                        return strpic;
                    }

                }
                else
                {
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return null;
                }


            }

            // Reached when the upload is empty or the converted file was not found; both entries
            // are then null.
            return strpic;

        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Rebinds the areas to the newly selected region so the two lists stay consistent.
    /// </summary>
    protected void ddlRegion_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadArea(int.Parse(ddlRegion.SelectedValue));
    }
}
