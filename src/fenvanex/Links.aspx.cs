/*
 * Moderates links in the admin area. After the admin cookie check, the first load shows how many
 * links are waiting for audit and binds the grid to the set chosen by the action query value.
 * Every bind fetches the whole matching table, and dg_PageIndexChanged only moves the grid's page
 * index over it. Single deletes, bulk deletes and bulk audits act on rows through their DataKeys,
 * then rebind with the same filter through BindGrid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_Links : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            // Response.End stops the request for a visitor without the admin cookie.
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
            return;
        }
        // On postbacks the confirmation attributes and the grid rows come back from view state.
        if (!IsPostBack)
        {
            Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
            Button2.Attributes.Add("onclick", "javascript:return confirm('确定要审核所选中的信息？')");
            BindCounts();
            BindGrid();
        }
    }
    private void BindCounts()
    {
        // Counted only on the first load; later deletes and audits don't refresh this label.
        DataTable dtAuditedCounts = LinkProvider.GetCountsOfByIsAudited(false);
        lblnoaudited.Text = dtAuditedCounts.Rows[0][0].ToString();
        dtAuditedCounts.Dispose();
    }
    private void BindByAudited(bool isAudited)
    {
        DataTable dt = LinkProvider.GetByIsAudited(isAudited);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindAll()
    {
        DataTable dt = LinkProvider.GetAll();
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindGrid()
    {
        // The values audited, noaudited and all each bind the matching set and highlight their
        // link in bold red. Any other action value binds nothing and highlights nothing, and no
        // action at all behaves like all.
        if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            switch (action)
            {
                case "audited":
                    BindByAudited(true);
                    hlaudited.ForeColor = System.Drawing.Color.Red;
                    hlaudited.Font.Bold = true;
                    break;
                case "noaudited":
                    BindByAudited(false);
                    hlnoaudited.ForeColor = System.Drawing.Color.Red;
                    hlnoaudited.Font.Bold = true;
                    break;
                case "all":
                    BindAll();
                    hlall.ForeColor = System.Drawing.Color.Red;
                    hlall.Font.Bold = true;
                    break;
                default:
                    break;
            }
        }
        else
        {
            BindAll();
            hlall.ForeColor = System.Drawing.Color.Red;
            hlall.Font.Bold = true;
        }
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        int infoID = int.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        // On failure the grid is left as it was and only the message changes.
        if (LinkProvider.Delete(infoID))
        {
            Label2.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the confirmation on their first cell.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The new index has to be set before BindGrid, because the grid takes that page out of the
        // table it is bound to.
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Item i and DataKeys[i] describe the same row, since the grid is rebuilt from view state
        // on postback. Keys are converted with Convert.ToInt32.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                LinkProvider.Delete(Convert.ToInt32(dg.DataKeys[i].ToString()));
            }
        }
        BindGrid();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb2 = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (cb2.Checked)
            {
                // Checked rows are set to audited; nothing here clears the flag.
                LinkProvider.AuditedLinks(Convert.ToInt32(dg.DataKeys[i].ToString()), true);
            }
        }
        BindGrid();
    }
}
