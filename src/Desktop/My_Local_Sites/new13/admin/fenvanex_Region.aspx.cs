/*
 * Admin page for listing, adding, renaming and deleting RegionProvider regions. An ID query value
 * puts the form in edit mode: LoadQuery fills TextBox1 with that region's name, and Button1_Click
 * updates the region and redirects. Without ID, the click adds a region and rebinds the grid. A
 * delete is refused while Area_GetByRegionID returns any row for the region. Most handlers swallow
 * exceptions in empty catch blocks, so a failure shows as a label message only when a provider
 * returns false.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_Region : System.Web.UI.Page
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
                LoadQuery();
            }
        }
    }

    /// <summary>
    /// A non-numeric ID, or an empty table at Rows[0], throws into the empty catch. The textbox
    /// then stays empty and the button keeps its add caption.
    /// </summary>
    private void LoadQuery()
    {
        try
        {
            if (Request.QueryString["ID"] != null)
            {
                int rid = Convert.ToInt32(Request.QueryString["ID"]);
                DataTable dt = RegionProvider.Region_GetSingle(rid);
                TextBox1.Text = dt.Rows[0]["RegionName"].ToString();
                // The caption is switched to the edit label, matching the edit branch in
                // Button1_Click.
                Button1.Text = "修改";
                dt.Dispose();
            }


        }
        catch
        {
        }
    }
    private void bind()
    {
        try
        {
            System.Data.SqlClient.SqlDataReader r = RegionProvider.Region_GetAll();
            // DataBind reads the reader to its end, so the Read that follows returns false and the
            // body normally runs only once.
            do
            {
                dg.DataSource = r;
                dg.DataBind();
            } while (r.Read());
            r.Close();
            r.Dispose();


        }
        catch
        {
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // An ID in the query string means edit mode. The same value picks which region is
            // updated.
            if (Request.QueryString["ID"] != null)
            {


                int rid = Convert.ToInt32(Request.QueryString["ID"]);


                if (UpdateRegion(TextBox1.Text.Trim(), rid))
                {
                    // After a successful update the page reloads as Region.aspx with no ID, which
                    // is add mode.
                    Response.Redirect("Region.aspx");
                }
                else
                {
                    Label2.Text = "系统错误，更新失败"; return;
                }
            }
            else
            {
                if (AddRegion(TextBox1.Text.Trim()))
                {
                    Label2.Text = "添加成功";
                    // Clearing the box and rebinding shows the new region and makes the form ready
                    // for the next one.
                    TextBox1.Text = "";
                    bind();
                }
                else
                {
                    Label2.Text = "系统错误，添加失败"; return;
                }

            }

        }
        catch
        {
        }
    }

    /// <summary>
    /// Any provider exception becomes false, so the caller shows its failure label.
    /// </summary>
    private bool UpdateRegion(string name, int id)
    {
        try
        {
            return RegionProvider.Region_Update(name, id);

        }
        catch
        {
            return false;
        }
    }
    private bool AddRegion(string name)
    {
        try
        {
            return RegionProvider.Region_Add(name);

        }
        catch
        {
            return false;
        }
    }


    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        try
        {


            int rid = Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());


            //如果此分类下存在子分类则不删除
            System.Data.SqlClient.SqlDataReader r1 = RegionProvider.Area_GetByRegionID(rid);
            // hasChild is taken from HasRows, and the reader is closed in the finally block before
            // the check is used.
            bool hasChild;
            try
            {
                r1.Read();
                hasChild = r1.HasRows;
            }
            finally
            {
                r1.Close();
                r1.Dispose();
            }
            if (hasChild)
            {
                Label2.Text = "此分类下有子分类，删除失败，请先删除子分类";
                r1.Close();
                r1.Dispose();
                return;
            }


            // Only regions with no rows from Area_GetByRegionID reach this delete.
            if (RegionProvider.Region_Delete(rid))
            {
                Label2.Text = "分类已删除";
                bind();
            }
            else
            {
                Label2.Text = "系统错误，分类删除失败"; return;
            }


        }
        catch
        {
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此分类？无法恢复，请慎重！')");

        }
    }
}
