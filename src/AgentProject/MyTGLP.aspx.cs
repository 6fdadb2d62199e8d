/*
 * Lists the logged-in user's TG records in the paged DataGrid dg and supplies FilterType so the
 * grid can turn type codes into labels. Users without a login cookie are sent to the login page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MyTGLP : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                BindGrid();
            }
            else
            {
                Response.Redirect(FormatUrl.LoginUrl());
            }
        }
    }
    /// <summary>
    /// Maps kft, gft, lx and jls to their labels; any other code, including null, gives "".
    /// </summary>
    public string FilterType(string type)
    { 
        if (type=="kft")
        {return "看房团";}
        else if (type == "gft")
        {return "购房团";}
        else if (type == "lx")
        {return "和我联系";}
        else if (type == "jls")
        {return "寄楼书";}
        else return "";
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    private void BindGrid()
    {
        try
        {
            // The whole table is bound, and dg shows the slice for CurrentPageIndex; any failure
            // leaves the grid unbound.
            long userid = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
            DataTable rdr = TGProvider.GetByUserIDDT(userid);
            dg.DataSource = rdr.DefaultView;
            dg.DataBind();
            rdr.Dispose();
            
        }
        catch
        {
        }
    }

    protected void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
    {
        // The index must be set before rebinding so the grid renders the requested page.
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
}
