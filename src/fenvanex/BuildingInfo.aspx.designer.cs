public partial class fenvanex_LouPanHuXing {
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Label lblallcount;
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Button Button1;
}
