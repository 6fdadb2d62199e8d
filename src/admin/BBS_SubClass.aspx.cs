/*
 * Manages sub-boards of forum boards through BBSSubClassProvider. The query string sets the mode:
 * ClassID alone lists that board's sub-boards and allows adding, and SubClassID alone loads one
 * sub-board for editing. Button1_Click checks each mode together with QueryString.Count == 1, so a
 * request that carries both keys, or any extra key, saves nothing. DropDownList1 is filled from
 * all boards, and its value is the parent board id saved in both modes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_BBS_SubClass : System.Web.UI.Page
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
                // The date defaults to the current time when there is no query or a ClassID is
                // given. In edit mode, LoadQuery supplies the stored date.
                if (Request.QueryString.Count == 0 || Request.QueryString["ClassID"] != null)
                    tbadddate.Text = DateTime.Now.ToString();
                // LoadDDL must run before bind and LoadQuery, because both set
                // DropDownList1.SelectedValue, which needs the items to exist first.
                LoadDDL();
                bind();
                LoadQuery();
            }
        }
    }

    private void LoadDDL()
    {
        DataTable DT = BBSClassProvider.GetAll();
        DropDownList1.DataSource = DT.DefaultView;
        DropDownList1.DataTextField = "CName";
        DropDownList1.DataValueField = "Cid";
        DropDownList1.DataBind();
        DT.Dispose();
    }

    private void bind()
    {
        if (Request.QueryString["ClassID"] != null)
        {
            int cid = Convert.ToInt32(Request.QueryString["ClassID"].ToString());
            DataTable dt = BBSSubClassProvider.GetByCid(cid);
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            // This preselects the parent board from the URL. Setting SelectedValue to a value that
            // is not in the list throws ArgumentOutOfRangeException.
            DropDownList1.SelectedValue = cid.ToString();
            dt.Dispose();
        }
    }

    private void LoadQuery()
    {
        if (Request.QueryString["SubClassID"] != null)
        {
            Button2.Text = "修改";
            int id = Convert.ToInt32(Request.QueryString["SubClassID"].ToString());
            DataTable dt = BBSSubClassProvider.GetSingle(id);
            tbcname.Text = dt.Rows[0]["SName"].ToString();
            tbdes.Text = dt.Rows[0]["Des"].ToString();
            tbadddate.Text = dt.Rows[0]["AddDate"].ToString();
            tbuid.Text = dt.Rows[0]["OwnerUid"].ToString();
            // In edit mode the dropdown shows the sub-board's stored parent instead of one from
            // the URL.
            this.DropDownList1.SelectedValue = dt.Rows[0]["Cid"].ToString();
            dt.Dispose();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string subclassbame = tbcname.Text.Trim();
        string ownerid = tbuid.Text.Trim();
        DateTime adddate = DateTime.Parse(tbadddate.Text.Trim());
        string description = tbdes.Text.Trim().Replace("\n", "<br>").Replace(" ", "&nbsp;");
        // The parent id comes from the dropdown, not from the URL, so an add can file the
        // sub-board under a board other than the one named by ClassID.
        int cid = int.Parse(DropDownList1.SelectedValue);
        if (Request.QueryString["ClassID"] != null && Request.QueryString.Count == 1)
        {
            if (tbcname.Text.Trim().Length > 0)
            {
                // The ClassID from the URL is used only to redirect back to the same listing after
                // a successful add.
                int classid = Convert.ToInt32(Request.QueryString["ClassID"]);
                if (BBSSubClassProvider.Add(cid, subclassbame, ownerid, description, adddate))
                {
                    Response.Redirect("BBS_SubClass.aspx?ClassID=" + classid.ToString());
                }
                else
                {
                    Label2.Text = Common.AddMsg(false);
                }
            }

        }

        if (Request.QueryString["SubClassID"] != null && Request.QueryString.Count == 1)
        {
            if (tbcname.Text.Trim().Length > 0)
            {
                int subclassid = Convert.ToInt32(Request.QueryString["SubClassID"]);
                if (BBSSubClassProvider.Update(cid, subclassbame,  ownerid, adddate, description, subclassid))
                {
                    // history.go(-2) steps back over both the postback and the edit page,
                    // returning to the page that opened the editor.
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


        // DataKeys gives the sub-board id. Unlike board deletion, no check for dependent rows is
        // made here.
        int uid = Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (BBSSubClassProvider.Delete(uid))
        {
            Label2.Text = Common.DelMsg(true);
            // bind refreshes the grid only when ClassID is present in the URL.
            bind();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }



    }


    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the confirmation. Cancelling it stops the delete postback from the
        // first cell.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此子版块？无法恢复，请慎重！')");
        }
    }

    protected void dg_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
    }
}
