public partial class fenvanex_User_View {
    protected global::System.Web.UI.WebControls.Label lbluserid;
    protected global::System.Web.UI.WebControls.TextBox tbloginacc;
    protected global::System.Web.UI.WebControls.TextBox tbloginpwd;
    protected global::System.Web.UI.WebControls.TextBox tbrealname;
    protected global::System.Web.UI.WebControls.TextBox tbtel;
    protected global::System.Web.UI.WebControls.TextBox tbmobile;
    protected global::System.Web.UI.WebControls.TextBox tbemail;
    protected global::System.Web.UI.WebControls.TextBox tbqq;
    protected global::System.Web.UI.WebControls.TextBox tbmsn;
    protected global::System.Web.UI.WebControls.TextBox tbadddate;
    protected global::System.Web.UI.WebControls.TextBox tblogincounts;
    protected global::System.Web.UI.WebControls.TextBox tblastlogindate;
    protected global::System.Web.UI.WebControls.TextBox tblastloginip;
    protected global::System.Web.UI.WebControls.CheckBox cbisrecom;
    protected global::System.Web.UI.WebControls.DropDownList ddlisagent;
    protected global::System.Web.UI.WebControls.TextBox tbagentscore;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.WebControls.Label lblMsg;
}
