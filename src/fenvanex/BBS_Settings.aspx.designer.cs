public partial class admin_BBS_Settings {
    protected global::System.Web.UI.WebControls.CheckBox cbisaudited;
    protected global::System.Web.UI.WebControls.CheckBox cbislogin;
    protected global::System.Web.UI.WebControls.CheckBox cbisalowuser;
    protected global::System.Web.UI.WebControls.TextBox tbscoreofonepost;
    protected global::System.Web.UI.WebControls.CheckBox cbclosebbs;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Label Label2;
}
