public partial class NewestBBSPost {
    protected global::System.Web.UI.WebControls.DataList dlpsotlist;
}
