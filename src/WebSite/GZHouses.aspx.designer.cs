public partial class GZHouses {
    protected global::System.Web.UI.WebControls.DataList regionList;
    protected global::System.Web.UI.WebControls.DataList areaList;
    protected global::System.Web.UI.WebControls.DataList dlselllist;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
