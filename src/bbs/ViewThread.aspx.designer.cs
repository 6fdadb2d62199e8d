public partial class BBS_ViewThread {
    protected global::System.Web.UI.WebControls.DataList dlreplylist;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.Button btnreply;
}
