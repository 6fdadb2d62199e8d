public partial class admin_pay {
    protected global::System.Web.UI.WebControls.TextBox tboninfoscores;
    protected global::System.Web.UI.WebControls.TextBox tbtopcounts;
    protected global::System.Web.UI.WebControls.TextBox tbrefleshscores;
    protected global::System.Web.UI.WebControls.TextBox tbrecomscores;
    protected global::System.Web.UI.WebControls.TextBox tbtopscores;
    protected global::System.Web.UI.WebControls.TextBox tbscore;
    protected global::System.Web.UI.WebControls.TextBox tbrps;
    protected global::System.Web.UI.WebControls.TextBox tbrecomnewsscores;
    protected global::System.Web.UI.WebControls.TextBox tbrecomrent;
    protected global::System.Web.UI.WebControls.TextBox tbrecomsell;
    protected global::System.Web.UI.WebControls.TextBox tbrecomagentcounts;
    protected global::System.Web.UI.WebControls.TextBox tbonemonthscores;
    protected global::System.Web.UI.WebControls.TextBox tbonemonthprice;
    protected global::System.Web.UI.WebControls.TextBox tbthreemonthscores;
    protected global::System.Web.UI.WebControls.TextBox tbthreemonthprice;
    protected global::System.Web.UI.WebControls.TextBox tbhalfyearscores;
    protected global::System.Web.UI.WebControls.TextBox tbhalfyearprice;
    protected global::System.Web.UI.WebControls.TextBox tboneyearscores;
    protected global::System.Web.UI.WebControls.TextBox tboneyearprice;
    protected global::System.Web.UI.WebControls.CheckBox cbisuse;
    protected global::System.Web.UI.WebControls.TextBox tbpartnerid;
    protected global::System.Web.UI.WebControls.TextBox tbalipayemail;
    protected global::System.Web.UI.WebControls.TextBox tbsafekey;
    protected global::System.Web.UI.WebControls.Label Label2;
}
