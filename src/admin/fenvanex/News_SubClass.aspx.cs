/*
 * Manages news sub-categories through SubClassProvider, and ClassProvider supplies the parent
 * category's name for hlclassname. As on the forum pages, ClassID alone lists and adds
 * sub-categories, and SubClassID alone loads one for editing. Button1_Click acts only when exactly
 * one query key is present. Successful adds redirect back to the list, successful edits go back
 * two browser history steps, and deletes rebind the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_News_SubClass : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty AdminLogin cookie sends the parent window to the login page, and Response.End
        // stops further processing.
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

    private void bind()
    {
        if (Request.QueryString["ClassID"] != null)
        {
            int classid = Convert.ToInt32(Request.QueryString["ClassID"].ToString());
            DataTable dt = SubClassProvider.GetByClassID(classid);
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
            // A second lookup by the same ClassID gets the parent category's name. The link leads
            // back to the category list.
            hlclassname.Text = ClassProvider.GetSingle(classid).Rows[0]["ClassName"].ToString();
            hlclassname.NavigateUrl = "NewsClass.aspx";
        }
    }

    private void LoadQuery()
    {
        if (Request.QueryString["SubClassID"] != null)
        {
            Button1.Text = "修改";
            int subclassid = Convert.ToInt32(Request.QueryString["SubClassID"].ToString());
            DataTable dt = SubClassProvider.GetSingle(subclassid);
            TextBox1.Text = dt.Rows[0]["SubClassName"].ToString();
            TextBox2.Text = dt.Rows[0]["Description"].ToString();

            // In edit mode the URL carries only SubClassID, so the parent category id is taken
            // from the stored row.
            int classid = int.Parse(dt.Rows[0]["ClassID"].ToString());
            DataTable dt1 = ClassProvider.GetSingle(classid);
            hlclassname.Text = dt1.Rows[0]["ClassName"].ToString();
            hlclassname.NavigateUrl = "News_SubClass.aspx";
            dt.Dispose();
            dt1.Dispose();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // ClassID as the only key means add mode. Extra keys skip the save without a message.
        if (Request.QueryString["ClassID"] != null && Request.QueryString.Count == 1)//添加
        {
            if (TextBox1.Text.Trim().Length > 0)
            {
                int classid = Convert.ToInt32(Request.QueryString["ClassID"]);
                // Add takes only the category id, name and description. Empty names are skipped
                // above with no message.
                if (SubClassProvider.Add(classid, TextBox1.Text.Trim(), TextBox2.Text.Trim()))
                {
                    // Redirecting instead of rebinding clears the form and shows the new row in
                    // the list.
                    Response.Redirect("News_SubClass.aspx?ClassID=" + classid.ToString());
                }
                else
                {
                    Label2.Text = Common.AddMsg(false);
                }
            }

        }

        // SubClassID as the only key means edit mode. An empty name does nothing.
        if (Request.QueryString["SubClassID"] != null && Request.QueryString.Count == 1)//修改
        {
            if (TextBox1.Text.Trim().Length > 0)
            {
                int subclassid = Convert.ToInt32(Request.QueryString["SubClassID"]);
                if (SubClassProvider.Update(this.TextBox1.Text.Trim(), TextBox2.Text.Trim(), subclassid))
                {
                    // history.go(-2) steps back over both the postback and the edit page.
                    Response.Write("<script>javascript:history.go(-2);</script>");
                }
                else
                {
                    Label2.Text = Common.UpdateMsg(false);
                }
            }
            else
            {

            }
        }

    }

    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {


        // DataKeys gives the sub-category id for the clicked row.
        int uid = Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (SubClassProvider.Delete(uid))
        {
            Label2.Text = Common.DelMsg(true);
            // The grid is refreshed only when the URL has ClassID, because bind reads it.
            bind();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }



    }


    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the confirmation, and cancelling it stops the delete postback.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此分类？无法恢复，请慎重！')");
        }
    }

    protected void dg_ItemDataBound(object sender, DataGridItemEventArgs e)
    {

    }
}
