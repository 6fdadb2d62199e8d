public partial class AgentWT {
    protected global::System.Web.UI.WebControls.TextBox tbname;
    protected global::System.Web.UI.WebControls.TextBox tbtel;
    protected global::System.Web.UI.WebControls.TextBox tbmail;
    protected global::System.Web.UI.WebControls.TextBox tbregions;
    protected global::System.Web.UI.WebControls.TextBox tbprice;
    protected global::System.Web.UI.WebControls.TextBox tbcontent;
    protected global::System.Web.UI.WebControls.Button btnok;
}
