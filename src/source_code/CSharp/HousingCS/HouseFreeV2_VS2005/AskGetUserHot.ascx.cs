/*
 * Shows the top eight users from ScoreProvider.GetHot in the dlhot ranking list. FilterEnterShop
 * is offered to the list markup so it can add a shop link beside each user.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class AskGetUserHot : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Loadhot();
    }

    /// <summary>
    /// 绑定排行榜
    /// </summary>
    private void Loadhot()
    {
        try
        {
            SqlDataReader dr = ScoreProvider.GetHot(8);
            do
            {
                dlhot.DataSource = dr;
                dlhot.DataBind();
            }
            while (dr.Read());

            dr.Close();
            dr.Dispose();
        }
        catch
        {
        }
    }

    public string FilterEnterShop(string uid)
    {
        SqlDataReader dr = UserProvider.GetUserTypeByUid(uid);
        dr.Read();
        // The first column is the user-type flag, which prints as "True" when set. Only those
        // users get a link to their agent page; all others get an empty string.
        if (dr[0].ToString() == "True")
        {
            dr.Close();
            return "<a href=" + FormatUrl.ShowAgent(long.Parse(uid)) + " target=_blank>进入网店</a>";
        }

        dr.Close();
        return "";
    }
}
