using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.IO;



/// <summary>
/// Registration page for agents. It creates a user with IsAgent true, signs them in through the
/// cookie, then creates their shop.
/// </summary>
public class  Reg_Age : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected System.Web.UI.WebControls.TextBox tbacc;
    protected System.Web.UI.WebControls.TextBox tbpwd1;
    protected System.Web.UI.WebControls.TextBox tbpwd2;
    protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
    protected System.Web.UI.WebControls.TextBox tbrealname;
    protected System.Web.UI.WebControls.TextBox tbtel;
    protected System.Web.UI.WebControls.TextBox tbmobile;
    protected System.Web.UI.WebControls.TextBox tbcompany;
    protected System.Web.UI.WebControls.TextBox tbaddress;
    protected System.Web.UI.WebControls.DropDownList ddlregion;
    protected System.Web.UI.WebControls.TextBox tbmail;
    protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    protected System.Web.UI.WebControls.TextBox tbqq;
    protected System.Web.UI.WebControls.TextBox tbmsn;
    protected System.Web.UI.HtmlControls.HtmlInputFile File1;
    protected System.Web.UI.WebControls.Button btnok;
    protected Footer Footer1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    public string QQ;
    public string SiteName;
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get{ return this.Context.ApplicationInstance;}
    }
    protected void Page_Load(object sender, EventArgs e)
    {

        // Registering the type lets client script call ValidateUserName through AjaxPro. The
        // onblur handler checks the account name when the user leaves the box.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Reg_Age));
        tbacc.Attributes.Add("onblur","return CheckAgentUser(this.value);");
        // A visitor who already has a UserLogin cookie is redirected away, on postbacks as well.
        if (Common.GetCookie("UserLogin") != "")
        {
            Response.Redirect("Tips.aspx?flag=lfromreg");
        }
        if (!IsPostBack)
        {
            try
            {
                SiteName = Common.GetSiteName();
                DataTable cemdt = SSProvider.GetQQEmailPhoneManagerDT();
                QQ = cemdt.Rows[0]["SiteQQ"].ToString();
                cemdt.Dispose();
            }
            catch
            {
                // If the site settings cannot be loaded, LoadRegion is skipped and the region list
                // stays empty.
                return;
            }
            LoadRegion();
        }
    }

    private void LoadRegion()
    {
        try
        {
            DataTable dt = RegionProvider.Region_GetAllDT();
            ddlregion.DataSource = dt.DefaultView;
            ddlregion.DataTextField = "RegionName";
            ddlregion.DataValueField = "RegionID";
            ddlregion.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }

    protected void btnok_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            if (AddNewUser())
            {
                // The cookie is written as soon as the user exists. A failed shop therefore still
                // leaves the visitor signed in and sent to the regshopfail tip.
                Common.WriteCookie("UserLogin",tbacc.Text.Trim());
                if (AddNewShop())
                {
                    Response.Redirect("Tips.aspx?flag=regsucc");
                }
                else
                {
                    Response.Redirect("Tips.aspx?flag=regshopfail");
                }
            }
            else
            {
                Response.Redirect("Tips.aspx?flag=regfail");
            }
        }
    }
    /// <summary>
    /// Sends a registration notice. Any failure is swallowed, so mail never blocks registration.
    /// </summary>
    private void SendMail(string uacc, string uemail)
    {
        try
        {
            DataTable adt = SystemProvider.GetServiceEmailDT();
            int i = adt.Rows[0]["ServiceEmail"].ToString().IndexOf("@");
            string sitename = Common.GetSiteName();
            string siteurl = Common.GetSiteUrl();

            jmail.Message msg = new jmail.Message();
            msg.From = adt.Rows[0]["ServiceEmail"].ToString();
            msg.AddRecipient(uemail);
            msg.MailServerUserName = adt.Rows[0]["ServiceEmail"].ToString().Substring(0, i);
            msg.MailServerPassWord = adt.Rows[0]["EmailPwd"].ToString();
            msg.Subject = "注册成功 ---- " + Common.GetSiteName();
            msg.HTMLBody = uacc + ",您好!<br>您在" + Common.GetSiteName() + "的注册已完成,请牢记您的登录信息.";
            msg.HTMLBody += "<br><br>" + Common.GetSiteName() + ": <a href=" + Common.GetSiteUrl() + ">" +Common.GetSiteUrl() + "</a><br><br>" +System.DateTime.Now.ToShortDateString();
            msg.ContentType = "text/html";
            msg.Charset = "gb2312";
            msg.Send(adt.Rows[0]["EmailSMTP"].ToString(), false);
        }
        catch
        {
        }
    }
    private UserObject GetUserObj()
    {
        try
        {
            UserObject userobj = new UserObject();

            userobj.AddDate = System.DateTime.Now;
            userobj.AgentDegree = false;
            userobj.AgentScore = 0;
            userobj.Email = tbmail.Text.Trim();
            userobj.IsAgent = true;
            userobj.IsAudited = true;
            userobj.LastLoginDate = System.DateTime.Now.ToString();
            userobj.LastLoginIP = Request.UserHostAddress;
            userobj.LoginAcc = tbacc.Text.Trim();
            userobj.LoginCounts = 1;
            userobj.LoginPwd = tbpwd1.Text;
            userobj.Mobile = tbmobile.Text.Trim();
            userobj.Tel = tbtel.Text.Trim();
            userobj.RealName = tbrealname.Text.Trim();
            userobj.QQ = tbqq.Text.Trim();
            userobj.Msn = tbmsn.Text.Trim();
            // Mail is sent here, before UserProvider.Add is called, so sending does not depend on
            // the insert's result.
            if (tbmail.Text.Trim() != "")
                SendMail(tbacc.Text.Trim(), tbmail.Text.Trim());
            return userobj;
        }
        catch
        {
            return null;
        }
    }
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

    private ShopObject GetShopObj()
    {
        ShopObject so = new ShopObject();
        string savepath = ReturnUploadPicPath();
        so.Address = tbaddress.Text.Trim();
        // Uploaded paths are used only when a file was chosen and the upload returned "small|big".
        // Otherwise both fields get the default photo.
        if (File1.PostedFile.FileName.Length > 0 && savepath.IndexOf('|') >= 0)
        {
            so.SPic = savepath.Split('|')[0].ToString();
            so.BPic = savepath.Split('|')[1].ToString();
        }
        else
            so.BPic =so.SPic="images/agentphoto.gif";
        so.Clicked = 1;
        so.Company = tbcompany.Text.Trim();
        so.Intro = "欢迎光临！需要我帮您找房吗？如果您在本店上传的房源中未能找到您所要求的，请";
        so.Intro += "在下方填写在线委托服务单，我会尽快与您联系！感谢您的支持！";
        so.IsRecom = false;
        so.IsRecomEndDate = "";
        // Throws if the region list is empty; AddNewShop's catch turns that into false.
        so.RegionID = int.Parse(ddlregion.SelectedValue);
        // The user is looked up by the account just inserted, so this must run after AddNewUser
        // has succeeded.
        so.UserID = Common.GetUserID(tbacc.Text.Trim());

        return so;
    }

    private bool AddNewShop()
    {
        try
        {
            return ShopProvider.Add(GetShopObj());
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the ID of an existing user as text, or "" when none is found or the lookup fails.
    /// </summary>
    private string IsUserExists(string uname)
    {
        try
        {
            DataTable dt = UserProvider.GetIDByNameDT(uname);
            string result = dt.Rows[0][0].ToString();
            dt.Dispose();
            return result;
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Called from client script. It returns 1 when the name is taken, and 0 when it is free or the
    /// lookup failed.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public int ValidateUserName(string uname)
    {
        if (IsUserExists(uname) != "")
            return 1;
        else
            return 0;
    }

    private string ReturnUploadPicPath()
    {
        try
        {
            System.DateTime tmpDatetime = System.DateTime.Now;
            string m_Year = tmpDatetime.Year.ToString();   //以年份建
            string m_Month = tmpDatetime.Month.ToString();  //月份建
            string prePath = System.DateTime.Now.ToString("yyyyMMddhhmmss");
            // Built the same way as prePath. The small file is named from prePath, the big one
            // from dbPrePath.
            string dbPrePath = System.DateTime.Now.ToString("yyyyMMddhhmmss");
            string result = "";

            if (File1.PostedFile.FileName != "")
            {
                //上传图片
                result = UploadImage(File1, prePath + "_1",dbPrePath + "_1", m_Year, m_Month);
            }
            File1.Dispose();
            return result;
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Thumbnail values passed to MakeThumbnail, 100 then 133. They are kept as strings and parsed
    /// with int.Parse.
    /// </summary>
    private string[] getPicSize()
    {
        string[] s = new string[2];
        s[0] = "100";
        s[1] = "133";
        return s;
    }
    
    /// <summary>
    /// Returns "small|big" relative paths on success. It returns "" for a rejected extension, an
    /// error, or when conversion produced no file.
    /// </summary>
    private string UploadImage(HtmlInputFile File1, string prePath, string dbPrePath,string year, string month)
    {
        string result="";
        try
        {
            if (File1.PostedFile.ContentLength > 0)
            {
                int postion = File1.Value.LastIndexOf("\\");
                string FileName = File1.Value.Substring(postion + 1);//获取客户端文件名
                int postion1 = FileName.LastIndexOf(".");
                string Extension = FileName.Substring(postion1 + 1);
                //验证文件格式
                if (Extension.ToLower() == "jpg" || Extension.ToLower() == "gif" || Extension.ToLower() == "png" || Extension.ToLower() == "bmp")
                {
                    int FileLength = File1.PostedFile.ContentLength;
                    string prepic = prePath + "_." + Extension.ToLower();
                    string uploadFile = "AgentPics";
                    //创建文件夹，以上传附件的年月份为分类
                    if (!Directory.Exists(Server.MapPath(".") + "\\" + uploadFile))
                    {
                        Directory.CreateDirectory(Server.MapPath(".") + "\\" + uploadFile);
                    }
                    // Files go under AgentPics, then year, then month. The month is not
                    // zero-padded, so March becomes folder 3.
                    string addPath = Server.MapPath(".") + "\\" + uploadFile + "\\" + year + "\\" + month + "\\";
                    // CreateDirectory does nothing if the folder already exists, so no Exists
                    // check is needed here.
                    Directory.CreateDirectory(addPath);
                    string path = File1.PostedFile.FileName;
                    string realName = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    string tempPath = Server.MapPath("~/AgentPics/temp/") 
                        + System.DateTime.Now.ToString("yyyyMMddhhmmss_") + realName;
                    // Every accepted upload is converted to JPEG first, so both stored files end
                    // in .jpg whatever the original extension.
                    Common.ConvertImage(File1.PostedFile.InputStream, System.Drawing.Imaging.ImageFormat.Jpeg, tempPath + ".jpg");
                    // The thumbnail and the copy are made only when the converted temp file
                    // exists. Otherwise result stays "".
                    if (File.Exists(tempPath + ".jpg")==true)
                    {
                        string fileExt = prePath + "_s.jpg";
                        string[] arrPicSize = getPicSize();
                        Common.MakeThumbnail(tempPath + ".jpg", addPath + fileExt, int.Parse(arrPicSize[0]), int.Parse(arrPicSize[1]), "Cut");
                        File1.PostedFile.InputStream.Dispose();
                        File1.PostedFile.InputStream.Close();
                        // The copy overwrites a file of the same name, and the temp file is
                        // deleted afterwards.
                        File.Copy(tempPath + ".jpg", addPath + dbPrePath + ".jpg", true);
                        File.Delete(tempPath + ".jpg");

                        string SmallPic = uploadFile + "/" + year + "/" + month + "/" + fileExt;
                        string BigPic = uploadFile + "/" + year + "/" + month + "/" + dbPrePath + ".jpg";

                        // GetShopObj splits this on '|': the small path comes first, the big path
                        // second.
                        return SmallPic + "|" + BigPic;
                    }
                }
                else
                {
                    // Writes an alert script into the response and returns "", so the shop gets
                    // the default photo.
                    Response.Write("<script>alert('只能上传jpg,gif,png,bmp文件，请重新上传')</script>");
                    return "";
                }
            }
        return result;
        }
        catch
        {
            return "";
        }

    }
}
