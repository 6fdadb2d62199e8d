/*
 * Shows recent forum posts, or a closed-forum notice in the public BBSState field when
 * Common.IsBBSClosed reports that the forum is shut. The list markup calls FilterUser to turn each
 * post's author id into a name for display.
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

public partial class NewestBBSPost : System.Web.UI.UserControl
{
    public string BBSState;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (loadstate())
        {
            // When the forum is closed, BBSState holds the notice and dlpsotlist is never bound.
            BBSState = "<div class=lineheight2><center>论坛暂时关闭中!</center></div>";
        }
        else
        {
            laodpost();
        }
    }

    private bool loadstate()
    {
        return Common.IsBBSClosed();
    }

    //帖子
    private void laodpost()
    {
        try
        {
            DataTable dt = BBSProvider.GetSome();
            dlpsotlist.DataSource = dt.DefaultView;
            this.dlpsotlist.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }

    //显示帖者登录账号的超链接
    public string FilterUser(string uid, string uip)
    {
        //游客
        if (uid == "0")
            return HttpUtility.HtmlEncode(uip);
        else
        {
            // Registered authors are looked up by id. Those whose account Common.GetUserType
            // accepts get a link to their agent page; the rest get plain encoded text.
            string acc = GetUserLoginAcc(uid);
            if (Common.GetUserType(acc))
            {
                return "<a href=" + FormatUrl.ShowAgent(long.Parse(uid)) + " target=_blank>" + HttpUtility.HtmlEncode(acc) + "</a>";
            }
            else
            {
                return HttpUtility.HtmlEncode(GetUserLoginAcc(uid));
            }
        }
    }

    //根据用户ID获取用户登录账号
    private string GetUserLoginAcc(string uid)
    {
        try
        {
            SqlDataReader dr = UserProvider.GetAccByID(long.Parse(uid));
            dr.Read();
            string acc = dr[0].ToString();
            dr.Dispose();
            return acc;
        }
        catch 
        {
            // Any failure, including an id with no row, gives an empty account name.
            return "";
        }
    }
}
