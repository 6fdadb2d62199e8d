/*
 * Fills the dlclass list with every question category from ClassProvider.GetAllDR on each page
 * load, binding straight from an open data reader.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Data.SqlClient;
public partial class AskClassList : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Loadclass();
    }

    //绑定问题总类
    private void Loadclass()
    {
        try
        {
            SqlDataReader dr = ClassProvider.GetAllDR();
            do
            {
                this.dlclass.DataSource = dr;
                this.dlclass.DataBind();
            }
            while (dr.Read());

            // This is reached only when binding succeeds; any error goes to the empty catch.
            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }
}
