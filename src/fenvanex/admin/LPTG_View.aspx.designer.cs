public partial class admin_LPTG_View {
    protected global::System.Web.UI.WebControls.TextBox tbname;
    protected global::System.Web.UI.WebControls.TextBox tbhuxing;
    protected global::System.Web.UI.WebControls.TextBox tbtel;
    protected global::System.Web.UI.WebControls.TextBox tbaddress;
    protected global::System.Web.UI.WebControls.TextBox tbqq;
    protected global::System.Web.UI.WebControls.TextBox tbmail;
    protected global::System.Web.UI.WebControls.TextBox tbleixing;
    protected global::System.Web.UI.WebControls.TextBox tbmsg;
    protected global::System.Web.UI.WebControls.TextBox tbdate;
    protected global::System.Web.UI.WebControls.HyperLink hlid;
}
