public partial class fenvanex_Links {
    protected global::System.Web.UI.WebControls.HyperLink hlall;
    protected global::System.Web.UI.WebControls.HyperLink hlaudited;
    protected global::System.Web.UI.WebControls.HyperLink hlnoaudited;
    protected global::System.Web.UI.WebControls.Label lblnoaudited;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.DataGrid dg;
}
