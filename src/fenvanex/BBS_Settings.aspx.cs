/*
 * Admin page for the forum-wide settings: it shows the single settings row as four check boxes and
 * a score box, and saves them back through BBSSettingsProvider.Update. The login check has no else
 * branch, but Response.End stops the request before LoadData can run.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_BBS_Settings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            LoadData();
        }
    }

    private void LoadData()
    {
        DataTable dt = BBSSettingsProvider.GetSetting();
        // Only row 0 is read, so the settings table is expected to hold at least one row; bit
        // columns turn into "True" or "False" strings.
        string isaudited = dt.Rows[0]["IsAuditedPost"].ToString();
        string islogin = dt.Rows[0]["IsLoginPost"].ToString();
        string isalowuser = dt.Rows[0]["IsAlowUserCreateClass"].ToString();
        // Boxes are only ever ticked here, never cleared, which holds because this runs only on
        // the first load.
        if (isaudited == "True") cbisaudited.Checked = true;
        if (islogin == "True") cbislogin.Checked = true;
        if (isalowuser == "True") cbisalowuser.Checked = true;
        tbscoreofonepost.Text = dt.Rows[0]["ScoreOfOnePost"].ToString();

        string isclosed = dt.Rows[0]["IsClosed"].ToString();
        if (isclosed == "True") cbclosebbs.Checked = true;

        dt.Dispose();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        bool isaudited = false;
        bool islogin = false;
        bool isalow = false;
        bool isclosed = false;
        
        if (cbisaudited.Checked) isaudited = true;
        if (cbislogin.Checked) islogin = true;
        if (cbisalowuser.Checked) isalow = true;
        if (cbclosebbs.Checked) isclosed = true;

        // The score must be a whole number; int.Parse throws on empty or non-numeric text.
        int scoreofonepost = int.Parse(tbscoreofonepost.Text);

        if (UpdateSet(isaudited, islogin, isalow, scoreofonepost, isclosed)) Label2.Text = "更新成功";
        else Label2.Text = "更新失败";
    }
    private bool UpdateSet(bool isaudited, bool islogin, bool isalow, int scoreofonepost, bool isclosed)
    {
        return BBSSettingsProvider.Update(isaudited, islogin, isalow, scoreofonepost, isclosed);
    }
}
