public partial class Searcher_Sell {
    protected global::System.Web.UI.WebControls.DropDownList ddlRegion;
    protected global::System.Web.UI.WebControls.DropDownList ddlsellprice;
    protected global::System.Web.UI.WebControls.DropDownList ddlselldate;
    protected global::System.Web.UI.WebControls.TextBox tbsellkeyword;
    protected global::System.Web.UI.WebControls.ImageButton sellim;
}
