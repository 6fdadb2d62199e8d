public partial class fenvanex_News_SubClass {
    protected global::System.Web.UI.WebControls.HyperLink hlclassname;
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Label Label2;
}
