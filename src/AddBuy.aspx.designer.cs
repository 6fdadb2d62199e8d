public partial class AddBuy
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
    protected global::System.Web.UI.WebControls.TextBox tbhouseage;
    protected global::System.Web.UI.WebControls.TextBox tbsize;
    protected global::System.Web.UI.WebControls.TextBox tbfangwei;
    protected global::System.Web.UI.WebControls.RadioButtonList rbfcz;
    protected global::System.Web.UI.WebControls.RadioButtonList rbavai;
    protected global::System.Web.UI.WebControls.Label lblisaudited;
    protected global::System.Web.UI.WebControls.Label lblisrecom;
    protected global::System.Web.UI.WebControls.Label lblclicked;
    protected global::System.Web.UI.WebControls.Label lbluserip;
    protected global::System.Web.UI.WebControls.Label lblisrecomendate;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::Header Header1;
    protected global::AgentCenterLeft AgentCenterLeft1;
    protected global::Footer Footer1;
}
