/*
 * Fills public fields with an agent's profile and shop details for the numeric UserID query value,
 * for the control's markup to show. On every load, LoadInfo reads one user row and one shop row
 * through two providers and formats some values. A missing UserID leaves all fields null, and any
 * exception leaves them partly filled.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ShopRight : System.Web.UI.UserControl
{
    public string SPic;             //经纪人散租可出租房源头像
    public string RealName;         //真实姓名
    public string Degree;           //房精灵专业头衔
    public string Region;           //区域
    public string Score;            //分数
    public string Clicked;          //被浏览次数
    public string Counts;           //登录次数
    public string Company;          //公司 
    public string Address;          //门店地址
    public string Tel;          //电话
    public string Mail;             //邮箱地址
    public string QQ;               //QQ
    public string Intro;            //简介
    /// <summary>
    /// Runs on every request, including postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadInfo();
    }
    /// <summary>
    /// 读取 -》 右侧门店信息
    /// 1、真实姓名
    /// 2、b2b 经纪人 级别变换
    /// 3、区属
    /// 4、分数
    /// 5、被浏览次数
    /// 6、登录次数
    /// 7、门店
    /// 8、门店地址
    /// 9、头像
    /// </summary>
    private void LoadInfo()
    {
        try
        {
            if (Request.QueryString["UserID"] != null)
            {
                // A non-numeric UserID throws here, and the empty catch leaves every field null.
                long userid = long.Parse(Request.QueryString["UserID"].ToString());
                SqlDataReader rdr = UserProvider.GetSingleDR(userid);
                rdr.Read();
                this.RealName = rdr["RealName"].ToString();
                // The title is derived from the numeric score.
                this.Degree = Common.FilterAgentDegree(rdr["AgentScore"].ToString());
                this.Score = rdr["AgentScore"].ToString() + "分";
                this.Counts = rdr["LoginCounts"].ToString()+"次";
                // Landline and mobile are joined with one space, even when either is empty.
                this.Tel = rdr["Tel"].ToString() +" "+ rdr["Mobile"].ToString() ;
                this.Mail = rdr["Email"].ToString();
                // QQ stays null when the user has no QQ value; otherwise it also uses Msn and
                // RealName.
                if (rdr["QQ"].ToString() != "")
                {
                    this.QQ = Common.FilterQQ(rdr["QQ"].ToString(), rdr["Msn"].ToString(), rdr["RealName"].ToString());
                }
                SqlDataReader rdr2 = ShopProvider.GetShopByUserID(userid);
                rdr2.Read();
                this.Company = rdr2["Company"].ToString();
                this.Address = rdr2["Address"].ToString();
                this.Clicked = rdr2["Clicked"].ToString();
                this.SPic = Common.FilterPic(rdr2["SPic"].ToString());
                // Links the region name to the agent list for that region ID.
                this.Region = "<a href="+FormatUrl.AgentListByRegionUrl(rdr2["RegionID"].ToString())+">"+rdr2["RegionName"].ToString()+"</a>";
                this.Intro = rdr2["Intro"].ToString();
                rdr.Close();
                rdr2.Close();
                rdr.Dispose();
                rdr2.Dispose();
            }
        }
        catch { }
    }
}
