/*
 * Declares the header, left menu and footer controls of the agent center page. Page_Load does
 * nothing, so everything shown comes from the markup and those controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class AgentCenter : System.Web.UI.Page
{
    protected ShopHeader ShopHeader1;
    protected AgentCenterLeft AgentCenterLeft1;
    protected Footer Footer1;
    protected HtmlForm form1;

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
  
}
