public partial class fenvanex_QiuZu_View
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lblqzid;
    protected global::System.Web.UI.WebControls.HyperLink hluserid;
    protected global::System.Web.UI.WebControls.TextBox tbtitle;
    protected global::System.Web.UI.WebControls.TextBox tbregion;
    protected global::System.Web.UI.WebControls.TextBox tbhuxing;
    protected global::System.Web.UI.WebControls.TextBox tbleixing;
    protected global::System.Web.UI.WebControls.TextBox tbrentprice;
    protected global::System.Web.UI.WebControls.TextBox tbfloors;
    protected global::System.Web.UI.WebControls.TextBox tbavaidate;
    protected global::System.Web.UI.WebControls.TextBox tbdetails;
    protected global::System.Web.UI.WebControls.TextBox tbDate;
    protected global::System.Web.UI.WebControls.CheckBox cbisaudited;
    protected global::System.Web.UI.WebControls.TextBox tbclick;
    protected global::System.Web.UI.WebControls.TextBox tbuserip;
    protected global::System.Web.UI.WebControls.Label lblMsg;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnCancel;
}
