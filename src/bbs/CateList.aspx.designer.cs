public partial class BBS_CateList {
    protected global::System.Web.UI.WebControls.DataList dlpsotlist;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
