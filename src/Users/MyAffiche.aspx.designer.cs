public partial class MyAffiche {
    protected global::System.Web.UI.WebControls.TextBox tbcompany;
    protected global::System.Web.UI.WebControls.DropDownList dlregin;
    protected global::System.Web.UI.WebControls.TextBox tbadd;
    protected global::System.Web.UI.WebControls.TextBox tbintro;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File1;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label lblspic;
    protected global::System.Web.UI.WebControls.Label lblbpic;
    protected global::System.Web.UI.WebControls.Button btnOK;
}
