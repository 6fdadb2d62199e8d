public partial class AskClassList {
    protected global::System.Web.UI.WebControls.DataList dlclass;
}
