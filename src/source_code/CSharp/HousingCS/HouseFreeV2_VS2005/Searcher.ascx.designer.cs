public partial class Searcher {
    protected global::System.Web.UI.WebControls.DropDownList ddlsellregion;
    protected global::System.Web.UI.WebControls.DropDownList ddlsellprice;
    protected global::System.Web.UI.WebControls.DropDownList ddlselldate;
    protected global::System.Web.UI.WebControls.DropDownList ddlrentregion;
    protected global::System.Web.UI.WebControls.DropDownList ddlEndPrice;
    protected global::System.Web.UI.WebControls.DropDownList ddlAddedDate;
    protected global::System.Web.UI.WebControls.DropDownList ddlHeZu;
    protected global::System.Web.UI.WebControls.DropDownList ddlPersonOrAgent;
    protected global::System.Web.UI.WebControls.TextBox tbsellkeyword;
    protected global::System.Web.UI.WebControls.TextBox tbrentkw;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.TextBox tbkw;
    protected global::System.Web.UI.WebControls.ImageButton btnsellfind;
    protected global::System.Web.UI.WebControls.ImageButton btnrentfind;
    protected global::System.Web.UI.WebControls.ImageButton imlp;
    protected global::System.Web.UI.WebControls.ImageButton btnsearchnews;
    protected global::System.Web.UI.WebControls.DataList regionList;
}
