public partial class Searcher_LouPan {
    protected global::System.Web.UI.WebControls.TextBox tbkw;
    protected global::System.Web.UI.WebControls.ImageButton imlp;
}
