/*
 * Admin page for adding a news article. An empty AdminLogin cookie sends the whole browser window
 * to the login page. On the first load, the page fills the class list and the sub-class list for
 * the first class, and seeds the editor with a source line built from the site name. On submit,
 * btnOK_Click uploads up to six pictures through ReturnUploadPicPath and UploadImage, then appends
 * their link and thumbnail HTML to the content. It then passes the form values and fixed defaults
 * through DoNewAsk and NewAsk to NewsProvider.Add. Each picture is saved as a watermarked JPEG
 * plus a cropped thumbnail under uploads/news/year/month.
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
using MagicAjax;
using System.IO;

public partial class admin_AddNews : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty cookie value means no admin login. Response.End stops the response, and the
        // return keeps the rest of Page_Load from running.
        if (Common.GetCookie("AdminLogin") == "")
        {
            // The script sets parent.location, so the containing window goes to login.aspx rather
            // than only this frame.
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
            return;
        }
        // Binding happens only on the first request, so postbacks keep the chosen class, sub-class
        // and editor text.
        if (!IsPostBack)
        {
            LoadDDL();
            FreeTextBox1.Text = "   （来源：" + Common.GetSiteName() + "）";
        }
    }
    /// <summary>
    /// Binds every class to ddlclass and then loads the sub-classes of whichever class is selected
    /// after binding, which is the first item. Any exception is swallowed. For example, an empty
    /// class table leaves SelectedValue empty, int.Parse throws, and the sub-class list stays
    /// unbound.
    /// </summary>
    private void LoadDDL()
    {
        try
        {
            DataTable dt = ClassProvider.GetAll();
            ddlclass.DataSource = dt.DefaultView;
            ddlclass.DataTextField = "ClassName";
            ddlclass.DataValueField = "ClassID";
            ddlclass.DataBind();
            LoadSubClass(int.Parse(ddlclass.SelectedValue));
            dt.Dispose();
        }
        catch
        { }
    }

    /// <summary>
    /// Returns the sub-classes of class cid as a DataTable, taken from
    /// SubClassProvider.GetByClassIDForAjax.
    /// </summary>
    public DataTable ReturnSub(int cid)
    {
        return SubClassProvider.GetByClassIDForAjax(cid);
    }
    /// <summary>
    /// Binds ddlsubclass to a SqlDataReader of the sub-classes for class cid, showing SubClassName
    /// with SubClassID as the value. It is also called when the class changes and after a
    /// successful add. Exceptions are swallowed and leave the list as it was.
    /// </summary>
    private void LoadSubClass(int cid)
    {
        try
        {
            SqlDataReader dr = SubClassProvider.GetByClassIDDR(cid);
            do
            {
                ddlsubclass.DataSource = dr;
                ddlsubclass.DataTextField = "SubClassName";
                ddlsubclass.DataValueField = "SubClassID";
                ddlsubclass.DataBind();
            }
            while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch
        { }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // IsValid reflects the page's validators, so nothing is saved while a required field is
        // empty.
        if (Page.IsValid)
        {
            // Double quotes are removed from the title, e.g. 'A "B"' becomes 'A B'.
            string title = tbtitle.Text.Replace("\"", "");
            string content = FreeTextBox1.Text;
            // ReturnUploadPicPath also overwrites tbspic and tbbpic with the last uploaded
            // picture's paths. It must therefore run before those boxes are read below.
            content += ReturnUploadPicPath();
            Session["PostTitle"] = title;
            Session["PostContent"] = content;

            // An empty sub-class list makes SelectedValue empty, so int.Parse throws here, and
            // this handler has no catch.
            int cid = int.Parse(ddlclass.SelectedValue);
            int sid = int.Parse(ddlsubclass.SelectedValue);
            // From here down, values not taken from the form are fixed: 1 click, audited, user 0,
            // not finished, zero comments and scores, not automatic.
            long clicked = 1;
            DateTime adate = DateTime.Now;
            bool isaudited = true;
            bool isrecom = cbrecom.Checked ? true : false;
            long userid = 0;
            string userip = Request.UserHostAddress;
            string usermail = tbdes.Text;
            bool isfini = false;
            int commcounts = 0;
            int scores = 0;
            bool isauto = false;
            // These hold either what the admin typed or, if any file was uploaded, the paths set
            // by ReturnUploadPicPath.
            string spic = tbspic.Text;
            string bpic = tbbpic.Text;
            string tc = DropDownList1.SelectedValue;
            bool ishead = cbhead.Checked ? true : false;

            DoNewAsk(title, content, cid, sid, clicked, adate, isaudited, isrecom, userid, userip, usermail, isfini, commcounts, scores, isauto, spic, bpic, tc, ishead);
        }
    }
    /// <summary>
    /// On success, shows the success message, clears the title and picture boxes, reloads the
    /// sub-classes of the current class and re-seeds the editor. On failure, it shows the error
    /// message and leaves the form as entered.
    /// </summary>
    private void DoNewAsk(string title, string content, int cid, int sid, long clicked, DateTime adate, bool isaudited, bool isrecom, long userid, string userip, string usermail, bool isfini, int commcounts, int scores, bool isauto, string spic, string bpic, string tc, bool ishead)
    {
        if (NewAsk(title, content, cid, sid, clicked, adate, isaudited, isrecom, userid, userip, usermail, isfini, commcounts, scores, isauto, spic, bpic, tc, ishead))
        {
            lblMsg.Text = "添加成功";
            // Clearing and then re-seeding leaves the editor with only the source line.
            FreeTextBox1.Text = "";
            tbtitle.Text = "";
            tbspic.Text = tbbpic.Text = "";
            LoadSubClass(int.Parse(ddlclass.SelectedValue));
            FreeTextBox1.Text = "   （来源：" + Common.GetSiteName() + "）";
        }
        else
        {
            lblMsg.Text = "系统错误，添加失败";
        }
    }
    /// <summary>
    /// Passes every argument straight to NewsProvider.Add and returns its result.
    /// </summary>
    private bool NewAsk(string title, string content, int cid, int sid, long clicked, DateTime adate, bool isaudited, bool isrecom, long userid, string userip, string usermail, bool isfini, int commcounts, int scores, bool isauto, string spic, string bpic, string tc, bool ishead)
    {
        return NewsProvider.Add(title, content, cid, sid, clicked, adate, isaudited, isrecom, userid, userip, usermail, isfini, commcounts, scores, isauto, spic, bpic, tc, ishead);
    }

    /// <summary>
    /// The two thumbnail dimensions, kept as strings and parsed by UploadImage before being passed
    /// to Common.MakeThumbnail in this order.
    /// </summary>
    private string[] getPicSize()
    {
            string[] files = new string[2];
            files[0] = "300";
            files[1] = "250";
        return files;
    }

    /// <summary>
    /// Checks File1 to File6 in order. Each chosen file is uploaded under a shared timestamp with
    /// suffix _1 to _6 and becomes an anchor to the big image wrapping an img of the thumbnail. The
    /// fragments are joined in input order, and the last uploaded file decides tbspic and tbbpic.
    /// Any exception, including indexing a null returned by UploadImage, makes the whole result an
    /// empty string, so no picture markup is appended.
    /// </summary>
    private string ReturnUploadPicPath()
    {
        try
        {
            string center1 = "";
            string center2 = "";
            string center3 = "";
            string center4 = "";
            string center5 = "";
            string center6 = "";
            string year = DateTime.Now.Year.ToString();
            string month = DateTime.Now.Month.ToString();
            // Both prefixes use the same yyyyMMddHHmmss format, so big and thumbnail names share a
            // stem such as a 14-digit stamp followed by _1.
            string prePath = DateTime.Now.ToString("yyyyMMddHHmmss");
            string dbPrePath = DateTime.Now.ToString("yyyyMMddHHmmss");
            // An empty FileName means no file was chosen in that input.
            if (File1.PostedFile.FileName != "")
            {
                string[] files = UploadImage(File1, prePath + "_1", dbPrePath + "_1", year, month);
                // UploadImage puts the thumbnail path in index 1 and the big image path in index
                // 0.
                tbspic.Text = files[1].ToString();
                tbbpic.Text = files[0].ToString();
                center1 = "<a href=" + files[0].ToString() + " target=_blank><img src=" + files[1].ToString() + " border=0 ></a> ";
            }
            if (File2.PostedFile.FileName != "")
            {
                string[] files = UploadImage(File2, prePath + "_2", dbPrePath + "_2", year, month);
                tbspic.Text = files[1].ToString();
                tbbpic.Text = files[0].ToString();
                center2 = "<a href=" + files[0].ToString() + " target=_blank><img src=" + files[1].ToString() + "   border=0 ></a> ";
            }
            if (File3.PostedFile.FileName != "")
            {
                string[] files = UploadImage(File3, prePath + "_3", dbPrePath + "_3", year, month);
                tbspic.Text = files[1].ToString();
                tbbpic.Text = files[0].ToString();
                center3 = "<a href=" + files[0].ToString() + " target=_blank><img src=" + files[1].ToString() + "  border=0 ></a> ";
            }
            if (File4.PostedFile.FileName != "")
            {
                string[] files = UploadImage(File4, prePath + "_4", dbPrePath + "_4", year, month);
                tbspic.Text =files[1].ToString() ;
                tbbpic.Text = files[0].ToString();
                center4 = "<a href=" + files[0].ToString() + " target=_blank><img src=" + files[1].ToString() + "  border=0 ></a>";
            }
            if (File5.PostedFile.FileName != "")
            {
                string[] files = UploadImage(File5, prePath + "_5", dbPrePath + "_5", year, month);
                tbspic.Text =files[1].ToString() ;
                tbbpic.Text =files[0].ToString();
                center5 = "<a href=" + files[0].ToString() + " target=_blank><img src=" + files[1].ToString() + "  border=0 ></a> ";
            }
            if (File6.PostedFile.FileName != "")
            {
                string[] files = UploadImage(File6, prePath + "_6", dbPrePath + "_6", year, month);
                tbspic.Text =files[1].ToString() ;
                tbbpic.Text = files[0].ToString();
                // Only the sixth fragment ends with a line break.
                center6 = "<a href=" + files[0].ToString() + " target=_blank><img src=" + files[1].ToString() + "  border=0></a><br>";
            }
            File1.Dispose();
            File2.Dispose();
            File3.Dispose();
            File4.Dispose();
            File5.Dispose();
            File6.Dispose();
            return center1 + center2 + center3 + center4 + center5 + center6;
        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// Takes the extension from the part of Value after the last backslash and last dot, and
    /// accepts jpg, gif, png or bmp in any case. It converts the stream to a temporary JPEG, writes
    /// a watermarked copy as prePath.jpg and a cropped thumbnail as prePath_s.jpg into
    /// uploads/news/year/month. It returns [big path, thumbnail path] relative to the site root. A
    /// rejected extension or an exception returns null. An empty upload, or a temporary file that
    /// was not created, returns the array with both entries null.
    /// </summary>
    private string[] UploadImage(HtmlInputFile File1, string prePath, string dbPrePath, string year, string month)
    {
        string[] files = new string[2];
        try
        {

            if (File1.PostedFile.ContentLength > 0)
            {
                //PostedFile.FileName返回的是客户端完整路径和文件名（也可以用PostedFile.FileContent.Length读文件长度）
                string file = File1.Value;
                //寻找文件名开始位置
                int Start = file.LastIndexOf("\\");
                //返回真正文件名，不带路径
                string filename = File1.Value.Substring(Start + 1);
                //获取要上传的文件扩展名
                int pos = filename.LastIndexOf(".");
                // With no dot, pos is -1 and the whole file name becomes the extension, so such
                // names are rejected unless the name itself is one of the allowed words.
                string fileend = filename.Substring(pos + 1);
                string watertemppic = Server.MapPath("~/") + "images/water/water.png";
                // Example: photo.JPG gives fileend JPG, and ToLower makes it jpg, so it is
                // accepted.
                if (fileend.ToLower() == "jpg" || fileend.ToLower() == "gif" || fileend.ToLower() == "png" || fileend.ToLower() == "bmp")
                {
                    int len = File1.PostedFile.ContentLength;
                    string dbpic = prePath + "_." + fileend.ToLower();
                    string pic2 = prePath + ".jpg";
                    string savedir = "uploads/news";
                    if (!Directory.Exists(Server.MapPath("~/") + savedir))
                    {
                        Directory.CreateDirectory(Server.MapPath("~/") + savedir);
                    }
                    string savedir1 = Server.MapPath("~/") + savedir + "/" + year + "/" + month + "/";
                    // CreateDirectory also creates missing parent folders and does nothing when
                    // the folder exists, so the year/month path is ensured on every upload.
                    Directory.CreateDirectory(savedir1);
                    string pic = File1.PostedFile.FileName;
                    // Splitting on both slash kinds keeps only the client's file name, whichever
                    // path style the browser sent.
                    string[] pics = pic.Split('\\', '/');
                    int picslength = pics.Length;
                    pic = pics[picslength - 1];
                    // The temporary name is a timestamp, then the original file name, and
                    // ConvertImage adds .jpg to it.
                    string pic2temp = Server.MapPath("~/uploads/news/temp/") + DateTime.Now.ToString("yyyyMMddhhmmss_") + pic;
                    Common.ConvertImage(File1.PostedFile.InputStream, ImageFormat.Jpeg, pic2temp + ".jpg");
                    // Watermarking and thumbnailing run only when the conversion actually produced
                    // the temporary JPEG.
                    if (File.Exists(pic2temp + ".jpg") == true)
                    {

                        string newdbpic = prePath + "_s.jpg";
                        string[] pszs = getPicSize();
                        // The watermarked full-size copy gets the name pic2, which the caller's
                        // matching dbPrePath turns back into the picbig path.
                        Common.AddWaterOfPic(pic2temp + ".jpg", savedir1 + pic2, watertemppic);
                        // Example: the thumbnail is made in Cut mode with dimensions 300 and 250
                        // from getPicSize.
                        Common.MakeThumbnail(pic2temp + ".jpg", savedir1 + newdbpic, int.Parse(pszs[0]), int.Parse(pszs[1]), "Cut");
                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close();
                        string dbphthpre = "uploads/news";
                        string picdbpath = dbphthpre + "/" + year + "/" + month + "/" + newdbpic;
                        // This matches the file written at pic2 only because the caller passes the
                        // same stamp as prePath and dbPrePath.
                        string picbig = dbphthpre + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";
                        files[1] = picdbpath;
                        files[0] = picbig;
                        return files;


                    }
                }
                else
                {
                    // Writes an alert script into the response. The caller then indexes the null
                    // result, which makes ReturnUploadPicPath return an empty string.
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return null;
                }

            }
            return files;





        }
        catch
        {
            return null;
        }
    }


    /// <summary>
    /// Rebinds the sub-class list to the newly chosen class.
    /// </summary>
    protected void ddlclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSubClass(int.Parse(ddlclass.SelectedValue));
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
