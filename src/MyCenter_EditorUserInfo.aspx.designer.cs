public partial class MyCenter_EditorUserInfo {
    protected global::System.Web.UI.WebControls.TextBox tbacc;
    protected global::System.Web.UI.WebControls.TextBox tbrealname;
    protected global::System.Web.UI.WebControls.TextBox tbtel;
    protected global::System.Web.UI.WebControls.TextBox tbmobile;
    protected global::System.Web.UI.WebControls.TextBox tbmail;
    protected global::System.Web.UI.WebControls.TextBox tbmsn;
    protected global::System.Web.UI.WebControls.TextBox tbqq;
    protected global::System.Web.UI.WebControls.TextBox tboldpwd;
    protected global::System.Web.UI.WebControls.Button btnOK;
}
