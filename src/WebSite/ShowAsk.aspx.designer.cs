public partial class ShowAsk {
    protected global::System.Web.UI.WebControls.Label lbltitle;
    protected global::System.Web.UI.WebControls.Label lblname;
    protected global::System.Web.UI.WebControls.Label lblpwd;
    protected global::System.Web.UI.WebControls.TextBox tbreplyname;
    protected global::System.Web.UI.WebControls.TextBox tbreplypwd;
    protected global::System.Web.UI.WebControls.TextBox tbReplyContent;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    protected global::System.Web.UI.WebControls.DataList dlreply;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label Label2;
}
