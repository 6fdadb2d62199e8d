public partial class admin_AddLouPan_Pic {
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File1;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File2;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File3;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File4;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File5;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File6;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File7;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File8;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File9;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File10;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File11;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File12;
    protected global::System.Web.UI.WebControls.Label lblspic;
    protected global::System.Web.UI.WebControls.Label lblbpic;
}
