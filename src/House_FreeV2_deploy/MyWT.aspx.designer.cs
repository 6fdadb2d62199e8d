public partial class MyWT {
    protected global::System.Web.UI.WebControls.DataGrid dgUsers;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
