/*
 * Admin page for news classes: it lists them in a grid, adds a new class, or, when ClassID is in
 * the query string, loads that class into the form and saves changes to it. Deleting a class is
 * refused while SubClassProvider returns any subclass for it. Access needs a non-empty AdminLogin
 * cookie.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_NewsClass : System.Web.UI.Page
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
                bind();
                // LoadQuery fills the text boxes and relabels the button when editing; with no
                // ClassID the form stays in add mode.
                LoadQuery();
            }
        }
    }
    private void LoadQuery()
    {
        if (Request.QueryString["ClassID"] != null)
        {
            // Convert.ToInt32 throws on a non-numeric ClassID, and an id with no row throws at
            // Rows[0].
            int id = Convert.ToInt32(Request.QueryString["ClassID"]);
            DataTable dt = ClassProvider.GetSingle(id);
            TextBox1.Text = dt.Rows[0]["ClassName"].ToString();
            TextBox2.Text = dt.Rows[0]["Description"].ToString();
            Button1.Text = "修改";

            dt.Dispose();
        }
    }
    private void bind()
    {
        DataTable dt = ClassProvider.GetAll();
        dg.DataSource = dt.DefaultView;
        dg.DataBind();

        dt.Dispose();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Errors raised in the handler are swallowed by the empty catch, leaving the label
        // unchanged.
        try
        {
            if (Request.QueryString["ClassID"] != null)
            {//修改
                int id = Convert.ToInt32(Request.QueryString["ClassID"]);
                if (UpdateClass(TextBox1.Text.Trim(), TextBox2.Text, id))
                {
                    // After a successful edit the page reloads without ClassID, returning to add
                    // mode.
                    Response.Redirect("NewsClass.aspx");
                }
                else
                {
                    Label2.Text = Common.UpdateMsg(false);
                    return;
                }
            }
            else 
            {//添加
                if (AddClass(TextBox1.Text.Trim(), TextBox2.Text))
                {
                    Label2.Text = Common.AddMsg(true);
                    // Only the name box is cleared after an add; the description keeps its text.
                    TextBox1.Text = "";
                    bind();
                }
                else
                {
                    Label2.Text = "系统错误，添加失败";
                    return;
                }
            }
        }
        catch { }
    }

    private bool UpdateClass(string name, string des, int id)
    {
        return ClassProvider.Update(name, des, id);
    }
    private bool AddClass(string name, string des)
    {
        return ClassProvider.Add(name, des);
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        int classid = Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());
        // Any subclass row for the class blocks the delete, so subclasses have to be removed
        // first.
        DataTable dt = SubClassProvider.GetByClassID(classid);
        if (dt.Rows.Count > 0)
        {
            Label2.Text = "此分类下有子分类，删除失败，请先删除子分类";
            dt.Dispose();
        }
        else 
        {
            if (ClassProvider.Delete(classid))
            {
                Label2.Text = Common.DelMsg(true);
                bind();
            }
            else
            {
                Label2.Text = Common.DelMsg(false);
            }
        
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // The confirm prompt is attached to the first cell of each data row as it is created.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此分类？无法恢复，请慎重！')");
        }
    }
}
