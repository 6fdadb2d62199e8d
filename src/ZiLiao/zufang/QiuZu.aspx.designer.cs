public partial class QiuZu
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.DataList dlbuylist;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::Header Header1;
    protected global::Footer Footer1;
}
