/*
 * Binds the reader from NewsProvider.GetByFinished(10) to the dlhot list on every load, swallowing
 * any error.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class AskFinished :System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadData();
    }
    private void LoadData()
    {
        try
        {
            SqlDataReader dr= NewsProvider.GetByFinished(10);
            // The first DataBind reads the reader to its end, so the following Read returns false
            // and the loop body runs once.
            do
            {
                dlhot.DataSource = dr;
                dlhot.DataBind();
            } while (dr.Read());
            dr.Close();
            dr.Dispose();
        }
        catch { }
    }
}
