/*
 * Admin page that lists LouPanHuXingProvider records in a grid paged by AspNetPager1, shows their
 * total, and deletes records one at a time or by ticked check boxes. SetAspNetPager and BindCounts
 * each read the same total, and BindGrid fetches the page the pager points at. Access needs a
 * non-empty AdminLogin cookie.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_LouPanHuXing : System.Web.UI.Page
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
                // The pager count must be set before BindGrid, because BindAll reads the pager's
                // start index and page size.
                SetAspNetPager();
                BindCounts();
                BindGrid();
            }
        }
    }
    private void BindCounts()
    {
        DataTable dt = LouPanHuXingProvider.GetCountsOfAll();
        lblallcount.Text = dt.Rows[0][0].ToString();
        dt.Dispose();
    }
    private void BindAll()
    {
        // The pager's 1-based start index minus 1 is the row offset; page 2 with PageSize 10
        // starts at offset 10.
        DataTable dt = LouPanHuXingProvider.GetAll(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void SetAspNetPager()
    {
        DataTable dt = LouPanHuXingProvider.GetCountsOfAll();
        int counts = int.Parse(dt.Rows[0][0].ToString());

        AspNetPager1.RecordCount = counts;
        dt.Dispose();
    }
    private void BindGrid()
    {
        BindAll();
    }


    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        long louid = long.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        // After a delete only the grid is rebound; the total label and pager count keep their
        // earlier values.
        if (LouPanHuXingProvider.Delete(louid))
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
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    /// <summary>
    /// Sets the grid's own page index and rebinds; the rows fetched still follow AspNetPager1.
    /// </summary>
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void Button1_Click(object sender, EventArgs e)   //删除
    {
        // Each ticked CheckBox1 deletes the record whose data key sits at the same index as its
        // row.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (cb.Checked)
            { LouPanHuXingProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString())); }
        }
        BindGrid();
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        BindGrid();
    }
}
