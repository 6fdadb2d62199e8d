public partial class MyOrders {
    protected global::System.Web.UI.WebControls.DataGrid dg;
}
