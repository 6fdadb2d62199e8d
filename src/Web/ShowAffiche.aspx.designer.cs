public partial class ShowAffiche {
    protected global::System.Web.UI.WebControls.Label lbltitle;
}
