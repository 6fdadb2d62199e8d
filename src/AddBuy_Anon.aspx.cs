/*
 * Lets a visitor who is not logged in post a buy listing by first creating a generated user
 * account and then attaching the listing to it. Page_Load sends the visitor away when anonymous
 * posting is switched off or a login cookie is present. On submit, btnOK_Click checks the total
 * listing count and calls AddNewUser, which builds the account in GetUserObj. It then looks up the
 * new account's ID through the tempName field that GetUserObj filled, and stores the listing with
 * DoAddBuy. The ID lookup depends on AddNewUser having run first, because only GetUserObj sets
 * tempName.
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
using System.Security.Cryptography;
//非注册用户发布信息，自动生成一个用户和密码

public partial class AddBuy_Anon : System.Web.UI.Page
{
    /// <summary>
    /// Message shown by the page markup; set when the listing limit is reached or the listing
    /// insert fails.
    /// </summary>
    public string Tip;
    /// <summary>
    /// Login name generated in GetUserObj and kept so btnOK_Click can look up the new user's ID
    /// after the insert.
    /// </summary>
    private string tempName;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The redirect checks run only on the first request, so the submit postback is not
        // redirected.
        if (!IsPostBack)
        {   
            //如果关闭非会员发布信息功能，那么跳转至免费注册页面
            if (Common.GetNiMinFaBu() == "no")
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
            //如果有登录就跳转
            if (Common.GetCookie("UserLogin") != "")
                Response.Redirect(FormatUrl.AddBuyUrl());
        }
    }
    //Add Buy Info
    private bool DoAddBuy(string title, string details, string regions, string huxing, string leixing, string floors,
                          string sellprice, string avaidate, long userid, DateTime addate, bool isaudited,
                          bool isrecom, long clicked, string userip, string recomendate, string fcz, string fangwei, string houseage, string housesize)
    {
        // Any exception from the provider becomes false, so the caller shows its failure tip
        // instead of an error page.
        try
        {
            return BuyProvider.Add(title, details, regions, huxing, leixing, floors, sellprice, avaidate, userid, addate,
                                   isaudited, isrecom, clicked, userip, recomendate, fcz, fangwei, houseage, housesize);

        }
        catch
        {
            return false;
        }
    }
    //生成安全随机数
    private static int GetSecureRandomNumber()
    {
        byte[] bytes = new byte[4];
        RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
        rng.GetBytes(bytes);
        // Masking with int.MaxValue clears the sign bit, so the result lies in 0..int.MaxValue;
        // for example, bytes read as -5 (0xFFFFFFFB) become 0x7FFFFFFB.
        return BitConverter.ToInt32(bytes, 0) & int.MaxValue;
    }
    //Get UserObj
    private UserObject GetUserObj()
    {
        try
        {
            UserObject obj = new UserObject();
            obj.AddDate = DateTime.Now;
            obj.AgentDegree = false;
            obj.AgentScore = 0;
            obj.Email = tbemail.Text.Trim();
            obj.IsAgent = false;
            obj.IsAudited = true;
            obj.LastLoginDate = DateTime.Now.ToString();
            obj.LastLoginIP = Request.UserHostAddress;
            // The name has the form non_ + phone + _ + number; for example, phone 5551234 and a
            // draw of 987 give non_5551234_987.
            obj.LoginAcc = "non_" + tbtel.Text + "_" + new Random().Next();
            tempName = obj.LoginAcc;
            obj.LoginCounts = 1;
            // The password has the same shape, but its suffix comes from GetSecureRandomNumber.
            obj.LoginPwd = "non_" + tbtel.Text + "_" + GetSecureRandomNumber();
            obj.Mobile = tbmobile.Text;
            obj.Tel = tbtel.Text.Trim();
            obj.RealName = tbuname.Text;
            obj.QQ = "";
            obj.Msn = "";
            return obj;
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
            // The result decides whether btnOK_Click goes on to post the listing; false ends the
            // click with Tip left unset.
            return UserProvider.Add(GetUserObj());
        }
        catch
        {
            return false;
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Any exception anywhere in this flow is swallowed, and no tip is shown.
        try
        {
            //加载发布信息总数
            DataTable dt = BuyProvider.GetCountsOfAll();
            //限制免费版最多发布10条信息
            if (int.Parse(dt.Rows[0][0].ToString()) >= 10)
            {
                dt.Dispose();
                Tip = "很抱歉,免费版只能发布10条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
                return;
            }
            if (AddNewUser())
            {
                string title = tbtitle.Text.Trim();
                title = Common.FilterDanger(title);
                string details = FreeTextBox1.Text.Trim();
                string regions = Common.FilterDanger(tbregions.Text.Trim());
                string huxing = rbhuxing.SelectedValue;
                string leixing = rbleixing.SelectedValue;
                // Floor and top floor are stored as one comma-joined string; for example, 5 and 18
                // give "5,18".
                string floors = tbfloor.Text.Trim() + "," + tbtopfloors.Text;
                string sellprice = tbprice.Text.Trim();
                string avaidate = rbavai.SelectedValue;
                // Uses the account name GetUserObj stored in tempName, so this line must follow
                // AddNewUser.
                long userid = Common.GetUserID(tempName);
                DateTime addate = DateTime.Now;
                string fcz = rbfcz.Text;
                string fangwei = tbfangwei.Text;
                string houseage = tbhouseage.Text;
                string housesize = tbsize.Text;
                bool isaudited;
                // The setting works in reverse: when it is "yes" the listing is stored unaudited
                // and waits for approval; any other value marks it audited at once.
                if (Common.GetIsAuditedInfo() == "yes")
                    isaudited = false;
                else
                    isaudited = true;

                bool isrecom = false;
                long clicked = 0;
                string userip = Request.UserHostAddress;
                string recomendate = "";
                //Insert New Buy
                if (DoAddBuy(title, details, regions, huxing, leixing, floors, sellprice, avaidate, userid, addate,
                             isaudited, isrecom, clicked, userip, recomendate, fcz, fangwei, houseage, housesize))
                {
                    Response.Redirect("Tips.aspx?flag=pqsu_non");
                }
                else
                {
                    Tip = "输入有误，发布失败";
                    return;
                }
            }
        }
        catch
        {
        }
    }

}
