public partial class AskFinished {
    protected global::System.Web.UI.WebControls.DataList dlhot;
}
