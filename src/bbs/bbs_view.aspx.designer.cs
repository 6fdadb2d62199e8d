public partial class BBS_bbs_view {
    protected global::System.Web.UI.WebControls.Label lblClass;
    protected global::System.Web.UI.WebControls.Label lblsClass;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    protected global::FreeTextBoxControls.FreeTextBox FreeTextBox1;
    protected global::System.Web.UI.WebControls.Button btnreply;
}
