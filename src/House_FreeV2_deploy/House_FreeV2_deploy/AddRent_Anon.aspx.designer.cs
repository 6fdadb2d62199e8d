public partial class AddRent_Anon
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::System.Web.UI.WebControls.TextBox tbaddress;
    protected global::System.Web.UI.WebControls.RadioButtonList rbrenttype;
    protected global::System.Web.UI.WebControls.RadioButtonList rbleixing;
    protected global::System.Web.UI.WebControls.TextBox tbquartername;
    protected global::System.Web.UI.WebControls.DropDownList ddlRegion;
    protected global::System.Web.UI.WebControls.DropDownList ddlArea;
    protected global::System.Web.UI.WebControls.TextBox tbprice;
    protected global::System.Web.UI.WebControls.DropDownList ddlrentunit;
    protected global::System.Web.UI.WebControls.RadioButtonList rbshortrent;
    protected global::System.Web.UI.WebControls.RadioButtonList rbpaytype;
    protected global::System.Web.UI.WebControls.TextBox tbsize;
    protected global::System.Web.UI.WebControls.RadioButtonList rbhuxing;
    protected global::System.Web.UI.WebControls.RadioButtonList rbhasleft;
    protected global::System.Web.UI.WebControls.TextBox tbfloor;
    protected global::System.Web.UI.WebControls.TextBox tbtopfloors;
    protected global::System.Web.UI.WebControls.TextBox tbruzhu;
    protected global::System.Web.UI.WebControls.RadioButtonList rbsex;
    protected global::System.Web.UI.WebControls.RadioButtonList rbzhuangxiu;
    protected global::System.Web.UI.WebControls.TextBox tbjianju;
    protected global::System.Web.UI.WebControls.TextBox tbjiaotong;
    protected global::System.Web.UI.WebControls.RadioButtonList rbavai;
    protected global::FreeTextBoxControls.FreeTextBox FreeTextBox1;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File1;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File2;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File3;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File4;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File5;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File6;
    protected global::System.Web.UI.WebControls.TextBox tbuname;
    protected global::System.Web.UI.WebControls.TextBox tbtel;
    protected global::System.Web.UI.WebControls.TextBox tbmobile;
    protected global::System.Web.UI.WebControls.TextBox tbemail;
    protected global::System.Web.UI.WebControls.Label lblIndexPicUrl;
}
