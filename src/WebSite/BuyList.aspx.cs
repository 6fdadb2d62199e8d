/*
 * Shows a paged list of buy entries. On first load the pager gets the total count, then the
 * current page is fetched and bound, and each page change fetches only that page again. Errors in
 * either step are swallowed, which leaves the pager or the list unbound.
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

public partial class BuyList : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SetAspnetPager();
            LoadData();
        }
    }

    private void SetAspnetPager()
    {
        try
        {
            DataTable dt = BuyProvider.GetCountsOfAll();
            AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
        }
        catch
        { }
    }
    
    private void LoadData()
    {
        try
        {
            // The pager's start index minus one is passed as the row offset, so a start index of
            // 21 becomes offset 20.
            DataTable dt = BuyProvider.GetPagedAl( AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);

            dlbuylist.DataSource = dt.DefaultView;
            dlbuylist.DataBind();
            dt.Dispose();
        
        }
        catch
        {
            
        }
    
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadData();
    }




    /// <summary>
    /// Returns te only when mo is empty. In every other case mo is returned, so when both are
    /// filled mo is shown.
    /// </summary>
    public string FilterTel(string te,string mo)
    {
        if (mo == "")
        {
            return te;
        }
        else
            if (te == "")
            {
                return mo;
            }
            else

                return mo;
    }


}
