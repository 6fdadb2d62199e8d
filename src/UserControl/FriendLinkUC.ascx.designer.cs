public partial class FriendLinks {
    protected global::System.Web.UI.WebControls.DataList dllinks;
}
