public partial class admin_AD_View {
    protected global::System.Web.UI.WebControls.Label lblMsg;
    protected global::System.Web.UI.WebControls.DropDownList dlpage;
    protected global::System.Web.UI.WebControls.DropDownList dlposition;
    protected global::System.Web.UI.WebControls.TextBox tbaduser;
    protected global::System.Web.UI.WebControls.TextBox tbphone;
    protected global::System.Web.UI.WebControls.TextBox tbenddate;
    protected global::System.Web.UI.WebControls.TextBox tbadurl;
    protected global::System.Web.UI.WebControls.TextBox tbadtext;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.CheckBox cbispay;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.DataGrid dg;
}
