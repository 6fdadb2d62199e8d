/*
 * Loads one audited rental by RentID into the public Rent row and counts a click on the first load
 * only.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public class showRent : System.Web.UI.Page
{
    public DataRow Rent;

    protected void Page_Load(object sender, EventArgs e)
    {
        long rentid = long.Parse(Request.QueryString["RentID"]);
        DataTable dt = new DataTable();
        SqlDataReader dr = RentProvider.GetSingleRentWidthAudited(rentid);
        dt.Load(dr);
        dr.Close();
        if (dt.Rows.Count == 0)
        {
            // Redirect ends the request by default, so row 0 is read only when a row exists.
            Response.Redirect("RentList.aspx");
        }
        Rent = dt.Rows[0];
        if (!IsPostBack)
        {
            RentProvider.UpdateClick(rentid);
        }
    }
}
