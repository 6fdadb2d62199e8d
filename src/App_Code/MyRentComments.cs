using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


/// <summary>
/// Lists the comments of the user named in the UserLogin cookie. Visitors without that cookie are
/// sent to the login page.
/// </summary>
public class MyRentComments : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    public string Tip;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected LoginUC LoginUC1;
    protected Header Header1;
    protected AgentCenterLeft AgentCenterLeft1;
    protected System.Web.UI.WebControls.DataGrid dlsellcom;
    protected Footer Footer1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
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
        try{
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                loadcom();
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
      }catch{}
    }
    private void loadcom()
    {
        // Any error leaves the grid unbound, and the page still renders without a message.
        try{
        //获得该用户的评论
        if(Common.GetCookie("UserLogin")!="")
        {
                long userid = Common.GetUserID(Common.GetCookie("UserLogin"));
                SqlDataReader dr = CommentProvider.GetByUserID(userid);
                // The body runs once before any Read call. The loop stops when Read returns false.
                do
                {
                    dlsellcom.DataSource = dr;
                    dlsellcom.DataBind();
                }  while (dr.Read());
                dr.Close();
                dr.Dispose();
        }
      }catch{}
    }
    
}
