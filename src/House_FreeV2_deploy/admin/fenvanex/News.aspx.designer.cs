public partial class fenvanex_News {
    protected global::System.Web.UI.WebControls.HyperLink hlall;
    protected global::System.Web.UI.WebControls.HyperLink hlaudited;
    protected global::System.Web.UI.WebControls.HyperLink hlnoaudited;
    protected global::System.Web.UI.WebControls.HyperLink hlrecom;
    protected global::System.Web.UI.WebControls.HyperLink hlnorecom;
    protected global::System.Web.UI.WebControls.Label lblnoaudited;
    protected global::System.Web.UI.WebControls.Label lblrecom;
    protected global::System.Web.UI.WebControls.TextBox tbnewsid;
    protected global::System.Web.UI.WebControls.Button btnsearchnews;
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Label Label2;
}
