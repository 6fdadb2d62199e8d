public partial class Shops_Deal {
    protected global::System.Web.UI.WebControls.DataList dlrent;
    protected global::System.Web.UI.WebControls.DataList dlselled;
}
