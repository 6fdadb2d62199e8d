public partial class fenvanex_Sys {
    protected global::System.Web.UI.WebControls.TextBox tbmail;
    protected global::System.Web.UI.WebControls.TextBox tbpwd;
    protected global::System.Web.UI.WebControls.TextBox tbsmtp;
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::System.Web.UI.WebControls.TextBox tbcontent;
    protected global::System.Web.UI.WebControls.TextBox tbaffiche;
    protected global::System.Web.UI.WebControls.TextBox tbafficheulr;
    protected global::System.Web.UI.WebControls.RadioButtonList rburl;
    protected global::System.Web.UI.WebControls.Label Label2;
}
