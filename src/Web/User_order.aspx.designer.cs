public partial class Users_Order {
    protected global::System.Web.UI.WebControls.TextBox tbscore;
    protected global::System.Web.UI.WebControls.Button btnbuyscore;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.Button btnbaoyue;
}
