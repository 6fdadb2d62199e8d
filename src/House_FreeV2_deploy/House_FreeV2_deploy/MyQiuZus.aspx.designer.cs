public partial class MyQiuZus
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.DataGrid dgUsers;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::Header Header1;
    protected global::AgentCenterLeft AgentCenterLeft1;
    protected global::Footer Footer1;
}
