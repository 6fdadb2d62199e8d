public partial class fenvanex_UpdatePP {
    protected global::System.Web.UI.WebControls.TextBox tbName;
    protected global::System.Web.UI.WebControls.TextBox tbOld;
    protected global::System.Web.UI.WebControls.TextBox tbNew1;
    protected global::System.Web.UI.WebControls.TextBox tbPwd2;
    protected global::System.Web.UI.WebControls.Label Label2;
}
