public partial class NavRent
{
    protected global::System.Web.UI.WebControls.DataList dlregion;
}
