public partial class Search_Rent
{
    protected global::System.Web.UI.WebControls.DropDownList ddlRegion;
    protected global::System.Web.UI.WebControls.DropDownList ddlEndPrice;
    protected global::System.Web.UI.WebControls.DropDownList ddlAddedDate;
    protected global::System.Web.UI.WebControls.DropDownList ddlHeZu;
    protected global::System.Web.UI.WebControls.DropDownList ddlPersonOrAgent;
    protected global::System.Web.UI.WebControls.TextBox tbKeyword;
    protected global::System.Web.UI.WebControls.ImageButton btnFind;
}
