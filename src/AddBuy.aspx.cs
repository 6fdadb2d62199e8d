/*
 * Lets a logged-in non-agent user publish a new buy request, or edit one of their own when an ID
 * query value is present. On first load, anonymous visitors go to login and agent accounts go to a
 * tip page. In edit mode the form and status labels are filled from the stored record, but only if
 * its UserID matches the cookie user. On submit it checks a ten-record cap, rebuilds the fields,
 * rechecks ownership for edits, and calls BuyProvider.Add or Update. It redirects to a tip page on
 * success and sets Tip on failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using FreeTextBoxControls;

public partial class AddBuy : System.Web.UI.Page
{
    /// <summary>
    /// Message shown by the page markup. It is set only when a submission is refused or fails.
    /// </summary>
    public string Tip;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //发布信息
            if (Common.GetCookie("UserLogin") != "")
            {
                ValidateUserType();
                LoadQuery();
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
    }
    /// <summary>
    /// Reads the user type for the cookie account. A first column of "True" marks an agent, whose
    /// reader is closed before they are redirected away from the form.
    /// </summary>
    private void ValidateUserType()
    {
        try
        {
            SqlDataReader dr = UserProvider.GetUserType(Common.GetCookie("UserLogin").ToString());
            dr.Read();
            if(dr[0].ToString()=="True")//如果是代理,直接转入代理中心
            {
                dr.Close();
                dr.Dispose(); 
                Response.Redirect("Tips.aspx?flag=nopqg");
            }
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Only acts in edit mode. A non-numeric ID makes long.Parse throw, and the empty catch leaves
    /// the form blank.
    /// </summary>
    private void LoadQuery()
    {
        try
        {
            if (Request.QueryString["ID"] != null)
            {
                long qgid = long.Parse(Request.QueryString["ID"].ToString());
                SqlDataReader dr = BuyProvider.GetSingle(qgid);
                dr.Read();
                //权限验证,确保操作的是自己发布的信息
                

                //验证修改ID是否合法
                if (dr["UserID"].ToString() == GetUserID().ToString())
                {

                    //Region,LeiXing,SellPrice,HouseAge,HouseSize,HuXing,Floors,FangWei,FCZ,AvaiDate,Title,Details
                    tbregions.Text = dr["Region"].ToString();
                    rbleixing.SelectedValue = dr["LeiXing"].ToString();
                    tbprice.Text = dr["SellPrice"].ToString();
                    tbhouseage.Text = dr["HouseAge"].ToString();
                    tbsize.Text = dr["HouseSize"].ToString();
                    rbhuxing.SelectedValue = dr["HuXing"].ToString();
                    // Floors is stored as "floor,top floors", so "5,18" puts 5 in tbfloor and 18
                    // in tbtopfloors. A value with no comma throws at index 1, and the fields
                    // after it stay empty.
                    string temp = dr["Floors"].ToString();
                    tbfloor.Text = temp.Split(',')[0].ToString();
                    tbtopfloors.Text = temp.Split(',')[1].ToString();
                    tbfangwei.Text = dr["FangWei"].ToString();
                    rbfcz.SelectedValue = dr["FCZ"].ToString();
                    rbavai.SelectedValue = dr["AvaiDate"].ToString();
                    tbtitle.Text = dr["Title"].ToString();
                    FreeTextBox1.Text = dr["Details"].ToString();

                    // These labels carry audit state, clicks, poster IP and recommendation end
                    // date across the postback, so btnOK_Click can write them back unchanged.
                    lblisaudited.Text = dr["IsAudited"].ToString();
                    lblisrecom.Text = dr["IsRecom"].ToString();
                    lblclicked.Text = dr["Clicked"].ToString();
                    lbluserip.Text = dr["UserIP"].ToString();
                    lblisrecomendate.Text = dr["IsRecomEndDate"].ToString();
                }
                else//非法ID
                {
                    // The record belongs to another user, so the visitor is sent to their own buy
                    // list instead.
                    Response.Redirect(FormatUrl.MyAgentCenterBuy());
                }



                dr.Close();
                dr.Dispose();
            }


        }
        catch
        {
        }
    }
    /// <summary>
    /// Resolves the cookie account to its user ID. It returns 0 when the cookie is empty or the
    /// lookup throws.
    /// </summary>
    private long GetUserID()
    {
        try
        {
            if (Common.GetCookie("UserLogin").ToString() != "")
            {
               return Common.GetUserID(Common.GetCookie("UserLogin").ToString());
            }
            else
                return 0;
        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Turns any provider exception into false, so btnOK_Click shows the failure Tip instead of
    /// silently stopping.
    /// </summary>
    private bool DoAddBuy(string title, string details, string regions, string huxing, string leixing, string floors, string sellprice, string avaidate, long userid, DateTime addate, bool isaudited, bool isrecom, long clicked, string userip, string recomendate, string fcz, string fangwei, string houseage, string housesize)
    {
        try
        {
            return BuyProvider.Add(title, details, regions, huxing, leixing, floors, sellprice, avaidate, userid, addate, isaudited, isrecom, clicked, userip, recomendate, fcz, fangwei, houseage, housesize);
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Same as DoAddBuy, but rewrites the existing record whose ID is qgid.
    /// </summary>
    private bool DoUpdateBuy(string title, string details, string regions, string huxing, string leixing, string floors, string sellprice, string avaidate, long userid, DateTime addate, bool isaudited, bool isrecom, long clicked, string userip, string recomendate, string fcz, string fangwei, string houseage, string housesize, long qgid)
    {
        try
        {
            return BuyProvider.Update(title, details, regions, huxing, leixing, floors, sellprice, avaidate, userid, addate, isaudited, isrecom, clicked, userip, recomendate, fcz, fangwei, houseage, housesize, qgid);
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
            //信息量验证
            DataTable dt = BuyProvider.GetCountsOfAll();
            // When the first cell of the count table is 10 or more, Tip is set and nothing is
            // saved. This check runs before the login check.
            if (int.Parse(dt.Rows[0][0].ToString()) >= 10)//信息量超过10条 
            {
                dt.Dispose(); 
                Tip = "很抱歉,免费版只能发布10条信息,如您想继续使用本程序,请支持正版,作者联系方式请看使用说明.谢谢!";
                return;
            }
            
            if (Common.GetCookie("UserLogin") != "")
            {

                string title = tbtitle.Text.Trim();
                // Title and region go through Common.FilterDanger before they are stored.
                title = Common.FilterDanger(title);
                string details = FreeTextBox1.Text.Trim();
                string regions = Common.FilterDanger(tbregions.Text.Trim());
                string huxing = rbhuxing.SelectedValue;
                string leixing = rbleixing.SelectedValue;
                // Rebuilt in the same "floor,top floors" form that LoadQuery splits, so inputs "5"
                // and "18" give "5,18".
                string floors = tbfloor.Text.Trim() + "," + tbtopfloors.Text;
                string sellprice = tbprice.Text.Trim();
                string avaidate = rbavai.SelectedValue;
                long userid = GetUserID();
                DateTime addate = DateTime.Now;

                string fcz = rbfcz.Text;
                string fangwei = tbfangwei.Text;
                string houseage = tbhouseage.Text;
                string housesize = tbsize.Text;
               

                //是修改
                if (Request.QueryString["ID"] != null)
                {
                    long qgid = long.Parse(Request.QueryString["ID"].ToString());
                    SqlDataReader odr = BuyProvider.GetSingle(qgid);
                    // Ownership is checked again on submit because the posted ID is read fresh
                    // from the query string. A missing row makes Read return false, which counts
                    // as not owned.
                    bool owned = odr.Read() && odr["UserID"].ToString() == userid.ToString();
                    odr.Close();
                    odr.Dispose();
                    if (!owned)
                    {
                        Response.Redirect(FormatUrl.MyAgentCenterBuy());
                        return;
                    }
                    // These come from the labels LoadQuery filled. If those labels are empty,
                    // bool.Parse throws and the empty catch drops the submission with no Tip.
                    bool isaudited = bool.Parse(lblisaudited.Text);
                    bool isrecom = bool.Parse(lblisrecom.Text);
                    long clicked = long.Parse(lblclicked.Text);
                    string userip = lbluserip.Text;
                    string recomendate = lblisrecomendate.Text;
                    //修改信息
                    if (DoUpdateBuy(title, details, regions, huxing, leixing, floors, sellprice, avaidate, userid, addate, isaudited, isrecom, clicked, userip, recomendate, fcz, fangwei, houseage, housesize, qgid))
                    {
                        Response.Redirect("Tips.aspx?flag=uqsu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                        return;
                    }
                }
                else//发布求购信息
                {

                    // When the audit setting is "yes", new posts start unaudited (false). Any
                    // other value marks them audited at once.
                    bool isaudited = Common.GetIsAuditedInfo()=="yes"?false:true;
                    // A new post starts unrecommended, with zero clicks, the poster's address and
                    // an empty recommendation end date.
                    bool isrecom = false;
                    long clicked = 0;
                    string userip = Request.UserHostAddress;
                    string recomendate = "";


                    //发布信息        
                    if (DoAddBuy(title, details, regions, huxing, leixing, floors, sellprice, avaidate, userid, addate, isaudited, isrecom, clicked, userip, recomendate, fcz, fangwei, houseage, housesize))
                    {
                        Response.Redirect("Tips.aspx?flag=pqsu");
                    }
                    else
                    {
                        Tip = "输入有误，发布失败";
                        return;
                    }
                }

            }
        }
        catch
        {
        }
    }
}
