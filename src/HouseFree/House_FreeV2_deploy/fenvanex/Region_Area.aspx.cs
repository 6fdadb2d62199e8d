/*
 * Manages the areas of one region for an admin. With gid in the query, the page lists that
 * region's areas and adds new ones. With aid, it loads one area's name for editing. bind and
 * LoadQuery fill the page on the first request. Button1_Click chooses between adding and updating
 * by which key is the only query value present. Both paths show the parent region's name linked
 * back to Region.aspx.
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

public partial class fenvanex_Region_Area : System.Web.UI.Page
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
    private void bind()
    {
        // Any exception while binding, such as a non-numeric gid or a missing region row, is
        // swallowed, and the grid is left unbound.
        try
        {
            if (Request.QueryString["gid"] != null)
            {
                int gid = Convert.ToInt32(Request.QueryString["gid"].ToString());
                DataTable dt = RegionProvider.Region_GetSingle(gid);
                hlclassname.Text = dt.Rows[0]["RegionName"].ToString();
                hlclassname.NavigateUrl = "Region.aspx";
                SqlDataReader dar = RegionProvider.Area_GetByRegionID(gid);
                do
                {
                    dg.DataSource = dar;
                    dg.DataBind();
                }
                while (dar.Read());
                // The reader is closed after binding to release its connection.
                dar.Close();
                dar.Dispose();
                dt.Dispose();
            }
        }
        catch
        {
        }
    }
    private void LoadQuery()
    {
        if (Request.QueryString["aid"] != null)
        {
            // When aid is present, the button caption switches to the edit wording.
            Button1.Text = "修改";
            int aid = Convert.ToInt32(Request.QueryString["aid"].ToString());
            DataTable dt = RegionProvider.Area_GetSingle(aid);
            TextBox1.Text = dt.Rows[0]["AreaName"].ToString();
            // The area's RegionID is used to look up the parent region for the header link.
            int cid = int.Parse(dt.Rows[0]["RegionID"].ToString());
            DataTable dt2 = RegionProvider.Region_GetSingle(cid);
            hlclassname.Text = dt2.Rows[0]["RegionName"].ToString();
            hlclassname.NavigateUrl = "Region.aspx";
            dt.Dispose();
            dt2.Dispose();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Count == 1 makes the add and update branches exclusive, so a URL carrying both gid and
        // aid does neither.
        if (Request.QueryString["gid"] != null && Request.QueryString.Count == 1)
        {
            if (TextBox1.Text.Trim().Length > 0)
            {
                int gid = Convert.ToInt32(Request.QueryString["gid"]);
                if (RegionProvider.Area_Add(gid, TextBox1.Text.Trim()))
                {
                    // Redirecting after an add reloads the list and stops a browser refresh from
                    // adding the area again.
                    Response.Redirect("Region_Area.aspx?gid=" + gid.ToString());
                }
                else
                {
                    Label2.Text = "系统错误，商圈添加失败";
                    return;
                }
            }
        }
        if (Request.QueryString["aid"] != null && Request.QueryString.Count == 1)
        {
            if (TextBox1.Text.Trim().Length > 0)
            {
                int aid = Convert.ToInt32(Request.QueryString["aid"]);
                if (RegionProvider.Area_Update(TextBox1.Text.Trim(), aid))
                {
                    // Going back two history entries skips the edit page and its own postback.
                    Response.Write("<script>javascript:history.go(-2);</script>");
                }
                else
                {
                    Label2.Text = "系统错误，商圈更新失败";
                }
            }
        }
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // Although named gid, this holds the area ID from the grid's DataKeys.
        int gid = Convert.ToInt32(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (RegionProvider.Area_Delete(gid))
        {
            Label2.Text = "商圈已删除";
            // Rebinding reads gid from the query again, so the list stays on the same region.
            bind();
        }
        else
        {
            Label2.Text = "系统错误，商圈删除失败";
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此商圈？无法恢复，请慎重！')");
        }
    }
}
