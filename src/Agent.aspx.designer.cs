public partial class Agent {
    protected global::System.Web.UI.WebControls.DataList regionList;
    protected global::System.Web.UI.WebControls.DataList dlagent;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.DataList dlhot;
}
