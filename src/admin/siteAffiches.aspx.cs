/*
 * Manages site notices on one admin page. The grid lists every notice using the DataGrid's own
 * paging. The form edits the notice named by the id query value or, without one, creates a new
 * notice. LoadQuery fills the form on the first load, and btnok reads the same id to choose
 * between Update and Add. Because a postback goes back to the same URL, an edit page keeps its id
 * through the save.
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

public partial class admin_siteAffiches : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.End ends the request, so nothing below runs when the cookie is missing.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            BindGrid();
            LoadQuery();
        }
    }
    private void LoadQuery()
    {
        // Any failure, such as a non-numeric id or an id with no row, is swallowed and leaves the
        // form fields as they were.
        try
        {
            if (Request.QueryString["id"] != null)
            {
                int id = int.Parse(Request.QueryString["id"].ToString());
                SqlDataReader dr = SiteAfficheProvider.GetSingle(id);
                dr.Read();
                tbtitle.Text = dr["Title"].ToString();
                tbcontent.Text = dr["Content"].ToString();
                tbaddDate.Text = dr["AddDate"].ToString();
                dr.Close();
                dr.Dispose();
            }
            else
            {
                // A new notice starts with the current server time in the date box. btnok parses
                // it back with DateTime.Parse in the same culture.
                tbaddDate.Text = System.DateTime.Now.ToString();
            }
        }
        catch { }
    }
    private void BindGrid()
    {
        try
        {
            DataTable dt = SiteAfficheProvider.GetAll();
            dglist.DataSource = dt.DefaultView;
            dglist.DataBind();
            dt.Dispose();
        }
        catch { }
    }
    protected void dglist_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The new index has to be set before rebinding, because the grid takes that page out of
        // the freshly bound table.
        dglist.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void btnok_Click(object sender, EventArgs e)
    {
        string title = tbtitle.Text;
        string content = tbcontent.Text;
        // Nothing here catches errors: a date text that cannot be parsed throws before anything is
        // saved.
        DateTime adddate = DateTime.Parse(tbaddDate.Text);
        if (Request.QueryString["id"] != null)
        {
            int id = int.Parse(Request.QueryString["id"].ToString());
            if (Update(title, content, adddate, id))
            {
                Label2.Text = "更新成功";
                BindGrid();
            }
            else
            {
                Label2.Text = "系统错误，更新失败";
                BindGrid();
            }
        }
        else
        {
            if (Add(title, content, adddate))
            {
                Label2.Text = "添加成功";
                BindGrid();
            }
            else
            {
                Label2.Text = "系统错误，添加失败";
                BindGrid();
            }
        }
    }
    private bool Add(string title, string content, DateTime adddate)
    {
        return SiteAfficheProvider.Add(title, content, adddate);
    }
    private bool Update(string title, string content, DateTime adddate, int id)
    {
        return SiteAfficheProvider.Update(title, content, adddate, id);
    }
    protected void dglist_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        int id = int.Parse(dglist.DataKeys[e.Item.ItemIndex].ToString());
        // On failure the grid is not rebound, so the row stays in view.
        if (SiteAfficheProvider.Delete(id))
        {
            Label2.Text = "删除成功";
            BindGrid();
        }
        else
        {
            Label2.Text = "系统错误，删除失败";
        }
    }
    protected void dglist_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the delete confirmation on their first cell; header, footer and pager
        // rows do not.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？不可恢复')");
        }
    }
}
