public partial class admin_ShowAd {
    protected global::System.Web.UI.WebControls.Label lblpage;
    protected global::System.Web.UI.WebControls.Label lblposition;
    protected global::System.Web.UI.WebControls.Label lblnumber;
    protected global::System.Web.UI.WebControls.TextBox tbaduser;
    protected global::System.Web.UI.WebControls.TextBox tbphone;
    protected global::System.Web.UI.WebControls.TextBox tbenddate;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.TextBox tbadtext;
    protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
    protected global::System.Web.UI.WebControls.Button Button1;
}
