/*
 * Lets an admin view and edit one site user, chosen by the UserID query value. LoadQuery copies
 * that user's row into the form controls. btnAdd_Click builds a UserObject from those controls,
 * passes it to UserProvider.Update, and on success redirects to SiteUsers.aspx after 3 seconds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_User_View : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if (!IsPostBack)
            {
                BindGrid();
            }
        }
    }
    private void BindGrid()
    {
        // A UserID of "0" is rejected the same way as a missing one: nothing is loaded and the
        // buttons are hidden.
        if (Request.QueryString["UserID"] != null && Request.QueryString["UserID"].ToString() != "0")
        {
            long umid = long.Parse(Request.QueryString["UserID"].ToString());
            LoadQuery(umid);
        }
        else
        {
            Response.Write("ERROR!!!!!!!!!!!!!");
            btnAdd.Visible = false;
            btnCancel.Visible = false;
        }
    }
    private void LoadQuery(long sid)
    {
        DataTable dt = UserProvider.GetSingle(sid);
        lbluserid.Text = dt.Rows[0]["UserID"].ToString();
        tbloginacc.Text = dt.Rows[0]["LoginAcc"].ToString();
        tbloginpwd.Text = dt.Rows[0]["LoginPwd"].ToString();
        tbrealname.Text = dt.Rows[0]["RealName"].ToString();
        tbtel.Text = dt.Rows[0]["Tel"].ToString();
        tbmobile.Text = dt.Rows[0]["Mobile"].ToString();
        tbemail.Text = dt.Rows[0]["Email"].ToString();
        tbqq.Text = dt.Rows[0]["QQ"].ToString();
        tbmsn.Text = dt.Rows[0]["Msn"].ToString();
        tbadddate.Text = dt.Rows[0]["AddDate"].ToString();
        tblogincounts.Text = dt.Rows[0]["LoginCounts"].ToString();
        tblastlogindate.Text = dt.Rows[0]["LastLoginDate"].ToString();
        tblastloginip.Text = dt.Rows[0]["LastLoginIP"].ToString();
        // The IsAudited column drives cbisrecom, and btnAdd_Click writes that checkbox back to
        // IsAudited.
        string isrecom = dt.Rows[0]["IsAudited"].ToString();
        if (isrecom == "True") cbisrecom.Checked = true;
        else cbisrecom.Checked = false;
        string isagent = dt.Rows[0]["IsAgent"].ToString();
        // Position 0 in ddlisagent means not an agent and position 1 means an agent; btnAdd_Click
        // reads the same positions.
        if (isagent == "True") ddlisagent.Items[1].Selected = true;
        else ddlisagent.Items[0].Selected = true;
        tbagentscore.Text = dt.Rows[0]["AgentScore"].ToString();
        dt.Dispose();
    }
    private bool Update(UserObject obj)
    {
        return UserProvider.Update(obj);
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        UserObject obj = new UserObject();
        if (Request.QueryString["UserID"] != null)
        {
            long nid = long.Parse(Request.QueryString["UserID"].ToString());
            // The ID written back comes from the label LoadQuery filled, not from the query value.
            obj.UserID = long.Parse(lbluserid.Text);
            obj.LoginAcc = tbloginacc.Text;
            obj.LoginPwd = tbloginpwd.Text;
            obj.RealName = tbrealname.Text;
            obj.Tel = tbtel.Text;
            obj.Mobile = tbmobile.Text;
            obj.Email = tbemail.Text;
            obj.QQ = tbqq.Text;
            obj.Msn = tbmsn.Text;
            // AddDate, LoginCounts and AgentScore are parsed back from the text LoadQuery wrote,
            // so those fields must still hold parseable values when saved.
            obj.AddDate = DateTime.Parse(tbadddate.Text);
            obj.LoginCounts = long.Parse(tblogincounts.Text);
            // LastLoginDate is kept as text rather than parsed to a DateTime.
            obj.LastLoginDate = tblastlogindate.Text;
            obj.LastLoginIP = tblastloginip.Text;
            obj.AgentScore = int.Parse(tbagentscore.Text);
            if (cbisrecom.Checked) obj.IsAudited = true;
            else obj.IsAudited = false;
            if (ddlisagent.Items[0].Selected) obj.IsAgent = false;
            else obj.IsAgent = true;
            // AgentDegree is always saved as false, whatever was stored before.
            obj.AgentDegree = false;
            if (Update(obj))
            {
                lblMsg.Text = Common.UpdateMsg(true) + "," + Common.AutoRedirectMsg(3);
                Common.RedirectPage("SiteUsers.aspx", 3);
            }
            else
            {
                lblMsg.Text = Common.UpdateMsg(false);
            }
            obj=null;
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("SiteUsers.aspx");
    }
}
