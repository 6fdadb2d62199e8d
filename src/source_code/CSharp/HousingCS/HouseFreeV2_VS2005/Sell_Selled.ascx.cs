/*
 * Lists sold properties from SellProvider.GetSomeIsSell in dlselled; the list markup calls
 * FilterUName to format each owner.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;

public partial class Sell_Selled : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        loaddata();
    }

    private void loaddata()
    {
        try
        {
            DataTable dt = SellProvider.GetSomeIsSell();
            this.dlselled.DataSource = dt.DefaultView;
            this.dlselled.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }

    //显示房子的所有者
    public string FilterUName(string realname, string acc)
    {
        // The real name is shown when it is not empty, otherwise the account, and the text is
        // always HTML-encoded. Only accounts that Common.GetUserType accepts are wrapped in an
        // underlined link to their agent page. For example, an empty realname with account "abc"
        // for such a user gives a link that reads abc.
        if (Common.GetUserType(acc))
        {
            long uid = Common.GetUserID(acc);
            if (realname == "")
            {
                return "<a href=" + FormatUrl.ShowAgent(uid) + " target=_blank><u>" + HttpUtility.HtmlEncode(acc) + "</u></a>";
            }
            else
            {
                return "<a href=" + FormatUrl.ShowAgent(uid) + " target=_blank><u>" + HttpUtility.HtmlEncode(realname) + "</u></a>";
            }
        }
        else
        {
            if (realname == "")
                return HttpUtility.HtmlEncode(acc);
            else
                return HttpUtility.HtmlEncode(realname);
        }
    }
}
