public partial class fenvanex_QiuZuInfo
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::System.Web.UI.WebControls.Label lblnoaudited;
    protected global::System.Web.UI.WebControls.Label lblrecom;
    protected global::System.Web.UI.WebControls.Label Label2;
}
