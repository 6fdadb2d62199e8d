public partial class AddQiuZu_Anon
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::FreeTextBoxControls.FreeTextBox FreeTextBox1;
    protected global::System.Web.UI.WebControls.TextBox tbregions;
    protected global::System.Web.UI.WebControls.RadioButtonList rbhuxing;
    protected global::System.Web.UI.WebControls.RadioButtonList rbleixing;
    protected global::System.Web.UI.WebControls.TextBox tbfloor;
    protected global::System.Web.UI.WebControls.TextBox tbtopfloors;
    protected global::System.Web.UI.WebControls.TextBox tbprice;
    protected global::System.Web.UI.WebControls.DropDownList ddlrentunit;
    protected global::System.Web.UI.WebControls.RadioButtonList rbavai;
    protected global::System.Web.UI.WebControls.TextBox tbuname;
    protected global::System.Web.UI.WebControls.TextBox tbtel;
    protected global::System.Web.UI.WebControls.TextBox tbmobile;
    protected global::System.Web.UI.WebControls.TextBox tbemail;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::Header Header1;
    protected global::Footer Footer1;
}
