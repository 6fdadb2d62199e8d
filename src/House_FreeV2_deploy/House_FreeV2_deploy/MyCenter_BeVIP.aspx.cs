/*
 * On first load reads the SitePhone column of the first settings row into SiteTel; errors,
 * including an empty table, are swallowed and leave SiteTel null.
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

public partial class MyCenter_BeVIP : System.Web.UI.Page
{
    public string SiteTel;//联系电话
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                //----------联系电话
                DataTable dt = SSProvider.GetQQEmailPhoneManagerDT();
                SiteTel = dt.Rows[0]["SitePhone"].ToString();
                dt.Dispose();
            }
        }
        catch
        {
        }
    }
}
