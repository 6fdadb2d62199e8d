public partial class MySellComments {
    protected global::System.Web.UI.WebControls.DataList dlsellcom;
}
