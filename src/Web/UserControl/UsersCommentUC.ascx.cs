/*
 * Lists and accepts comments for one of three listing kinds, chosen by which query key is present:
 * RentID, SellID or HouseID. LoadComm checks the keys in that order and binds the first match's
 * comments to dlComments through that kind's provider. btncomOK_Click prepares the comment text
 * and takes the logged-in user id, or 0 for guests. It saves through the matching Add helper, then
 * redirects to the tips page with a success or failure flag. Errors anywhere are swallowed,
 * leaving the list unbound or the visitor on the same page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserComments : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadComm();
    }
    /// <summary>
    /// 留言内容
    /// </summary>
    private void LoadComm()
    {
        //出租留言
        try
         {
            // Only the first key present is used for display. A URL carrying both RentID and
            // SellID shows only the rent comments.
            if (Request.QueryString["RentID"] != null)
            {
                long rentid = long.Parse(Request.QueryString["RentID"].ToString());

                //绑定出租信息
                LoadRentComm(rentid);
            }
            else if (Request.QueryString["SellID"] != null)
            {
                long sellid = long.Parse(Request.QueryString["SellID"].ToString());

                //绑定/出售信息
                LoadSellComm(sellid);
            }
            else if (Request.QueryString["HouseID"] != null)
            {
                long hid = long.Parse(Request.QueryString["HouseID"].ToString());

                //绑定楼盘/二手房的留言
                LoadHouseComm(hid);
            }
        }
      catch { }
    }
    //楼盘留言
    private void LoadHouseComm(long hid)
    {
        try
        {
            DataTable dt = LouPanCommProvider.GetAllByLPIDDR(hid);
            dlComments.DataSource = dt.DefaultView;
            dlComments.DataBind();
            // Disposing after DataBind is fine because the list has already built its items; the
            // same holds for the two loaders below.
            dt.Dispose();
        }
        catch { }
    }
    //出租留言
    private void LoadRentComm(long rid)
    {
        try
        {
            DataTable dt = CommentProvider.GetByRentID(rid);
            dlComments.DataSource = dt.DefaultView;
            dlComments.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    private void LoadSellComm(long sid)
    {
        try
        {
            DataTable dt = SellCommentProvider.GetBySellID(sid);
            dlComments.DataSource = dt.DefaultView;
            dlComments.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// 提交留言
    /// </summary>
    protected void btncomOK_Click(object sender, EventArgs e)
    {
        try
        {
            if (Page.IsValid)
            {
                string ip = Request.UserHostAddress; 
                string content = tbcommcontent.Text.Replace(" ", "&nbsp;").Replace("\n", "<br>");
                content=Common.FilterDanger(tbcommcontent.Text.Trim());
                content = Common.FilterDanger(content);
 
                DateTime ptime =DateTime.Now;
              
                // 0 marks a guest comment when no UserLogin cookie is set.
                long userid = 0;

                if (Common.GetCookie("UserLogin") != "")
                {
                     userid = Common.GetUserID (Common.GetCookie("UserLogin").ToString());
                }

                // Each key is checked separately here. Response.Redirect ends the request, though,
                // so with RentID and SellID both present only the rent comment is saved.
                if (Request.QueryString["RentID"] != null)
                {
                    long rid = long.Parse(Request.QueryString["RentID"].ToString());

                    if (AddRentComm(ip, content, ptime, rid, userid))
                    {
                        Response.Redirect("Tips.aspx?flag=arcsuc&from=" + Request.RawUrl);
                    }
                    else
                    {
                        Response.Redirect("Tips.aspx?flag=arcfa&from=" + Request.RawUrl);
                    }
                }

                //出售新闻Comm
                if (Request.QueryString["SellID"] != null)
                {
                    long sid = long.Parse(Request.QueryString["SellID"].ToString());

                    if (AddSellComm(ip, content, ptime, sid,userid))
                    {
                        Response.Redirect("Tips.aspx?flag=ascsuc&from=" + Request.RawUrl);
                    }
                    else
                    {
                        Response.Redirect("Tips.aspx?flag=ascfai&from=" + Request.RawUrl);
                    }
                }
                //楼盘留言
                if (Request.QueryString["HouseID"] != null)
                {
                    long hid = long.Parse(Request.QueryString["HouseID"].ToString());

                    // true is passed as isaudited, so house comments are stored as audited.
                    if (AddHouseComm(hid, content, ptime, userid, ip, true))
                    {
                        Response.Redirect("Tips.aspx?flag=ahcsuc&from=" + Request.RawUrl);

                    }
                    else
                    {
                        Response.Redirect("Tips.aspx?flag=ahcfail&from=" + Request.RawUrl);
                    }
                }
            }
        }
        catch { }
    }
    /// <summary>
    /// Thin wrappers that forward to each provider's Add and return its success flag.
    /// </summary>
    private bool AddHouseComm(long lpid, string content, DateTime adate, long uid, string uip, bool isaudited)
    {
        return LouPanCommProvider.Add(lpid, content, adate, uid, uip, isaudited);
    }
    private bool AddRentComm(string ip, string content, DateTime pTime, long rid,long uid)
    {
        return CommentProvider.Add(ip, content,  pTime, rid,uid);
    }

    private bool AddSellComm(string ip, string content, DateTime adate, long sid,long uid)
    {
        return SellCommentProvider.Add(ip, content, adate, sid,uid);
    }
}
