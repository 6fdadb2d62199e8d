public partial class BBS_Default {
    protected global::System.Web.UI.WebControls.DataList dlpsotlist;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
