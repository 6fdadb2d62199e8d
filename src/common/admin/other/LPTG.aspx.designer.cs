public partial class admin_LPTG {
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::System.Web.UI.WebControls.Button Button1;
}
