public partial class UserLogin {
    protected global::System.Web.UI.WebControls.TextBox tbacc;
    protected global::System.Web.UI.WebControls.TextBox tbpwd;
    protected global::System.Web.UI.WebControls.ImageButton btnlogin;
}
