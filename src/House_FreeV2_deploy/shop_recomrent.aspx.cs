/*
 * Toggles whether one of the user's rent or sell listings, chosen by the rentid or sellid query
 * parameter, is recommended to the shop front page. LoadData shows the linked title, stores the
 * current IsAgentRecom value in Label1 and captions Button1 for the opposite action. Button1_Click
 * re-checks ownership and writes the negated value. Only users accepted by Common.ValidaIsAgent
 * get the form loaded, and rentid wins when both parameters are present.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class shop_recomrent : System.Web.UI.Page
{
    public string Tip;
    public string Titles;//显示标题  RENT或者SELL
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                if (Common.GetCookie("UserLogin") != "")
                {
                    if (Common.ValidaIsAgent(Common.GetCookie("UserLogin").ToString()))
                    {
                        LoadData();
                    }
                }
                else
                    Response.Redirect(FormatUrl.LoginUrl());
            }
        }
        catch
        { }
    }
    private void LoadData()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                if (Request.QueryString["rentid"] != null)
                {
                    long ID = long.Parse(Request.QueryString["rentid"].ToString());
                    SqlDataReader dr = RentProvider.GetSingleRentOfTitleAndUID(ID);
                    dr.Read();
                    // Ownership compares the listing's LoginAcc with the raw cookie value; another
                    // user's listing redirects to the user centre.
                    if (Common.GetCookie("UserLogin").ToString() == dr["LoginAcc"].ToString())
                    {
                        // Titles becomes an HTML link around the listing title that opens its
                        // detail page in a new window.
                        Titles = "<a href=" + FormatUrl.RentContentUrl(ID.ToString()) + " target=_blank>" +
                                 dr["Title"].ToString() + "</a>";
                        // The flag text sets the button caption and, through Label1, decides which
                        // way Button1_Click flips the flag.
                        string agentIS = dr["IsAgentRecom"].ToString();
                        Label1.Text = agentIS;
                        if (agentIS == "True")
                            Button1.Text = "取消推荐";
                        else
							Button1.Text = "推荐到网店首页";
                    }
                    else
                    {
                        Response.Redirect(FormatUrl.MyUCenter());
                    }
                    dr.Close();
                    dr.Dispose();
                }
                else if (Request.QueryString["sellid"] != null)
                {
                    long ID = long.Parse(Request.QueryString["sellid"].ToString());
                    // Sell listings follow the same steps through SellProvider and the sell detail
                    // URL.
                    SqlDataReader dr = SellProvider.GetSingleRentOfTitleAndUID(ID);
                    dr.Read();
                    if (Common.GetCookie("UserLogin").ToString() == dr["LoginAcc"].ToString())
                    {
                        Titles = "<a href=" + FormatUrl.SellContentUrl(ID) + " target=_blank>" +
                                 dr["Title"].ToString() + "</a>";
                        string agentIS = dr["IsAgentRecom"].ToString();
                        Label1.Text = agentIS;
                        if (agentIS == "True")
                            Button1.Text = "取消推荐";
                        else
							Button1.Text = "推荐到网店首页";
                    }
                    else
                    {
                        Response.Redirect(FormatUrl.MyUCenter());
                    }
                    dr.Close();
                    dr.Dispose();
                }
                else
                {
                    // With neither parameter there is nothing to toggle, so the user goes back to
                    // the user centre.
                    Response.Redirect(FormatUrl.MyUCenter());
                }
            }
        }
        catch
        { }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                if (Request.QueryString["rentid"] != null)
                {
                    long ID = long.Parse(Request.QueryString["rentid"].ToString());
                    SqlDataReader dr = RentProvider.GetSingleRentOfTitleAndUID(ID);
                    // Ownership is checked again on the postback; a missing row makes owner false.
                    bool owner = dr.Read() && Common.GetCookie("UserLogin").ToString() == dr["LoginAcc"].ToString();
                    dr.Close();
                    dr.Dispose();
                    // Label1 keeps the value read at load time in view state, and the stored value
                    // becomes its negation.
                    bool oldur = bool.Parse(Label1.Text);
                    if(owner && RentProvider.UpdateAgentRecom(ID,!oldur))
                    {
                        if (oldur)
                            {
                                Tip = "已取消推荐";
                                Response.Redirect("MyRents.aspx");
                            }
                            else
                            {
                                Tip = "信息推荐成功";
                                Response.Redirect("MyRents.aspx");
                            }
                    }
                    // Reached only when the toggle was refused or failed, since success redirects;
                    // Tip then holds just this suffix.
                    Tip += "，请关闭此窗口";
                }
                else if (Request.QueryString["sellid"] != null)
                {
                    long ID = long.Parse(Request.QueryString["sellid"].ToString());
                    SqlDataReader dr = SellProvider.GetSingleRentOfTitleAndUID(ID);
                    bool owner = dr.Read() && Common.GetCookie("UserLogin").ToString() == dr["LoginAcc"].ToString();
                    dr.Close();
                    dr.Dispose();
                    bool oldur = bool.Parse(Label1.Text);
                    if (owner && SellProvider.UpdateAgentRecom(ID, !oldur))
                    {
                        if (oldur)
                        {
                            Tip = "已取消推荐";
                            Response.Redirect("MySells.aspx");
                        }
                        else
                        {
                            Tip = "信息推荐成功";
                            Response.Redirect("MySells.aspx");
                        }
                       
                    }
                    Tip += "，请关闭此窗口";
                }
            }
        }
        catch
        { }
    }
}
