public partial class AskGetUserHot {
    protected global::System.Web.UI.WebControls.DataList dlhot;
}
