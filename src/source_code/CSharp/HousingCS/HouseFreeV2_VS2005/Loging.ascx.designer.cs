public partial class Loging {
    protected global::System.Web.UI.WebControls.TextBox tbname;
    protected global::System.Web.UI.WebControls.TextBox tbpwd;
    protected global::System.Web.UI.WebControls.ImageButton btnlogin;
}
