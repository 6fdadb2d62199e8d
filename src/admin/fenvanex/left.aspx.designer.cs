    /// <summary>
    /// fenvanex_left 的分部类
    /// </summary>
    /// <remarks>
    /// 此类的自动生成的字段定义。
    /// 修改此分部类定义时，请使用 Visual
    /// Studio 的“设计”视图或右击“解决方案资源管理器”中的文件，并选择“查看设计器”。
    /// 这样，下一次重新生成站点时，就可以自动维护该文件。
    /// </remarks>
    public partial class fenvanex_left {
        
        /// <summary>
        /// TreeView1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        
        /// <summary>
        /// form1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
