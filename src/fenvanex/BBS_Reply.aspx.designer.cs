public partial class admin_BBS_Reply {
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.TextBox tbbid;
    protected global::System.Web.UI.WebControls.Button btnsearchreply;
}
