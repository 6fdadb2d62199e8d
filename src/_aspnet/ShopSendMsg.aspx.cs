/*
 * Lets a visitor leave a message for the user named by the UserID query value. Clicking the button
 * filters and reformats the text, then stores it through MsgProvider with the email, the current
 * time and an unread flag. It then redirects to tips.aspx with a success or failure flag. If
 * UserID is missing, the click does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ShopSendMsg : System.Web.UI.Page
{  
    protected ShopHeader ShopHeader2;
    protected ShopRight ShopRight2;
    protected TextBox tbname;
    protected TextBox tbmail;
    protected TextBox tbmsg;
    protected Button btnok;
    protected Footer Footer2;
    protected HtmlForm form2;

    public string PageTitle;

    #region   页面类默认属性和方法
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion
    
    protected void Page_Load(object sender, EventArgs e)
    {
      
    }

    protected void btnok_Click(object sender, EventArgs e)
    {
        try
        {
            if (Request.QueryString["UserID"] != null)
            {
                string uemail = tbmail.Text.Trim();
                // After Common.FilterDanger, spaces become &nbsp and newlines become <br>, so the
                // text keeps its layout when shown as HTML.
                string umsg = Common.FilterDanger(tbmsg.Text.Trim())
                    .Replace(" ", "&nbsp")
                    .Replace("\n", "<br>");
                DateTime adate = System.DateTime.Now;
                long uid = long.Parse(Request.QueryString["UserID"].ToString());
                bool isread = false;
                if (DoSend(uemail, umsg, adate, uid, isread))
                {
                    Response.Redirect("tips.aspx?flag=addmsgsucc&from=" + Request.RawUrl);
                }
                else
                {
                    Response.Redirect("tips.aspx?flag=addmsgfail");
                }
            }

        }
        catch
        {
         
        }
    }
    /// <summary>
    /// Any exception from MsgProvider.Add becomes false, so the click takes the failure redirect.
    /// </summary>
    private bool DoSend(string mail, string msg, DateTime adate, long uid, bool isr)
    {
        try
        {
            return MsgProvider.Add(mail, msg, adate, uid, isr);
        }
        catch
        {
            return false;
        }
    }
   
}
