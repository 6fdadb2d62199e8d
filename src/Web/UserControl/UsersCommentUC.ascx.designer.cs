public partial class UserComments
{
    protected global::System.Web.UI.WebControls.DataList dlComments;
    protected global::System.Web.UI.WebControls.TextBox tbcommcontent;
}
