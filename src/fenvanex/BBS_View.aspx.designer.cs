public partial class admin_BBS_View {
    protected global::System.Web.UI.WebControls.Label lblbid;
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::System.Web.UI.WebControls.TextBox tbcontent;
    protected global::System.Web.UI.WebControls.TextBox tbadddate;
    protected global::System.Web.UI.WebControls.HyperLink hluid;
    protected global::System.Web.UI.WebControls.TextBox tbuserip;
    protected global::System.Web.UI.WebControls.TextBox tbclicked;
    protected global::System.Web.UI.WebControls.CheckBox cbisrecom;
    protected global::System.Web.UI.WebControls.CheckBox cbisaudited;
    protected global::System.Web.UI.WebControls.CheckBox cbistop;
    protected global::System.Web.UI.WebControls.CheckBox cbistopall;
    protected global::System.Web.UI.WebControls.CheckBox cbislock;
    protected global::System.Web.UI.WebControls.TextBox tbfrom;
    protected global::System.Web.UI.WebControls.DropDownList ddlclass;
    protected global::System.Web.UI.WebControls.DropDownList ddlsubclass;
    protected global::System.Web.UI.WebControls.TextBox tbreplycounts;
    protected global::System.Web.UI.WebControls.TextBox tblastreplydate;
    protected global::System.Web.UI.WebControls.TextBox tblastreplyuser;
    protected global::System.Web.UI.WebControls.DropDownList ddltitlecolor;
    protected global::System.Web.UI.WebControls.Label lblMsg;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnCancel;
}
