/*
 * Binds the full link list from LinkProvider.GetAll to dllinks on every load, including postbacks.
 * Any failure in fetching or binding is swallowed, so the list is simply left unbound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class FriendLinks : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadLink();
    }
    /// <summary>
    /// 装载友情链接
    /// </summary>
    private void LoadLink()
    {
        try
        {
            DataTable dt = LinkProvider.GetAll();
            dllinks.DataSource = dt.DefaultView;
            dllinks.DataBind();
            // The table is disposed only after DataBind, once the control has built its items from
            // the rows.
            dt.Dispose();
        }
        catch { }
    }
}
