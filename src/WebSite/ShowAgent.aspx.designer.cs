public partial class ShowAgent {
    protected global::System.Web.UI.WebControls.DataList dlrecomsell;
    protected global::System.Web.UI.WebControls.DataList dlrecomrent;
    protected global::System.Web.UI.WebControls.DataList dlnewsell;
    protected global::System.Web.UI.WebControls.DataList dlnewrent;
}
