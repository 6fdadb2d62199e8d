public partial class MyBBSPost {
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
