public partial class Users_RecomMyShop {
    protected global::System.Web.UI.WebControls.DropDownList dllday;
    protected global::System.Web.UI.WebControls.Label lblscore;
    protected global::System.Web.UI.WebControls.Button btnsubmit;
}
