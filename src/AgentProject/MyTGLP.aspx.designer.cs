public partial class MyTGLP {
    protected global::System.Web.UI.WebControls.DataGrid dg;
}
