public partial class admin_Order_View {
    protected global::System.Web.UI.WebControls.Label lbluserid;
    protected global::System.Web.UI.WebControls.TextBox tbadddate;
    protected global::System.Web.UI.WebControls.TextBox tbtotalprice;
    protected global::System.Web.UI.WebControls.TextBox tbordernumber;
    protected global::System.Web.UI.WebControls.TextBox tbintro;
    protected global::System.Web.UI.WebControls.CheckBox cbisrecom;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Label lblMsg;
}
