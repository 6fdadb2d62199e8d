public partial class SiteMap {
    protected global::System.Web.UI.WebControls.DataList dlzfregionlist;
    protected global::System.Web.UI.WebControls.DataList dlsellregionlist;
    protected global::System.Web.UI.WebControls.DataList dlagentregionlist;
    protected global::System.Web.UI.WebControls.DataList dllpregionlist;
    protected global::System.Web.UI.WebControls.DataList dlaskclass;
}
