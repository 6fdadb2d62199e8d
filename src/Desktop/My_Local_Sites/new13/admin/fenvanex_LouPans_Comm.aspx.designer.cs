public partial class fenvanex_LouPans_Comm {
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Button Button1;
}
