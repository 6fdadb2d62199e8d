public partial class RelateLouPanNews {
    protected global::System.Web.UI.WebControls.DataList dlnews1;
}
