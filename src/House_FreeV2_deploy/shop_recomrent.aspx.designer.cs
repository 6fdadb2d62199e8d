public partial class shop_recomrent {
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Button Button1;
}
