/*
 * Lets an admin list, add, edit and delete top-level forum boards through BBSClassProvider, and
 * bind refills the grid after each successful add or delete. Page_Load turns away requests that
 * lack the AdminLogin cookie. On first load it fills the grid, and when a ClassID query value is
 * present it loads that board into the form for editing. Button1_Click uses the same ClassID value
 * to choose between update and add. dg_DeleteCommand refuses to delete a board that still has
 * sub-boards.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_BBS_Class : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty AdminLogin cookie means no admin session. The script moves the parent window to
        // the login page, and Response.End stops the rest of the page from running.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            // This runs only on the first load, so a postback keeps what the admin typed instead
            // of reloading stored values.
            if (!IsPostBack)
            {
                // The add date defaults to the current time. LoadQuery overwrites it in edit mode
                // because it runs afterwards.
                this.tbadddate.Text = DateTime.Now.ToString();
                bind();
                LoadQuery();
            }
        }
    }

    private void LoadQuery()
    {

        // A ClassID value means edit mode. Convert.ToInt32 throws on a non-numeric value, and
        // Rows[0] assumes a board with that id exists.
        if (Request.QueryString["ClassID"] != null)
        {
            int id = Convert.ToInt32(Request.QueryString["ClassID"]);
            DataTable dt = BBSClassProvider.GetSingle(id);
            tbcname.Text = dt.Rows[0]["CName"].ToString();
            tbdes.Text = dt.Rows[0]["Des"].ToString();
            tbuid.Text = dt.Rows[0]["OwnerUid"].ToString();
            tbadddate.Text = dt.Rows[0]["AddDate"].ToString();
            Button1.Text = "修改";
            dt.Dispose();
        }

    }

    private void bind()
    {
        DataTable dt = BBSClassProvider.GetAll();
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            string name = tbcname.Text.Trim();
            // Newlines become <br> and spaces become &nbsp;, so the description keeps its line
            // breaks and spacing when it is written out as HTML.
            string des = tbdes.Text.Trim().Replace("\n", "<br>").Replace(" ", "&nbsp;");
            string uid = tbuid.Text.Trim();
            // DateTime.Parse throws on an unreadable date. The empty catch then ends the handler
            // without setting any message.
            DateTime adddate = DateTime.Parse(tbadddate.Text.Trim());
            // A name must be at least two characters after trimming. For example, "A" has Length
            // 1, so nothing is saved and no message is shown.
            if (name.Length > 1)
            {
                if (Request.QueryString["ClassID"] != null)
                {
                    int id = Convert.ToInt32(Request.QueryString["ClassID"]);
                    if (UpdateClass(name, des, uid, id, adddate))
                    {

                        // A successful update redirects to the page without ClassID, which leaves
                        // edit mode and shows the refreshed list.
                        Response.Redirect("BBS_Class.aspx");
                    }
                    else
                    {
                        Label2.Text = Common.UpdateMsg(false);
                    }
                }
                else
                {
                    if (AddClass(name, des, adddate, uid))
                    {

                        Label2.Text = Common.AddMsg(true);
                        // After an add, the form is cleared for the next entry and the grid is
                        // rebound so the new board appears.
                        this.tbcname.Text = "";
                        this.tbdes.Text = "";
                        tbadddate.Text = DateTime.Now.ToString();
                        tbuid.Text = "";

                        bind();
                    }
                    else
                    {
                        Label2.Text = "系统错误，添加失败";
                    }
                }
            }
        }
        catch
        {
        }

    }

    private bool UpdateClass(string name,string des,string uid, int id,DateTime adate)
    {
        // The provider takes its arguments in a different order from this method: name, uid, date,
        // des, then id.
        return BBSClassProvider.Update(name,  uid,adate,des, id);
    }

    private bool AddClass(string name,string des ,DateTime adate ,string uid)
    {
        return BBSClassProvider.Add(name,uid,adate,des);
    }

    

    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {

        // DataKeys holds each row's key, so the value read here is a board id, despite the
        // variable name.
        int uid = Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());
        DataTable dt = BBSSubClassProvider.GetByCid(uid);
        // The board is deleted only when BBSSubClassProvider.GetByCid finds no sub-boards under
        // it.
        if (dt.Rows.Count > 0)
        {
            Label2.Text = "此版块下有子版块，删除失败，请先删除子版块";
            dt.Dispose();
        }
        else
        {
            if (BBSClassProvider.Delete(uid))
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
        // Only data rows get the confirmation, not the header or footer. Returning false from
        // confirm cancels the click in the first cell, so no delete postback is sent.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此版块？无法恢复，请慎重！')");
        }
    }
}
