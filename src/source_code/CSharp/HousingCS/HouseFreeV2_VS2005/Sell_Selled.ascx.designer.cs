public partial class Sell_Selled {
    protected global::System.Web.UI.WebControls.DataList dlselled;
}
