public partial class BBS_Post {
    protected global::System.Web.UI.WebControls.DropDownList ddlclass;
    protected global::System.Web.UI.WebControls.DropDownList ddlsubclass;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    protected global::FreeTextBoxControls.FreeTextBox FreeTextBox1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.Button btnreply;
}
