/*
 * Shows one sale record: on first load, when the query string has a SellID, it binds the matching
 * row to dvSell.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

/// <summary>
/// /ShowSell.aspx?SellID= ：显示一条出售信息，并承载 UserComments 评论控件
/// </summary>
public class ShowSell : System.Web.UI.Page
{
    protected DetailsView dvSell;
    protected UserComments UserComments1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Request.QueryString["SellID"] != null)
        {
            SqlDataReader dr = SellProvider.GetSingle(long.Parse(Request.QueryString["SellID"]));
            dvSell.DataSource = dr;
            dvSell.DataBind();
            // The reader is closed only after DataBind has read its rows.
            dr.Close();
        }
    }
}
