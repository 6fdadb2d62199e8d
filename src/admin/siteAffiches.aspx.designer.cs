public partial class admin_siteAffiches {
    protected global::System.Web.UI.WebControls.DataGrid dglist;
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::System.Web.UI.WebControls.TextBox tbcontent;
    protected global::System.Web.UI.WebControls.TextBox tbaddDate;
    protected global::System.Web.UI.WebControls.Button btnok;
    protected global::System.Web.UI.WebControls.Label Label2;
}
