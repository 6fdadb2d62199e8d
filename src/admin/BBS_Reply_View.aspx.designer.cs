public partial class admin_BBS_Reply_View {
    protected global::System.Web.UI.WebControls.Label lblrid;
    protected global::System.Web.UI.WebControls.HyperLink hluid;
    protected global::System.Web.UI.WebControls.TextBox tbuserip;
    protected global::System.Web.UI.WebControls.TextBox tbreplydate;
    protected global::System.Web.UI.WebControls.HyperLink hlbbs;
    protected global::System.Web.UI.WebControls.HyperLink hlbid;
    protected global::System.Web.UI.WebControls.TextBox tbcontent;
    protected global::System.Web.UI.WebControls.CheckBox cbisaudited;
    protected global::System.Web.UI.WebControls.Label lblMsg;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnCancel;
}
