/*
 * Admin list of records fetched through TGProvider and filtered by the query string. An action
 * value other than "all" filters by type; otherwise an lpid value filters by that id; otherwise
 * every record is shown. Page_Load picks the loader on the first request, and RebindGrid repeats
 * the same choice after paging or deleting, so the filter survives postbacks. Rows are deleted one
 * at a time through the grid's delete command, or in bulk through checked boxes and Button1. Load
 * errors are swallowed and leave the grid unbound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_LPTG : System.Web.UI.Page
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

            // The browser confirm runs before the postback, and returning false cancels the bulk
            // delete.
            Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
            if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() != "all")
            {
                LoadQuery();
            }
            else if (Request.QueryString["lpid"] != null)
            {
                LoadByLPID();
            }
            else
            {
                BindGrid();
            }
        }
    }

    private void LoadByLPID()
    {
        try
        {

            if (Request.QueryString["lpid"] != null)
            {
                // A non-numeric lpid makes int.Parse throw, and the catch below leaves the grid
                // unbound.
                int lpid =int.Parse( Request.QueryString["lpid"].ToString());
                DataTable dt = TGProvider.GetTGByLPIDDT(lpid);
                dg.DataSource = dt.DefaultView;
                dg.DataBind();
                dt.Dispose();
            }
        }
        catch
        {
            
        }
    }
    /// <summary>
    /// 按类型查询
    /// </summary>
    private void LoadQuery()
    {
        try
        {
            if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString()!="all")
            {

                LoadByType(Request.QueryString["action"].ToString());
            }
            if (Request.QueryString["action"].ToString() == "all")
                BindGrid();
        }
        catch
        {
            
        }
    }
    /// <summary>
    /// 筛选标题类型
    /// </summary>
    public string FilterType(string type)
    {
        // Maps the four known type codes to their display labels. Any other code, including null,
        // gives an empty string.
        if (type == "kft")
            return "看房团";
        else if (type == "gft")
            return "购房团";
        else if (type == "lx")
            return "和我联系";
        else if (type == "jls")
            return "寄楼书";
        else
            return "";
    }

    /// <summary>
    /// 按类型加载
    /// </summary>
    private void LoadByType(string type)
    {
        try
        {
            DataTable dt = TGProvider.GetTGByType(type);
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    private void BindGrid()
    {
        try
        {
            DataTable dt = TGProvider.GetAllTGDT();
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        catch
        {
        }
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {

        // DataKeys and ItemIndex both count rows on the current page only, so this picks the
        // clicked row's key on any page.
        int id = int.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (TGProvider.DeleteTG(id))
        {
            Label2.Text = Common.DelMsg(true);
            RebindGrid();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Only data rows get the confirm on their first cell; header, footer and pager rows do
            // not.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");

        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The new index must be set before rebinding, because DataBind renders the page that
        // CurrentPageIndex names.
        dg.CurrentPageIndex = e.NewPageIndex;
        RebindGrid();
    }
    private void RebindGrid()
    {
        if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() != "all")
            LoadQuery();
        else if (Request.QueryString["lpid"] != null)
            LoadByLPID();
        else
            BindGrid();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Items and DataKeys share one index per row on the current page, so only checked rows
        // shown on that page are deleted. The DeleteTG results are ignored, and the grid is
        // rebound once after the loop.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (cb.Checked)
            {
                TGProvider.DeleteTG(Convert.ToInt32(dg.DataKeys[i].ToString()));
            }
        }
        RebindGrid();
    }
}
