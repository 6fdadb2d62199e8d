public partial class admin_AddNews {
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::System.Web.UI.WebControls.DropDownList ddlclass;
    protected global::System.Web.UI.WebControls.DropDownList ddlsubclass;
    protected global::FreeTextBoxControls.FreeTextBox FreeTextBox1;
    protected global::System.Web.UI.WebControls.TextBox tbdes;
    protected global::System.Web.UI.WebControls.TextBox tbspic;
    protected global::System.Web.UI.WebControls.TextBox tbbpic;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.CheckBox cbrecom;
    protected global::System.Web.UI.WebControls.CheckBox cbhead;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File1;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File2;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File3;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File4;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File5;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File6;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Label lblMsg;
}
