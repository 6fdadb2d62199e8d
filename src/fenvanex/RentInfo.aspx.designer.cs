public partial class fenvanex_RentInfo
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblnoaudited;
    protected global::System.Web.UI.WebControls.Label lbltoday;
    protected global::System.Web.UI.WebControls.Label lblrecom;
    protected global::System.Web.UI.WebControls.Label lbltop;
    protected global::System.Web.UI.WebControls.HyperLink hlall;
    protected global::System.Web.UI.WebControls.HyperLink hltoday;
    protected global::System.Web.UI.WebControls.HyperLink hlaudited;
    protected global::System.Web.UI.WebControls.HyperLink hlnoaudited;
    protected global::System.Web.UI.WebControls.HyperLink hlrecom;
    protected global::System.Web.UI.WebControls.HyperLink hlnorecom;
    protected global::System.Web.UI.WebControls.HyperLink hltop;
    protected global::System.Web.UI.WebControls.HyperLink hlnotop;
    protected global::System.Web.UI.WebControls.DropDownList ddlmonth;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.DataGrid dg;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
