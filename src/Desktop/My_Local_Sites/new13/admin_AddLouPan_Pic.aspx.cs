/*
 * Admin page that uploads pictures for a property that was just added and records their paths. On
 * first load with an AdminLogin cookie, LoadData accepts only requests whose from value contains
 * AddLouPan.aspx, whose s is "1" and whose u equals the cookie, and keeps the decoded ln name in
 * LPName. Other requests are redirected. btnaddhouse_Click repeats that check and looks up the
 * property id by name. It then collects six slideshow uploads (File1 to File6) and six layout
 * uploads (File7 to File12), each as "small$big" entries joined by '|', and adds one provider row
 * for each non-empty entry. UploadImage converts each file to a temporary JPEG, writes a
 * watermarked copy and a 300x200 thumbnail under uploads/loupan, then deletes the temporary file.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Drawing.Imaging;

public partial class admin_AddLouPan_Pic : System.Web.UI.Page
{
    /// <summary>
    /// LoadData fills this field with the decoded ln query value on the first load.
    /// </summary>
    public string LPName;
    public string Tip;
    public string pageTitle;
  
    public string AddUrl;
    public string lp;
    public string bigphoto;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The cookie is checked only on the first load. On postback, btnaddhouse_Click does its
        // own query and cookie comparison.
        if (!IsPostBack)
        {
            if (Common.GetCookie("AdminLogin") != "")
            {
                LoadData();
            }
            else
            {
                // Sends the user to the login URL with the current raw URL added as from.
                Response.Redirect(FormatUrl.LoginUrl() + "?from=" + Request.RawUrl);
            }
        }
    }
    /// <summary>
    /// Returns the first column of the first row as a string. Any exception, including having no
    /// row to read, returns "". That empty string then makes long.Parse throw in btnaddhouse_Click,
    /// whose catch writes the failure text.
    /// </summary>
    private string GetLPIDByName(string lpname)
    {
        try
        {

            System.Data.SqlClient.SqlDataReader r = LouPanProvider.GetIDByName(lpname);

            r.Read();
            string lpid = r[0].ToString();
            r.Close();
            r.Dispose();
            return lpid;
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
            // All four keys (from, s, ln and u) must be present. Otherwise the request is sent to
            // the property home URL.
            if (Request.QueryString["from"] != null && Request.QueryString["s"] != null && Request.QueryString["ln"] != null && Request.QueryString["u"] != null)
            {
                string from = Request.QueryString["from"].ToString();
                string ss = Request.QueryString["s"].ToString();
                string u = Request.QueryString["u"].ToString();

                // from only has to contain the AddLouPan.aspx text, while s and u must match
                // exactly. u must equal the AdminLogin cookie value.
                if (from.Contains("AddLouPan.aspx") && ss == "1" && u == Common.GetCookie("AdminLogin").ToString())
                {
                    string lpname = Server.UrlDecode(Request.QueryString["ln"].ToString());
                    LPName = lpname;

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
        catch
        {
        }
    }
    /// <summary>
    /// Any provider exception is turned into false.
    /// </summary>
    private bool UpdateHouseCover(long lpid, string spic, string bpic)
    {
        try
        {
            return LouPanProvider.UpdateLouPanCover(lpid,spic,bpic);
        }
        catch
        {
            return false;
        }
    }
    
    protected void btnaddhouse_Click(object sender, EventArgs e)
    {
        try
        {
            if (Request.QueryString["from"] != null && Request.QueryString["s"] != null && Request.QueryString["ln"] != null && Request.QueryString["u"] != null)
            {
                string from = Request.QueryString["from"].ToString();
                string ss = Request.QueryString["s"].ToString();
                string u = Request.QueryString["u"].ToString();

                if (from.Contains("AddLouPan.aspx") && ss == "1" && u == Common.GetCookie("AdminLogin").ToString())
                {
                    string lpname = Server.UrlDecode(Request.QueryString["ln"].ToString());

                    long lpid = long.Parse(GetLPIDByName(lpname));

                    string addmanage = Common.GetCookie("AdminLogin").ToString();
                    string ip = Request.UserHostAddress;
                    DateTime addtime = DateTime.Now;
                    // The user id is found from the AdminLogin cookie value. The cookie value
                    // itself is stored as addmanage.
                    long mids = Common.GetUserID(Common.GetCookie("AdminLogin").ToString());
                    string[] arr = new string[2];

                    //loupan slide photo
                    string spicpaths = ReturnLouPanPicUploadPicPath();
                    // Splitting on '|' gives six entries, and slots with no upload are empty. Each
                    // filled entry such as
                    // "uploads/loupan/Y/M/S_1_s.jpg$uploads/loupan/Y/M/D_1.jpg" splits on '$' into
                    // the thumbnail path (arr[0]) and the large path (arr[1]).
                    string[] splitspaths = spicpaths.Split('|');
                    for (int i = 0; i < splitspaths.Length; i++)
                    {
                        if (splitspaths[i].ToString() != "")
                        {
                            arr = splitspaths[i].Split('$');
                            LouPanPicProvider.Add(lpid, arr[0].ToString(), arr[1].ToString(), addmanage, addtime, mids,ip);
                        }
                    }

                    //loupan huxing photo
                    string bpicpaths = ReturnLouPanHuXingUploadPicPath();
                    // Layout entries have the same "small$big" form, but their paths sit under
                    // uploads/loupan/huxing.
                    string[] splitbpaths = bpicpaths.Split('|');
                    for (int i = 0; i < splitbpaths.Length; i++)
                    {
                        if (splitbpaths[i].ToString() != "")
                        {
                            arr = splitbpaths[i].Split('$');
                            LouPanHuXingProvider.Add(lpid, arr[0].ToString(), arr[1].ToString(), addmanage, addtime, mids,ip);
                        }
                    }

                    //指定楼盘默认封面
                    if (!IsLouPanCoverExist(lpid))
                    {
                        // lblspic and lblbpic were set during ReturnLouPanPicUploadPicPath and
                        // hold the paths from the last successful slideshow upload. That is why
                        // this call must come after it. If no slideshow picture was saved, the
                        // labels keep their earlier text.
                        if (UpdateHouseCover(lpid, lblspic.Text, lblbpic.Text))
                        {
                            Response.Write("添加成功");
                        }
                        else
                        {
                            Response.Write("添加失败");
                        }
                    }

                    // Every path that reaches this line writes this text, so when a cover was
                    // attempted it follows the cover message.
                    Response.Write("添加成功");
                }
                else
                {
                    Response.Redirect("LouPans.aspx");
                }
            }
            else
            {
                Response.Redirect("LouPans.aspx");
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            throw;
        }
        catch
        {
            Response.Write("添加失败");
        }

    }

    /// <summary>
    /// Reads two cover columns from the first row. It returns true only when both are non-empty. A
    /// missing row or any exception returns false, so the caller sets a cover.
    /// </summary>
    private bool IsLouPanCoverExist(long lpid)
    {
        try
        {

            System.Data.SqlClient.SqlDataReader r = LouPanProvider.GetLouPanCoverExist(lpid);

            r.Read();
            string spic = r[0].ToString();
            string bpic = r[1].ToString();
            r.Close();
            r.Dispose();

            if (spic != "" && bpic != "")
                return true;
            else
                return false;
        }
        catch
        {
            return false;
        }

    }

    /// <summary>
    /// A fixed thumbnail size of 300 by 200, kept as strings and parsed when MakeThumbnail is
    /// called.
    /// </summary>
    private string[] getPicSize()
    {
        string[] spicsize = new string[2];

      
            spicsize[0] = "300";
            spicsize[1] = "200";
            
            return spicsize;
     

    }
    /// <summary>
    /// Uploads File1 to File6 in order. Slot i is named with the timestamp and "_i", for example
    /// 20xxxxxxxxxxxx_3 for File3. The result is six entries joined by '|', with an empty entry for
    /// each slot that was skipped or rejected. For example, uploading only File2 gives "|s$b||||".
    /// </summary>
    private string ReturnLouPanPicUploadPicPath()
    {
        string spicpath1 = "";
        string spicpath2 = "";
        string spicpath3 = "";
        string spicpath4 = "";
        string spicpath5 = "";
        string spicpath6 = "";

        //create directory by year & month
        string year = DateTime.Now.Year.ToString();
        string month = DateTime.Now.Month.ToString();

        //define unique pic name by year & month & day & hour & minute & second
        string uniquePath = System.DateTime.Now.ToString("yyyyMMddhhmmss");
      

        //define unique pic name by year & month & day & hour & minute & second

        string dbPrePath = System.DateTime.Now.ToString("yyyyMMddhhmmss");


        // An empty FileName means nothing was chosen in that input.
        if (File1.PostedFile.FileName != "")
        {
            
            string[] arr1 = UploadImage(File1, uniquePath + "_" + (1).ToString(), dbPrePath + "_" + (1).ToString(), year, month, "", "");
            if (arr1 != null)
            {
            // Each successful slot overwrites both labels, so the last filled slot decides the
            // default cover paths.
            lblspic.Text = arr1[0].ToString();
            lblbpic.Text = arr1[1].ToString();
            spicpath1 = arr1[0].ToString() + "$" + arr1[1].ToString();
            }
        }

        if (File2.PostedFile.FileName != "")
        {

            string[] arr2 = UploadImage(File2, uniquePath + "_" + (2).ToString(), dbPrePath + "_" + (2).ToString(), year, month, "", "");
            if (arr2 != null)
            {
            lblspic.Text = arr2[0].ToString();
            lblbpic.Text = arr2[1].ToString();
            spicpath2 = arr2[0].ToString() + "$" + arr2[1].ToString();
            }

        }

        if (File3.PostedFile.FileName != "")
        {

            string[] arr3 = UploadImage(File3, uniquePath + "_" + (3).ToString(), dbPrePath + "_" + (3).ToString(), year, month, "", "");
            if (arr3 != null)
            {
            lblspic.Text = arr3[0].ToString();
            lblbpic.Text = arr3[1].ToString();
            spicpath3 = arr3[0].ToString() + "$" + arr3[1].ToString();
            }

        }

        if (File4.PostedFile.FileName != "")
        {

            string[] arr4 = UploadImage(File4, uniquePath + "_" + (4).ToString(), dbPrePath + "_" + (4).ToString(), year, month, "", "");
            if (arr4 != null)
            {
            lblspic.Text = arr4[0].ToString();
            lblbpic.Text = arr4[1].ToString();
            spicpath4 = arr4[0].ToString() + "$" + arr4[1].ToString();
            }

        }

        if (File5.PostedFile.FileName != "")
        {

            string[] arr1 = UploadImage(File5, uniquePath + "_" + (5).ToString(), dbPrePath + "_" + (5).ToString(), year, month, "", "");
            if (arr1 != null)
            {
            lblspic.Text = arr1[0].ToString();
            lblbpic.Text = arr1[1].ToString();
            spicpath5 = arr1[0].ToString() + "$" + arr1[1].ToString();
            }

        }
        if (File6.PostedFile.FileName != "")
        {

            string[] arr1 = UploadImage(File6, uniquePath + "_" + (6).ToString(), dbPrePath + "_" + (6).ToString(), year, month, "", "");
            if (arr1 != null)
            {
            lblspic.Text = arr1[0].ToString();
            lblbpic.Text = arr1[1].ToString();
            spicpath6 = arr1[0].ToString() + "$" + arr1[1].ToString();
            }

        }
        File1.Dispose();
        File2.Dispose();
        File3.Dispose();
        File4.Dispose();
        File5.Dispose();
        File6.Dispose();


        // Joining with '|' always yields six positions, so the caller can split the result without
        // knowing which slots were used.
        return spicpath1 + "|" + spicpath2 + "|" + spicpath3 + "|" + spicpath4 + "|" + spicpath5 + "|" + spicpath6;
    }

    /// <summary>
    /// Works like the slideshow method for File7 to File12, but passes "/huxing" so files and
    /// recorded paths go into the huxing subfolder. It does not touch the cover labels, and a
    /// rejected file gives an empty entry.
    /// </summary>
    private string ReturnLouPanHuXingUploadPicPath()
    {
        //pictures path strings saved into database
        string bpick1 = "";
        string bpick2 = "";
        string bpick3 = "";
        string bpick4 = "";
        string bpick5 = "";
        string bpick6 = "";

        //create directory by year & month
        string year = DateTime.Now.Year.ToString();
        string month = DateTime.Now.Month.ToString();

        //define unique pic name by year & month & day & hour & minute & second
        string uniquePath = System.DateTime.Now.ToString("yyyyMMddhhmmss");
      

        string dbPrePath = System.DateTime.Now.ToString("yyyyMMddhhmmss");
        // hxdirpath picks the output folder. hxdbpath picks the temporary folder and the recorded
        // path prefix.
        string hxdirpath = "/huxing";
        string hxdbpath = "/huxing";

        if (File7.PostedFile.FileName != "")
        {

            string[] arr7 = UploadImage(File7, uniquePath + "_" + (7).ToString(), dbPrePath + "_" + (7).ToString(), year, month, hxdbpath, hxdirpath);
            bpick1 = arr7 == null ? "" : arr7[0].ToString() + "$" + arr7[1].ToString();

        }
        if (File8.PostedFile.FileName != "")
        {

            string[] arr8 = UploadImage(File8, uniquePath + "_" + (8).ToString(), dbPrePath + "_" + (8).ToString(), year, month, hxdbpath, hxdirpath);
            bpick2 = arr8 == null ? "" : arr8[0].ToString() + "$" + arr8[1].ToString();

        }
        if (File9.PostedFile.FileName != "")
        {

            string[] arr9 = UploadImage(File9, uniquePath + "_" + (9).ToString(), dbPrePath + "_" + (9).ToString(), year, month, hxdbpath, hxdirpath);
            bpick3 = arr9 == null ? "" : arr9[0].ToString() + "$" + arr9[1].ToString();

        }
        if (File10.PostedFile.FileName != "")
        {

            string[] arr10 = UploadImage(File10, uniquePath + "_" + (10).ToString(), dbPrePath + "_" + (10).ToString(), year, month, hxdbpath, hxdirpath);
            bpick4 = arr10 == null ? "" : arr10[0].ToString() + "$" + arr10[1].ToString();

        }
        if (File11.PostedFile.FileName != "")
        {

            string[] arr11 = UploadImage(File11, uniquePath + "_" + (11).ToString(), dbPrePath + "_" + (11).ToString(), year, month, hxdbpath, hxdirpath);
            bpick5 = arr11 == null ? "" : arr11[0].ToString() + "$" + arr11[1].ToString();

        }
        if (File12.PostedFile.FileName != "")
        {

            string[] arr12 = UploadImage(File12, uniquePath + "_" + (12).ToString(), dbPrePath + "_" + (12).ToString(), year, month, hxdbpath, hxdirpath);
            bpick6 = arr12 == null ? "" : arr12[0].ToString() + "$" + arr12[1].ToString();

        }
        File7.Dispose();
        File8.Dispose();
        File9.Dispose();
        File10.Dispose();
        File11.Dispose();
        File12.Dispose();


        return bpick1 + "|" + bpick2 + "|" + bpick3 + "|" + bpick4 + "|" + bpick5 + "|" + bpick6;
    }

    /// <summary>
    /// Returns a two-element array holding the thumbnail path and the large relative path. It
    /// returns null after an alert script when the extension is not allowed. It returns an array
    /// with both elements null when ContentLength is 0 or the converted temporary file is missing.
    /// </summary>
    private string[] UploadImage(HtmlInputFile File1, string prePath, string dbPrePath, string year, string month, string hxdbpath, string hxdirpath)
    {
        string[] arrpaths = new string[2];

        if (File1.PostedFile.ContentLength > 0)
        {


            string f = File1.Value;
            // The extension is the text after the last '.' in the part after the last backslash.
            // For "C:\pics\a.JPG" that is "JPG", which becomes "jpg". A name with no dot yields
            // the whole name.
            int n = f.LastIndexOf("\\");
            string n1 = f.Substring(n + 1);
            int n2 = n1.LastIndexOf(".");
            string n3 = n1.Substring(n2 + 1);

            //调用图片水印代码
            string strFilePath = Server.MapPath("~/") + "images/water/water.png";

            // Only jpg, gif, png and bmp are accepted, checked by extension without regard to
            // case.
            if (n3.ToLower() == "jpg" || n3.ToLower() == "gif" || n3.ToLower() == "png" || n3.ToLower() == "bmp")
            {

                int fileSize = File1.PostedFile.ContentLength;

                string orginPre = prePath + "_." + n3.ToLower();
                string thumbPre = prePath + ".jpg";

                string pathdb = "uploads/loupan" + hxdirpath;

                if (!System.IO.Directory.Exists(Server.MapPath("~/") + pathdb))
                {
                    System.IO.Directory.CreateDirectory(Server.MapPath("~/") + pathdb);
                }
                //create directory by year & month
                string spath = Server.MapPath("~/") + pathdb + "/" + year + "/" + month + "/";
                // CreateDirectory also creates any missing parent folders and does nothing if the
                // folder exists, so later uploads in the same month reuse the year/month folder.
                System.IO.Directory.CreateDirectory(spath);

                string f1 = File1.PostedFile.FileName;
                string fileName = f1.Substring(f1.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

                //上传文件临时目录
                string tmpSPath = Server.MapPath("~/uploads/loupan" + hxdbpath + "/temp/");

                //define full file path
                string fullPath = tmpSPath + System.DateTime.Now.ToString("yyyyMMddhhmmss_") + fileName;

                // The uploaded stream is written as JPEG to the temporary path. The File.Exists
                // check below decides whether any output is produced.
                Common.ConvertImage(File1.PostedFile.InputStream, ImageFormat.Jpeg, fullPath + ".jpg");
                if (System.IO.File.Exists(fullPath + ".jpg"))
                {

                    string bPre = prePath + "_s.jpg";

                    string[] picsize = this.getPicSize();

                    //生成水印图片
                    Common.AddWaterOfPic(fullPath + ".jpg", spath + thumbPre, strFilePath);
                    Common.MakeThumbnail(fullPath + ".jpg", spath + bPre, int.Parse(picsize[0]), int.Parse(picsize[1]), "Cut");
                    File1.PostedFile.InputStream.Dispose();
                    File1.PostedFile.InputStream.Close();
                    // The temporary JPEG is deleted only after both outputs have been written from
                    // it.
                    System.IO.File.Delete(fullPath + ".jpg");

                    string dbPath = "uploads/loupan" + hxdbpath;

                    string spicpath = dbPath + "/" + year + "/" + month + "/" + bPre;
                    // Recorded paths are relative, use forward slashes and have no leading slash.
                    // The large path uses dbPrePath, while the file was saved under prePath.
                    string bpicpath = dbPath + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";

                    arrpaths[0] = spicpath;
                    arrpaths[1] = bpicpath;
                    return arrpaths;
                }
            }
            else
            {
                Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                return null;
            }


        }

        return arrpaths;

    }
}
