public partial class MyMsgBox {
    protected global::System.Web.UI.WebControls.DataGrid dgUsers;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
