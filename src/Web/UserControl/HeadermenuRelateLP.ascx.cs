/*
 * Shows news related to a property. The HouseID query value is turned into a name by GetLPName,
 * that name drives NewsProvider.GetSomeByRelate, and the result is bound to dlnews1. With no
 * HouseID, or an empty name, nothing is bound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class RelateLouPanNews : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Binddata();
    }
    private void Binddata()
    {
        if (Request.QueryString["HouseID"] != null)
        {
            // A non-numeric HouseID makes long.Parse throw here, before any catch applies.
            string lpname = GetLPName(long.Parse(Request.QueryString["HouseID"].ToString()));
            if (lpname != "")
            {
                try
                {
                    // 新闻
                    SqlDataReader dr = NewsProvider.GetSomeByRelate(lpname);
                    // The first DataBind drains the reader, so the loop body runs once.
                    do
                    {
                        dlnews1.DataSource = dr;
                        dlnews1.DataBind();
                    }
                    while (dr.Read());
                    dr.Close(); dr.Dispose();
                }
                catch { return; }
            }
        }
    }

    /// <summary>
    /// Returns the first column of the first row, or an empty string if the query fails or returns
    /// no row. Binddata treats that empty string as no match.
    /// </summary>
    private string GetLPName(long lpid)
    {
        try
        {
            SqlDataReader dr = LouPanProvider.GetLPNameByID(lpid);
            dr.Read();
            string strret = dr[0].ToString();
            dr.Close(); dr.Dispose();
            return strret;
        }
        catch { return ""; }
    }
}
