/*
 * Lets a visitor post a rent request without an account by creating a throwaway user and attaching
 * the post to it. Page_Load sends visitors to login when anonymous posting is set to "no", and
 * sends logged-in users to the normal posting page. On submit it checks a fifty-record cap, then
 * GetUserObj builds the account and records its login name in tempName. That name is looked up to
 * get the user ID passed to QiuZuProvider.Add.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class AddQiuZu_Anon : System.Web.UI.Page
{
    public string Tip;
    /// <summary>
    /// Set by GetUserObj and read later in the same request by btnOK_Click. AddNewUser must
    /// therefore run before the user ID lookup.
    /// </summary>
    private string tempName;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.GetNiMinFaBu() == "no")
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
            if (Common.GetCookie("UserLogin") != "")
                Response.Redirect(FormatUrl.AddQiuZuUrl());
        }
    }
    private bool DoAddRent(string title, string details, string region, string huxing, string leixing, string floor, string rentprice, string avaidate, long userid, DateTime adate,bool isaudited,bool isrecom,long clicked,string userip,string recomendate)
    {
        try
        {
            return QiuZuProvider.Add(title, details, region, huxing, leixing, floor, rentprice, avaidate, userid,adate,isaudited,isrecom,clicked,userip,recomendate);
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Fills four random bytes, converts them to an int and clears the sign bit, giving 0 to
    /// int.MaxValue. For example, bytes forming -5 become 2147483643.
    /// </summary>
    private static int SecureRandomNumber()
    {
        byte[] buffer = new byte[4];
        using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
        {
            rng.GetBytes(buffer);
        }
        return BitConverter.ToInt32(buffer, 0) & int.MaxValue;
    }
    private UserObject GetUserObj()
    {
        try
        {
            UserObject uo = new UserObject();
            uo.AddDate = DateTime.Now;
            uo.AgentDegree = false;
            uo.AgentScore = 0;
            uo.Email = tbemail.Text.Trim();
            uo.IsAgent = false;
            uo.IsAudited = true;
            uo.LastLoginDate = DateTime.Now.ToString();
            uo.LastLoginIP = Request.UserHostAddress;
            // The account name is "non_", the phone text, "_" and a random number; with phone
            // "123" it could read "non_123_812".
            uo.LoginAcc = "non_" + tbtel.Text + "_"+new Random().Next();
            tempName = uo.LoginAcc;
            uo.LoginCounts = 1;
            // The password uses the same prefix, followed by a number from SecureRandomNumber.
            uo.LoginPwd = "non_" + tbtel.Text + "_" + SecureRandomNumber();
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
    protected void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            DataTable dt = QiuZuProvider.GetCountsOfAll();
            // At 50 or more records, Tip is set and neither a user nor a post is created.
            if (int.Parse(dt.Rows[0][0].ToString()) >= 50)
            {
                dt.Dispose(); 
                Tip = "很抱歉,免费版只能发布50条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
                return;
            }

            // The post is written only if the account insert succeeds. Otherwise the handler ends
            // with no Tip.
            if (AddNewUser())
            {


                string title = tbtitle.Text.Trim();
                title = Common.FilterDanger(title);
                string details = FreeTextBox1.Text.Trim();
                string region = Common.FilterDanger(tbregions.Text.Trim());
                string huxing = rbhuxing.SelectedValue;
                string leixing = rbleixing.SelectedValue;
                string floor = tbfloor.Text.Trim() + "," + tbtopfloors.Text;
                // Price and the selected rent unit are joined with a comma, in the same way as the
                // floors.
                string rentprice = tbprice.Text.Trim() + "," + ddlrentunit.SelectedValue;
                string avaidate = rbavai.SelectedValue;
                string userip = Request.UserHostAddress;
                // Looks up the new account's ID through the name saved in tempName.
                long userid = Common.GetUserID(tempName);
                DateTime adate = DateTime.Now;
                bool isaudited = Common.GetIsAuditedInfo()=="yes"?false:true;
                bool isrecom = false;
                long clicked = 0;
                string recomendate = "";

                //发布信息       
                if (DoAddRent(title, details, region, huxing, leixing, floor, rentprice, avaidate, userid, adate, isaudited, isrecom, clicked, userip, recomendate))
                {
                    Response.Redirect("Tips.aspx?flag=pzsu_anon");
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
