public partial class LoginUC {
    protected global::System.Web.UI.WebControls.TextBox tbAcc;
    protected global::System.Web.UI.WebControls.TextBox tbPwd;
    protected global::System.Web.UI.WebControls.Button btnLogin;
    protected global::System.Web.UI.WebControls.Button btnreg;
}
