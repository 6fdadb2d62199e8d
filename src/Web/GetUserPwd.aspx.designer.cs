public partial class GetUserPwd {
    protected global::System.Web.UI.WebControls.TextBox tbacc;
    protected global::System.Web.UI.WebControls.Button btnok;
}
