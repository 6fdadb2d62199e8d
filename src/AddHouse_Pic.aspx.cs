/*
 * Lets a logged-in user attach pictures to a 楼盘 (property listing) whose name arrives in the query
 * string. Page_Load requires the UserLogin cookie and lets the request through only when the query
 * string carries from (containing AddHouse.aspx), s=1, a u value equal to the cookie, and ln (the
 * name). btnaddhouse_Click repeats that check, resolves the listing ID by name, and uploads up to
 * six general pictures (File1–File6) and six floor-plan pictures (File7–File12). Each upload
 * yields a thumbnail and a watermarked image under uploads/loupan, and each pair is recorded
 * through a provider. If the listing has no cover yet, the last general upload becomes the cover,
 * and the outcome is reported by redirecting to Tips.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class AddHouse_Pic : System.Web.UI.Page
{
    /// <summary>
    /// Decoded listing name taken from the ln query value by LoadData.
    /// </summary>
    public string LPName;
    public string Tip;
    /// <summary>
    /// pageTitle, AddUrl, lp and bigphoto hold display text chosen by LoadCZC, and they stay null
    /// when from or lx is absent.
    /// </summary>
    public string pageTitle;
    public string AddUrl;
    public string lp;
    public string bigphoto;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; the button handler repeats its own checks on postback.
        if (!IsPostBack)
        {
            // An empty cookie value means not logged in, so the current raw URL is passed to the
            // login page as from.
            if (Common.GetCookie("UserLogin") != "")
            {
                LoadData();
                LoadCZC();
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl() + "?from=" + Request.RawUrl);
            }
        }

    }
    private void LoadCZC()
    {
        try
        {
            // Both values are only null-checked, and lx=czc selects the czc texts while any other
            // lx selects the generic listing texts.
            if (Request.QueryString["from"] != null & Request.QueryString["lx"] != null)
            {
                if (Request.QueryString["lx"].ToString()=="czc")
                {
                    pageTitle = "添加城中村图片";
                    AddUrl = "<a href=" + FormatUrl.AddLouPan() + "?t=czc>添加城中村</a>";
                    AddUrl += "&nbsp;>&nbsp;添加城中村图片";
                    lp = "城中村";
                    bigphoto = "鸟瞰图";
                }
                else
                {
                    pageTitle = "添加楼盘图片";
                    AddUrl = "添加楼盘图片";
                    lp = "楼盘";
                    bigphoto = "户型图";
                }
            }
        }
        catch
        { }
    }
    /// <summary>
    /// Returns the first column of the first row, or "" when no row exists, because rdr[0] then
    /// throws and the catch handles it; the click handler's long.Parse("") then fails and the user
    /// is sent to the failure tip.
    /// </summary>
    private string GetLPIDByName(string lpname)
    {
        try
        {
            SqlDataReader rdr = LouPanProvider.GetIDByName(lpname);
            rdr.Read();
            string templpid = rdr[0].ToString();
            rdr.Close();
            rdr.Dispose();
            return templpid;
        }
        catch
        {
            return "";
        }
    }
    private void LoadData()
    {
        try
        {
            //检查是否来自于 非法链接 
            if (Request.QueryString["from"] != null & Request.QueryString["s"] != null & Request.QueryString["ln"] != null & Request.QueryString["u"] != null)
            {
                string from = Request.QueryString["from"].ToString();
                string state = Request.QueryString["s"].ToString();
                string utemp = Request.QueryString["u"].ToString();
                // Passes only when all three hold: for example from=AddHouse.aspx, s=1 and u=user1
                // while the cookie is also user1.
                if (from.Contains("AddHouse.aspx") && state == "1" && utemp == Common.GetCookie("UserLogin").ToString())
                {
                    string lpname = Server.UrlDecode(Request.QueryString["ln"].ToString());
                    LPName = lpname;
                }
                else
                {
                    // Response.Redirect ends the request with a ThreadAbortException; the runtime
                    // re-raises it after the empty catch below, so the redirect still takes
                    // effect.
                    Response.Redirect(FormatUrl.LouPanHomeUrl());
                }
            }
            else
            {
                Response.Redirect(FormatUrl.LouPanHomeUrl());
            }
        }
        catch
        { }
    }

    #region 更新 -》 楼盘封面
    /// <summary>
    /// Any provider exception becomes false, which the click handler turns into the ahpicfai tip.
    /// </summary>
    private bool UpdateHouseCover(long lpid,string spic,string bpic)
    {
        try
        {
            return LouPanProvider.UpdateLouPanCover(lpid, spic, bpic);
        }
        catch
        {
            return false;
        }
    }
    #endregion

    /// <summary>
    /// Uploads all chosen files, records them, and then sets the cover if needed; every path ends
    /// in a redirect.
    /// </summary>
    protected void btnaddhouse_Click(object sender, EventArgs e)
    {
        try
        {
            //检查是否来自于 非法链接 
            if (Request.QueryString["from"] != null & Request.QueryString["s"] != null & Request.QueryString["ln"] != null & Request.QueryString["u"] != null)
            {
                string from = Request.QueryString["from"].ToString();
                string state = Request.QueryString["s"].ToString();
                string utemp = Request.QueryString["u"].ToString();
                if (from.Contains("AddHouse.aspx") && state == "1" && utemp == Common.GetCookie("UserLogin").ToString())
                {
                    string lpname = Server.UrlDecode(Request.QueryString["ln"].ToString());
                    // The name is resolved to the numeric listing ID before any file is saved, so
                    // an unknown name fails before uploading.
                    long lpid = long.Parse(GetLPIDByName(lpname));
                    string uname = Common.GetCookie("UserLogin").ToString();
                    string userip = Request.UserHostAddress;
                    DateTime currtime =System.DateTime.Now;
                    long userid =Common.GetUserID(Common.GetCookie("UserLogin").ToString());
                    // Reused for every entry and reassigned by each Split('$') into thumbnail path
                    // [0] and watermarked path [1].
                    string[] AllPICPath = new string[2];

                    #region 添加 -》 楼盘图片表
                    // The result always has six '|'-separated slots; for example, with only File1
                    // and File3 chosen it is "a$A||c$C|||", which gives two Add calls.
                    string[] s = ReturnLouPanPicUploadPicPath().Split('|');
                    for (int i = 0; i < s.Length; i++)
                    {
                        if(s[i].ToString()!="")
                        {
                            AllPICPath = s[i].Split('$');
                            // General pictures are written before the floor-plan batch is
                            // uploaded, so a failure in that batch leaves these rows already
                            // added.
                            LouPanPicProvider.Add(lpid, AllPICPath[0].ToString(), AllPICPath[1].ToString(), uname, currtime, userid, userip);
                        }
                    }
                    #endregion


                    #region 添加 -》 楼盘户型表
                    // Floor-plan pictures go through the same slot format but are stored under the
                    // huxing subfolders.
                    string[] hx = ReturnLouPanHuXingUploadPicPath().Split('|');
                    for (int i = 0; i < hx.Length; i++)
                    {
                        if (hx[i].ToString()!="")
                        {
                            AllPICPath = hx[i].Split('$');
                            LouPanHuXingProvider.Add(lpid, AllPICPath[0].ToString(), AllPICPath[1].ToString(), uname, currtime, userid, userip);
                        }
                    }
                    #endregion

                    #region 检查当前楼盘的封面图片在数据库中是否存在
                    // The cover is updated only when the stored cover lacks a path; the labels
                    // hold the pair from the last of File1–File6 chosen in this request.
                    if (!IsLouPanCoverExist(lpid))
                    {
                        if (UpdateHouseCover(lpid, lblspic.Text, lblbpic.Text))
                        {
                            Response.Redirect("Tips.aspx?flag=ahpicsu");
                        }
                        else
                        {
                            Response.Redirect("Tips.aspx?flag=ahpicfai");
                        }
                    }
                    else
                    {
                        // An existing cover is left untouched and the request still counts as a
                        // success.
                        Response.Redirect("Tips.aspx?flag=ahpicsu");
                    }
                    #endregion

                }
                else
                {
                    Response.Redirect(FormatUrl.LouPanHomeUrl());
                }
            }
            else
            {
                Response.Redirect(FormatUrl.LouPanHomeUrl());
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            // The redirects above throw a ThreadAbortException; rethrowing it keeps the general
            // catch from turning every successful redirect into a failure redirect.
            throw;
        }
        catch
        {
            // This includes null results from UploadImage, a missing listing ID and provider
            // exceptions.
            Response.Redirect("Tips.aspx?flag=ahpicfai");
        }
    }

    #region 检查当前楼盘的封面图片在数据库中是否存在
    /// <summary>
    /// 根据给定的楼盘ID 在数据库中 判断 该楼盘是否存在封面图片
    /// </summary>
    /// <param name="lpid"></param>
    /// <returns></returns>
    private bool IsLouPanCoverExist(long lpid)
    {
        try
        {
            SqlDataReader rdr = LouPanProvider.GetLouPanCoverExist(lpid);
            rdr.Read();
            string spic = rdr[0].ToString();
            string bpic = rdr[1].ToString();
            rdr.Close();
            rdr.Dispose();
            // The cover counts as present only when both paths are non-empty; a missing row throws
            // and yields false, so an update is attempted.
            if (spic != "" && bpic != "")
                return true;
            return false;
        }
        catch
        {
            return false;
        }
    }
    #endregion


    /// <summary>
    /// Thumbnail width 300 and height 200, returned as strings and parsed by UploadImage.
    /// </summary>
    private string[] getPicSize()
    {
        string[] strs = new string[2];
        strs[0] = "300";
        strs[1] = "200";
        return strs;
    }

    #region ReturnLouPanPicUploadPicPath
    /// <summary>
    /// For each of File1–File6 with a chosen file, this uploads the file, builds a
    /// "thumbnail$watermarked" slot and overwrites lblspic/lblbpic, so the last upload wins.
    /// </summary>
    private string ReturnLouPanPicUploadPicPath()
    {
        string s1 = "";
        string s2 = "";
        string s3 = "";
        string s4 = "";
        string s5 = "";
        string s6 = "";
        DateTime currtime = DateTime.Now;
        string year = currtime.Year.ToString();
        // Month is not zero-padded, so March gives the folder "3", not "03".
        string month = currtime.Month.ToString();
        // Each file name is this yyyyMMddHHmmss stamp plus "_n", where n is the input's number.
        string pragm = DateTime.Now.ToString("yyyyMMddHHmmss");
        string pragmdb = DateTime.Now.ToString("yyyyMMddHHmmss");
        // An empty subfolder puts general pictures directly under uploads/loupan.
        string hxp = "";

        string[] s;
        #region 第 1 张图片
        // FileName is empty when nothing was chosen in that input, and the slot then stays "".
        if (File1.PostedFile.FileName != "")
        {
            s = UploadImage(File1, pragm + "_1", pragmdb + "_1", year, month, hxp, hxp);
            lblspic.Text = s[0].ToString();
            lblbpic.Text = s[1].ToString();
            s1 = s[0].ToString() + "$" + s[1].ToString();
        }
        #endregion 第 1 张图片结束
        string[] d;
        #region 第 2 张图片
        if (File2.PostedFile.FileName != "")
        {
            d = UploadImage(File2, pragm + "_2", pragmdb + "_2", year, month, hxp, hxp);
            lblspic.Text = d[0].ToString();
            lblbpic.Text = d[1].ToString();
            s2 = d[0].ToString() + "$" + d[1].ToString();
        }
        #endregion 第 2 张图片结束
        string[] f;
        #region 第 3 张图片
        if (File3.PostedFile.FileName != "")
        {
            f = UploadImage(File3, pragm + "_3", pragmdb + "_3", year, month, hxp, hxp);
            lblspic.Text = f[0].ToString();
            lblbpic.Text = f[1].ToString();
            s3 = f[0].ToString() + "$" + f[1].ToString();
        }
        #endregion 第 3 张图片结束
        string[] v;
        #region 第 4 张图片
        if (File4.PostedFile.FileName != "")
        {
            v = UploadImage(File4, pragm + "_4", pragmdb + "_4", year, month, hxp, hxp);
            lblspic.Text = v[0].ToString();
            lblbpic.Text = v[1].ToString();
            s4 = v[0].ToString() + "$" + v[1].ToString();
        }
        #endregion 第 4 张图片结束
        string[] c;
        #region 第 5 张图片
        if (File5.PostedFile.FileName != "")
        {
            c = UploadImage(File5, pragm + "_5", pragmdb + "_5", year, month, hxp, hxp);
            lblspic.Text = c[0].ToString();
            lblbpic.Text = c[1].ToString();
            s5 = c[0].ToString() + "$" + c[1].ToString();
        }
        #endregion
        string[] j;
        #region 第6 张图片
        if (File6.PostedFile.FileName != "")
        {
            j = UploadImage(File6, pragm + "_6", pragmdb + "_6", year, month, hxp, hxp);
            lblspic.Text = j[0].ToString();
            lblbpic.Text = j[1].ToString();
            s6 = j[0].ToString() + "$" + j[1].ToString();
        }
        #endregion
        File1.Dispose();
        File2.Dispose();
        File3.Dispose();
        File4.Dispose();
        File5.Dispose();
        File6.Dispose();
        // With no files chosen this returns "|||||", and every slot is skipped by the caller.
        return s1 + "|" + s2 + "|" + s3 + "|" + s4 + "|" + s5 + "|" + s6;
    }
    #endregion

    #region ReturnLouPanHuXingUploadPicPath
    /// <summary>
    /// Same slot format for File7–File12, but the labels are left alone, so the cover never comes
    /// from a floor plan.
    /// </summary>
    private string ReturnLouPanHuXingUploadPicPath()
    {
        string s1 = "";
        string s2 = "";
        string s3 = "";
        string s4 = "";
        string s5 = "";
        string s6 = "";
        DateTime currtime = DateTime.Now;
        string year = currtime.Year.ToString();
        string month = currtime.Month.ToString();
        string pragm = DateTime.Now.ToString("yyyyMMddHHmmss");
        string pragmdb = DateTime.Now.ToString("yyyyMMddHHmmss");
        // The backslash form builds the disk folder and the slash form builds URLs and the temp
        // path; they are passed to UploadImage as hxdirpath and hxdbpath respectively.
        string hxp = @"\huxing";
        string hxdbp = "/huxing";
        
        string[] s;
        #region 第7 张图片
        if (File7.PostedFile.FileName != "")
        {
            s = UploadImage(File7, pragm + "_7", pragmdb + "_7", year, month, hxdbp, hxp);
            s1 = s[0].ToString() + "$" + s[1].ToString();
        }
        #endregion 第7 张图片结束
        string[] s2x;
        #region 第8 张图片
        if (File8.PostedFile.FileName != "")
        {
            s2x = UploadImage(File8, pragm + "_8", pragmdb + "_8", year, month, hxdbp, hxp);
            s2 = s2x[0].ToString() + "$" + s2x[1].ToString();
        }
        #endregion 第8 张图片结束
        string[] s3x;
        #region 第9 张图片
        if (File9.PostedFile.FileName != "")
        {
            s3x = UploadImage(File9, pragm + "_9", pragmdb + "_9", year, month, hxdbp, hxp);
            s3 = s3x[0].ToString() + "$" + s3x[1].ToString();
        }
        #endregion 第9 张图片结束
        string[] s4x;
        #region 第10 张图片
        if (File10.PostedFile.FileName != "")
        {
            s4x = UploadImage(File10, pragm + "_10", pragmdb + "_10", year, month, hxdbp, hxp);
            s4 = s4x[0].ToString() + "$" + s4x[1].ToString();
        }
        #endregion 第10 张图片结束
        string[] s5x;
        #region 第11 张图片
        if (File11.PostedFile.FileName != "")
        {
            s5x = UploadImage(File11, pragm + "_11", pragmdb + "_11", year, month, hxdbp, hxp);
            s5 = s5x[0].ToString() + "$" + s5x[1].ToString();
        }
        #endregion
        string[] s6x;
        #region 第12 张图片
        if (File12.PostedFile.FileName != "")
        {
            s6x = UploadImage(File12, pragm + "_12", pragmdb + "_12", year, month, hxdbp, hxp);
            s6 = s6x[0].ToString() + "$" + s6x[1].ToString();
        }
        #endregion
        File7.Dispose();
        File8.Dispose();
        File9.Dispose();
        File10.Dispose();
        File11.Dispose();
        File12.Dispose();
        return s1 + "|" + s2 + "|" + s3 + "|" + s4 + "|" + s5 + "|" + s6;
    }
    #endregion

    /// <summary>
    /// Returns [thumbnail URL, watermarked URL] relative to the site; returns null for a rejected
    /// extension or any exception, and two nulls when the upload is empty or conversion produced no
    /// file.
    /// </summary>
    private string[] UploadImage(HtmlInputFile File1, string prePath, string dbPrePath,string year,string month,string hxdbpath,string hxdirpath)
    {
        string[] retSt = new string[2];
        try
        {
            if (File1.PostedFile.ContentLength > 0)
            {
                // The extension is the text after the last dot of the name after the last
                // backslash; for example, "C:\p\a.b.PNG" gives "png" once lowered, while a name
                // with no dot yields the whole name and is rejected.
                int intAfterPos = File1.Value.LastIndexOf('\\'); //字符串的位置从0开始的
                string fileName = File1.Value.Substring(intAfterPos + 1);
                int intBeginLenth = fileName.LastIndexOf('.');
                string extendName = fileName.Substring(intBeginLenth + 1);
                string serverPicPath = Server.MapPath(".") + "\\images\\water\\water.png";
                if (extendName.ToLower() == "jpg" || extendName.ToLower() == "gif" || extendName.ToLower() == "png" || extendName.ToLower() == "bmp")
                {
                    int picSize = File1.PostedFile.ContentLength;
                    string _largepic = prePath + "_." + extendName.ToLower();
                    // Name of the watermarked output, for example stamp_3.jpg, in the year/month
                    // folder.
                    string _smallpic = prePath + ".jpg";
                    string hxmulu = @"uploads\loupan" + hxdirpath;
                    #region 创建 -》 相应的存储文件夹
                    if (!System.IO.Directory.Exists(Server.MapPath(".") + "\\" + hxmulu))
                    {
                        System.IO.Directory.CreateDirectory(Server.MapPath(".") + "\\" + hxmulu);
                    }
                    string year_path = Server.MapPath(".") + "\\" + hxmulu + "\\" + year + "\\" + month + "\\";
                    // CreateDirectory also creates missing parents and does nothing when the
                    // folder exists.
                    System.IO.Directory.CreateDirectory(year_path);
                    #endregion

                    string RealFilename = File1.PostedFile.FileName;//获取原始真实路径
                    string _pname = RealFilename.Substring(RealFilename.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    string fileSavePath = Server.MapPath("~/uploads/loupan" + hxdbpath + "/temp/");
                    // The upload is first converted to JPEG in the temp folder as hhmmss-stamped
                    // original name plus ".jpg"; for example, "photo.png" becomes
                    // "..._photo.png.jpg".
                    string destPath = fileSavePath + DateTime.Now.ToString("yyyyMMddhhmmss_")+_pname;
                    Common.ConvertImage(File1.PostedFile.InputStream, System.Drawing.Imaging.ImageFormat.Jpeg, destPath + ".jpg");
                    // Both outputs are made only when conversion wrote the temp file; the
                    // thumbnail is cut to 300x200 and the temp file is then deleted.
                    if (System.IO.File.Exists(destPath + ".jpg"))
                    {
                        string _microSmallPath = prePath + "_s.jpg";
                        string[] sizes = getPicSize();
                        //生成 水印大图片
                        Common.AddWaterOfPic(destPath + ".jpg", year_path + _smallpic, serverPicPath);
                        //生成指定大小的小图片
                        Common.MakeThumbnail(destPath + ".jpg", year_path + _microSmallPath, int.Parse(sizes[0]), int.Parse(sizes[1]), "Cut");
                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close();
                        System.IO.File.Delete(destPath + ".jpg");
                        string smallURL = "uploads/loupan" + hxdbpath;
                        string strURL = smallURL + "/" + year + "/" + month + "/" + _microSmallPath;
                        // For a floor plan this gives
                        // "uploads/loupan/huxing/{year}/{month}/{stamp}_7.jpg", and the thumbnail
                        // is the same path with "_s".
                        string strToPath = smallURL + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";
                        retSt[0] = strURL;
                        retSt[1] = strToPath;
                        return retSt;
                    }
                    
                }
                else
                {
                    // The null return makes the caller's s[0] throw, so the click handler ends on
                    // the failure tip.
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return null;
                }
            }
            // Reached for an empty upload or a failed conversion, with both elements null.
            return retSt;
        }
        catch
        {
            return null;
        }
    }
}
