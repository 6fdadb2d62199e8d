public partial class Searcher_Ask {
    protected global::System.Web.UI.WebControls.TextBox tbkw;
    protected global::System.Web.UI.WebControls.ImageButton imask;
}
