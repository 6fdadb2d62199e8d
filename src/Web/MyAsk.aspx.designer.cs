public partial class MyAsk {
    protected global::System.Web.UI.WebControls.DataGrid dgUsers;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
