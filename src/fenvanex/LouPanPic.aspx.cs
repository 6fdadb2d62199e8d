/*
 * Admin page that lists LouPan pictures one page at a time through AspNetPager and deletes them
 * singly or in batches. The login check matches the other admin pages. On the first load,
 * SetAspNetPager sets the pager's RecordCount from GetCountOfAll, BindCounts shows that total, and
 * BindGrid fetches only the rows for the current pager page. SetAspNetPager must run before
 * BindGrid because BindAll reads StartRecordIndex, which depends on RecordCount.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;

public partial class fenvanex_LouPanPic : System.Web.UI.Page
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
                Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                this.SetAspNetPager();
                BindCounts();
                BindGrid();
            }
        }
    }
    private void BindCounts()
    {
        // GetCountOfAll returns a one-row, one-column table; cell [0][0] holds the total.
        DataTable dt = LouPanPicProvider.GetCountOfAll();
        this.lblallcount.Text = dt.Rows[0][0].ToString();
        dt.Dispose();
    }
    private void BindAll()
    {
        // StartRecordIndex is 1-based, so subtracting 1 gives a zero-based offset. For example,
        // page 3 with PageSize 10 gives StartRecordIndex 21 and offset 20.
        DataTable dt = LouPanPicProvider.GetAll(this.AspNetPager1.StartRecordIndex-1, AspNetPager1.PageSize);
        this.dg.DataSource = dt.DefaultView;
        this.dg.DataBind();
        dt.Dispose();
    }
    private void SetAspNetPager()
    {
        DataTable dt = LouPanPicProvider.GetCountOfAll();
        int n = int.Parse(dt.Rows[0][0].ToString());
        this.AspNetPager1.RecordCount = n;
        dt.Dispose();
    }


    private void BindGrid()
    {
        BindAll();
    }
    /// <summary>
    /// Deletes the row whose key matches the clicked item. The grid is rebound only when the delete
    /// succeeds; the label shows the DelMsg text either way.
    /// </summary>
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        Int64 no = Int64.Parse(this.dg.DataKeys[e.Item.ItemIndex].ToString());
        if (LouPanPicProvider.Delete(no))
        {
            this.Label2.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            this.Label2.Text = Common.DelMsg(false);
        }
    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Puts a confirm prompt on the first cell of data rows only; header and footer rows
            // are skipped. Answering "cancel" stops the delete postback.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        this.dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The result of each Delete is ignored, and the grid is rebound once after the loop.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox chk = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (chk.Checked)
            {
                LouPanPicProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
            }
        }
        BindGrid();
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // The pager has already moved its page index, so rebinding fetches the new slice.
        BindGrid();
    }
}
