/*
 * Lets a logged-in member post a question. The page fills the class and subclass lists, then the
 * button handler looks up the member from the login cookie and saves the question through
 * NewsProvider.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

/// <summary>
/// 我要提问：会员提交问题（/AddAsk.aspx）
/// </summary>
public class AddAsk : System.Web.UI.Page
{
    protected TextBox tbtitle;
    protected DropDownList ddlclass;
    protected DropDownList ddlsubclass;
    protected TextBox tbcontent;
    protected Button btnok;
    protected Label lblMsg;

    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty cookie means no login. Response.Redirect ends the request here, so the list
        // binding below never runs for anonymous visitors.
        if (Common.GetCookie("UserLogin") == "")
        {
            Response.Redirect(FormatUrl.LoginUrl());
        }
        // Binding only on the first load keeps the member's selections across postbacks.
        if (!IsPostBack)
        {
            ddlclass.DataSource = ClassProvider.GetAll().DefaultView;
            ddlclass.DataTextField = "ClassName";
            ddlclass.DataValueField = "ClassID";
            ddlclass.DataBind();
            LoadSubClass();
        }
    }

    private void LoadSubClass()
    {
        // With no class selected there is nothing to filter by, so the subclass list keeps its
        // current items.
        if (ddlclass.SelectedValue == "") return;
        ddlsubclass.DataSource = SubClassProvider.GetByClassID(int.Parse(ddlclass.SelectedValue)).DefaultView;
        ddlsubclass.DataTextField = "SubClassName";
        ddlsubclass.DataValueField = "SubClassID";
        ddlsubclass.DataBind();
    }

    protected void ddlclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSubClass();
    }

    protected void btnok_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid) return;
        SqlDataReader dr = UserProvider.GetEmailAndIDByAcc(Common.GetCookie("UserLogin"));
        dr.Read();
        long uid = long.Parse(dr["UserID"].ToString());
        string email = dr["Email"].ToString();
        dr.Close();
        // Line breaks become <br> so the text keeps its layout when shown as HTML.
        string content = Common.FilterDanger(tbcontent.Text.Trim()).Replace("\n", "<br>");
        // The flag is inverted. When the setting is "yes", the question is saved unaudited; any
        // other value saves it as already audited.
        bool isaudited = Common.GetIsAuditedInfo() != "yes";
        if (NewsProvider.Add(tbtitle.Text.Trim(), content, int.Parse(ddlclass.SelectedValue), int.Parse(ddlsubclass.SelectedValue),
            0, DateTime.Now, isaudited, false, uid, Request.UserHostAddress, email, false, 0, 0, true, "", "", "", false))
        {
            Response.Redirect("MyAsk.aspx");
        }
        else
        {
            lblMsg.Text = "系统错误，提问失败";
        }
    }
}
