public partial class NavSell {
    protected global::System.Web.UI.WebControls.DataList dlregion;
}
