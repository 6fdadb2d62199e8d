/*
 * Saves a visitor's commission request for the agent named by the UserID query value, then sends
 * the browser to a tips page that reports success or failure. The click handler cleans the form
 * text and DoSubmint stores it through WeiTouProvider.Add.
 */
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
            // A missing or non-numeric UserID throws here, and the empty catch then drops the
            // request without saving or redirecting.
            DoSubmint(long.Parse(Request.QueryString["UserID"].ToString()), tbname.Text.Trim(), tbtel.Text.Trim(), tbmail.Text.Trim(), tbregions.Text.Trim(), tbprice.Text.Trim(),
                Common.FilterDanger(tbcontent.Text.Trim()).Replace(" ", "&nbsp").Replace("\n", "<br>"), System.DateTime.Now, false);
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
            if (WeiTouProvider.Add(uid, name, tel, email, regions, price, content, adate, isread))
                Response.Redirect("tips.aspx?flag=addwtsucc");
            else
                Response.Redirect("tips.aspx?flag=addwtfail");
        }
        catch
        {
        }
    }
}
