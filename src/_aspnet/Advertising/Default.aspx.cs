/*
 * Renders the advertising page list. On the first request it fills the SiteName, SiteUrl,
 * SiteLogo, QQ and Tel fields from the first row of provider tables, binds ddlpage to the ad
 * pages, and then binds rpadlist to the positions on the selected page. Changing the dropdown
 * selection rebinds only the position list and the contact fields. Each loader catches every
 * exception, so a failed lookup leaves its fields null or its control unbound and the page still
 * renders.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Advertising_Default : System.Web.UI.Page
{
    protected CompanyHeader CompanyHeader1;
    protected DropDownList ddlpage;
    protected Repeater rpadlist;
    protected CompanyFooter CompanyFooter1;
    protected HtmlForm form1;

    /// <summary>
    /// These are public so the markup can emit them. Only LoadData sets them, and it runs only on
    /// the first request.
    /// </summary>
    public string SiteName;
    public string SiteUrl;
    public string SiteLogo;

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
        // Postbacks skip these loads. When the dropdown selection changes,
        // ddlpage_SelectedIndexChanged rebinds what changes.
        if (!IsPostBack)
        {
            LoadData();     
            Loadphone();
            loadpage();
        }
    }

    public string QQ;
    public string Tel;

    void Loadphone()
    {
        try
        {

            DataTable dt = SSProvider.GetQQEmailPhoneManagerDT();
            // The markup for the QQ field is built by inserting the SiteQQ column value twice into
            // a link-and-image fragment.
            QQ = "<A href='http://wpa.qq.com/msgrd?V=1&Uin=" + dt.Rows[0]["SiteQQ"].ToString() + "&Site=&Menu=yes'"
                + "  target=_blank><img border=0 SRC=http://wpa.qq.com/pa?p=1:" + dt.Rows[0]["SiteQQ"].ToString() + ":10 ></a>";
            Tel = dt.Rows[0]["SitePhone"].ToString();
            dt.Dispose();
        }
        catch
        {
        }
    }

    void LoadData()
    {
        try
        {

            DataTable dt = SSProvider.GetSiteNameSiteUrlSiteLogoDT();
            SiteName = dt.Rows[0]["SiteName"].ToString();
            SiteUrl = dt.Rows[0]["SiteUrl"].ToString();
            SiteLogo = dt.Rows[0]["SiteLogo"].ToString();
            dt.Dispose();
        }
        catch
        {
        }
    }
    /// <summary>
    /// 载入页面
    /// </summary>
    private void loadpage()
    {
        try
        {
            DataTable dtp = AdPositionProvider.GetAllPage();
            ddlpage.DataSource = dtp.DefaultView;
            ddlpage.DataTextField = "ADPageOn";
            ddlpage.DataBind();
            dtp.Dispose();
            // This binds the positions for the item the dropdown selects after binding, so the
            // repeater matches the first selection. With no pages, SelectedItem is null, and the
            // catch leaves the repeater unbound.
            loadposition(ddlpage.SelectedItem.Text.Trim());
        }
        catch
        {
        }
    }
    /// <summary>
    /// 载入广告位
    /// </summary>
    /// <param name="pageOn"></param>
    private void loadposition(string pageOn)
    {
        try
        {
            DataTable dtp = AdPositionProvider.GetByPageOn(pageOn);
            rpadlist.DataSource = dtp.DefaultView;
            rpadlist.DataBind();
            dtp.Dispose();

        }
        catch
        {
        }
    }
   
    protected void ddlpage_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadposition(ddlpage.SelectedItem.Text.Trim());
        // Field values do not survive between requests, so QQ and Tel are rebuilt here for the
        // page being re-rendered.
        Loadphone();
    }
}
