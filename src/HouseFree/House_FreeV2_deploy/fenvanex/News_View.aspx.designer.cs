public partial class fenvanex_News_View {
    protected global::System.Web.UI.WebControls.Label lblnewsid;
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::System.Web.UI.WebControls.DropDownList ddlclass;
    protected global::System.Web.UI.WebControls.DropDownList ddlsubclass;
    protected global::System.Web.UI.WebControls.TextBox tbcontent;
    protected global::System.Web.UI.WebControls.TextBox tbclick;
    protected global::System.Web.UI.WebControls.TextBox tbDate;
    protected global::System.Web.UI.WebControls.TextBox tbspic;
    protected global::System.Web.UI.WebControls.TextBox tbbpic;
    protected global::System.Web.UI.WebControls.TextBox tbdes;
    protected global::System.Web.UI.WebControls.CheckBox cbisaudited;
    protected global::System.Web.UI.WebControls.CheckBox cbisrecom;
    protected global::System.Web.UI.WebControls.CheckBox cbheadline;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.HyperLink hluse;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.WebControls.Label lblMsg;
}
