public partial class userfeedback {
    protected global::System.Web.UI.WebControls.TextBox tbmail;
    protected global::System.Web.UI.WebControls.TextBox tbcontent;
    protected global::System.Web.UI.WebControls.Label Label1;
}
