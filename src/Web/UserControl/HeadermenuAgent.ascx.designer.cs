public partial class Searcher_Agent {
    protected global::System.Web.UI.WebControls.TextBox tbkw;
    protected global::System.Web.UI.WebControls.ImageButton imagent;
}
