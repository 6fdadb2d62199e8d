public partial class ShowHouse {
    protected global::System.Web.UI.WebControls.DataList dlpic;
    protected global::System.Web.UI.WebControls.DataList dlhx;
    protected global::System.Web.UI.WebControls.TextBox tbname;
    protected global::System.Web.UI.WebControls.TextBox tbtel;
    protected global::System.Web.UI.WebControls.TextBox tbemail;
    protected global::System.Web.UI.WebControls.TextBox tbqq;
    protected global::System.Web.UI.WebControls.TextBox tbhuxing;
    protected global::System.Web.UI.WebControls.TextBox tbaddress;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.TextBox tbmsg;
    protected global::System.Web.UI.WebControls.Button btnok;
}
