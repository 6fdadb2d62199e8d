public partial class admin_BBS_Class {
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::System.Web.UI.WebControls.TextBox tbcname;
    protected global::System.Web.UI.WebControls.TextBox tbdes;
    protected global::System.Web.UI.WebControls.TextBox tbuid;
    protected global::System.Web.UI.WebControls.TextBox tbadddate;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Label Label2;
}
