public partial class admin_UserOrders {
    protected global::System.Web.UI.WebControls.TextBox tbacc;
    protected global::System.Web.UI.WebControls.Button btnsearchuser;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.DataGrid dg;
}
