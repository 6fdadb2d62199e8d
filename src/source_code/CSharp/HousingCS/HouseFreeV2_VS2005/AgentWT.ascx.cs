using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;

public partial class AgentWT : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnok_Click(object sender, EventArgs e)
    {
        try
        {

        }
        catch
        {
        }
    }

    //提交委托
    private void DoSubmint(long uid, string name, string tel, string email, string regions, string price, string content, DateTime adate, bool isread)
    {
        try
        {

        }
        catch
        {
        }
    }
}
