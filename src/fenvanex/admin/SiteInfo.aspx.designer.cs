public partial class fenvanex_SiteInfo {
    protected global::System.Web.UI.WebControls.TextBox tbsiteName;
    protected global::System.Web.UI.WebControls.TextBox tbUrl;
    protected global::System.Web.UI.WebControls.TextBox tblogo;
    protected global::System.Web.UI.WebControls.TextBox tbqq;
    protected global::System.Web.UI.WebControls.TextBox tbemail;
    protected global::System.Web.UI.WebControls.TextBox tbphone;
    protected global::System.Web.UI.WebControls.TextBox tbmanager;
    protected global::System.Web.UI.WebControls.TextBox tbbeian;
    protected global::System.Web.UI.WebControls.TextBox tbrights;
    protected global::System.Web.UI.WebControls.TextBox tbqqbroup;
    protected global::System.Web.UI.WebControls.TextBox tbaboutus;
    protected global::System.Web.UI.WebControls.TextBox tbcontactus;
    protected global::System.Web.UI.WebControls.TextBox tbad;
    protected global::System.Web.UI.WebControls.Label Label2;
}
