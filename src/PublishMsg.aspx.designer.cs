public partial class pub {
    protected global::System.Web.UI.WebControls.Image imqg;
    protected global::System.Web.UI.WebControls.Image imqz;
}
