/*
 * Lets a logged-in agent edit their shop profile: company, address, region, intro and photo. On
 * first load, and only when the UserLogin cookie belongs to an agent, LoadData fills the region
 * dropdown and the form, keeping ShopID and the current photo paths in labels for the postback.
 * btnOK_Click builds a ShopObject from the form. If a new picture was posted, ReturnUploadPicPath
 * and UploadImage convert it to JPEG, write a cropped thumbnail and a full copy under
 * AgentPics/year/month, and return both relative paths joined by "|". Without a new picture, the
 * label paths are kept.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;

public partial class MyAffiche : System.Web.UI.Page
{
    public string Tip;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {

                // A logged-in user who is not an agent gets neither a redirect nor the form data.
                if (Common.GetCookie("UserLogin") != "")
                {
                    if (Common.ValidaIsAgent(Common.GetCookie("UserLogin").ToString()))
                    {
                        //加载经纪人基本信息
                        LoadData();
                    }
                }
                else
                {
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
        }
        catch
        {

        }
    }
    //获取区域
    private void LoadDDL()
    {
        try
        {
            SqlDataReader dr = RegionProvider.Region_GetAll();

            // DataBind reads the reader to its end, so the loop condition is false after the first
            // pass.
            do
            {
                dlregin.DataSource = dr;
                dlregin.DataTextField = "RegionName";
                dlregin.DataValueField = "RegionID";
                dlregin.DataBind();
            }
            while (dr.Read());

            dr.Close();
            dr.Dispose();

        }
        catch
        {
        }
    }
    //加载基本信息
    private void LoadData()
    {
        try
        {
            //绑定区域
            LoadDDL();
            SqlDataReader dr = ShopProvider.GetShopByUserID(Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            dr.Read();
            tbcompany.Text = dr["Company"].ToString();
            tbadd.Text = dr["Address"].ToString();
            // Stored intro HTML is turned back into plain text for editing, and btnOK_Click
            // applies the reverse mapping; for example, "a b" is stored as "a&nbsp;b" and shown
            // again as "a b".
            tbintro.Text = dr["Intro"].ToString().Replace("&nbsp;", " ").Replace("<br>", "\n");
            // Label1 carries ShopID into the postback, where btnOK_Click parses it as a long.
            Label1.Text = dr["ShopID"].ToString();
            lblspic.Text = dr["SPic"].ToString();
            lblbpic.Text = dr["BPic"].ToString();
            // The dropdown must already be bound by LoadDDL; a value not in its items throws, and
            // LoadData ends in its catch.
            dlregin.SelectedValue = dr["RegionID"].ToString();
            if (dr["SPic"].ToString() == "")
            {
                Image1.ImageUrl = "images/agentphoto.gif";
            }
            else
            {
                Image1.ImageUrl = dr["SPic"].ToString();
            }
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

    //Update Info
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            ShopObject obj = new ShopObject();
            obj.RegionID = int.Parse(dlregin.SelectedValue);
            obj.UserID = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
            obj.Company = tbcompany.Text.Trim();
            obj.Address = tbadd.Text.Trim();
            // Depends on LoadData having put a numeric ShopID into Label1; there is no catch in
            // this handler.
            obj.ShopID = long.Parse(Label1.Text.Trim());
            obj.Intro = tbintro.Text.Trim().Replace(" ", "&nbsp;").Replace("\n", "<br>");
            //上传制定目录下的图片
            string picvalue = this.ReturnUploadPicPath();
            // An empty result means no file, a rejected type or a failed upload, so the paths kept
            // in the labels are reused.
            if (picvalue == "")
            {
                obj.SPic = lblspic.Text.Trim();
                obj.BPic = lblbpic.Text.Trim();
            }
            else
            {
                // The first part is the thumbnail path and the second the full-size path, as
                // returned by UploadImage.
                obj.SPic = picvalue.Split('|')[0].ToString();
                obj.BPic = picvalue.Split('|')[1].ToString();
            }
            //更新经纪人信息 
            if (ShopProvider.UpdateSomeInfo(obj))
            {
                Tip = Common.UpdateMsg(true);
                Image1.ImageUrl = obj.SPic;
                Image1.CssClass = "userpic";
                Common.RedirectPage("MyAffiche.aspx", 1);
            }
            else
            {
                Tip = Common.UpdateMsg(false);
            }
        }
    }

    private string ReturnUploadPicPath()
    {
        try
        {
            //取得年月
            string yr = DateTime.Now.Year.ToString();
            string mth = DateTime.Now.Month.ToString();
            //取得文件名
            string currentPrjName = DateTime.Now.ToString("yyyyMMddhhmmss");
            //取得数据库文件名
            string dbCurrentPrjName = DateTime.Now.ToString("yyyyMMddhhmmss");
            string pic1Return = "";
            //上传文件
            if (File1.PostedFile.FileName != "")
            {
                // The "_1" suffix is added to both names; UploadImage returns an empty string when
                // nothing usable was written.
                pic1Return = UploadImage(File1, currentPrjName + "_1", dbCurrentPrjName + "_1", yr, mth);
            }
            File1.Dispose();
            return pic1Return;
        }
        catch
        {
            return "";
        }
    }
    private string[] getPicSize()
    {
        //SmallPic
        string[] size = new string[] { "100", "133" };
        // Passed as the first and second size arguments to MakeThumbnail in "Cut" mode; the caller
        // parses them to int.
        return size;
    }
    //上传图片并且生成目标路径
    private string UploadImage(HtmlInputFile File1, string prePath, string dbPrePath, string year, string month)
    {
        string ReturnPath = "";
        try
        {
            if (File1.PostedFile.ContentLength > 0)
            {
                //存储文件名称
                int LastIndex = File1.Value.LastIndexOf("\\");
                string upFileName = File1.Value.Substring(LastIndex + 1);
                //分割文件类型
                int excIndex = upFileName.LastIndexOf(".");
                string excName = upFileName.Substring(excIndex + 1);
                if (excName.ToLower() == "jpg" || excName.ToLower() == "gif" || excName.ToLower() == "png" || excName.ToLower() == "bmp")
                {
                    int sizeTotal = File1.PostedFile.ContentLength;
                    string picName = prePath + "_." + excName.ToLower();
                    //创建临时文件夹名称
                    string tempDir = "AgentPics";
                    //如果不存在AgentPics则创建之
                    if (!Directory.Exists(Server.MapPath(".") + "\\" + tempDir))
                    {
                        Directory.CreateDirectory(Server.MapPath(".") + "\\" + tempDir);
                    }
                    //创建年、月文件夹 ---AgentPics\Year\Month\
                    string dirs = Server.MapPath(".") + "\\" + tempDir + "\\" + year + "\\" + month + "\\";
                    // CreateDirectory creates year\month and any missing parent folder, and does
                    // nothing when the folder already exists.
                    Directory.CreateDirectory(dirs);
                    //取得选中的文件名
                    string myFileName = File1.PostedFile.FileName;
                    //创建最终文件名称
                    string locFileName = myFileName.Substring(myFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    //创建原始上传文件路径 ---AgentPics\temp\ + yyyyMMddhhmmss_originalfile.jpg
                    string upFilTotal = Server.MapPath("~/AgentPics/temp/") + DateTime.Now.ToString("yyyyMMddhhmmss_") + locFileName;
                    //从客户端读取上传的文件
                    Common.ConvertImage(File1.PostedFile.InputStream, ImageFormat.Jpeg, upFilTotal + ".jpg");
                    //判断图片上传是否成功
                    if (File.Exists(upFilTotal + ".jpg"))
                    {
                        //生成压缩文件名称
                        string yaSuoPic = prePath + "_s.jpg";
                        string[] pisSize = getPicSize();
                        //生成压缩图片 
                        Common.MakeThumbnail(upFilTotal + ".jpg", dirs + yaSuoPic, int.Parse(pisSize[0]), int.Parse(pisSize[1]), "Cut");
                        //清空文件流
                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close();
                        // The full-size copy is written under its database name, overwriting any
                        // existing file, before the temp file is deleted.
                        File.Copy(upFilTotal + ".jpg", dirs + dbPrePath + ".jpg", true);
                        //删除原始文件
                        File.Delete(upFilTotal + ".jpg");
                        //要修改的压缩路径
                        string yaSuoPath = tempDir + "/" + year + "/" + month + "/" + yaSuoPic;
                        //数据库存储相对路径
                        string dbPicPath = tempDir + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";
                        // Returns slash-separated relative paths, thumbnail first, such as
                        // AgentPics/Y/M/stamp_1_s.jpg|AgentPics/Y/M/stamp_1.jpg.
                        return yaSuoPath + "|" + dbPicPath;
                    }
                }
                else
                {
                    // A wrong type writes an alert script into the response and returns an empty
                    // result, so the previous pictures are kept.
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return "";
                }
            }
            return ReturnPath;
        }
        catch
        {
            return "";
        }
    }
}
