/*
 * Admin page that lists LouPanCommProvider records in a DataGrid paged by AspNetPager1, and
 * deletes them one row at a time or by checked boxes. The first load checks the AdminLogin cookie,
 * sets the pager's record count, then binds the current page. BindAll takes its offset and size
 * from the pager, and every page change and delete calls it again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_LouPans_Comm : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty AdminLogin cookie counts as not logged in. The script sends the parent frame to
        // login.aspx, and Response.End stops the rest of the page.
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
                // The record count must be set before BindAll, so that the pager's
                // StartRecordIndex and PageSize describe a real page.
                SetAspNetPager();
                BindAll();

            }
        }
    }
    private void SetAspNetPager()
    {
        DataTable dt = LouPanCommProvider.GetCountOfAll();
        // The total is the first cell of the first row. An empty table throws here.
        AspNetPager1.RecordCount = int.Parse(dt.Rows[0][0].ToString());
        dt.Dispose();
    }

    private void BindAll()
    {
        // StartRecordIndex is 1-based, so subtracting 1 gives a zero-based offset. For example,
        // page 3 with PageSize 10 starts at 21 and gives offset 20.
        DataTable dt = LouPanCommProvider.GetAll(AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        BindAll();
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys is indexed by the row's position on the current page, which is the clicked
        // item's ItemIndex.
        int cid = int.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());

        if (LouPanCommProvider.Delete(cid))
        {
            Label2.Text = Common.DelMsg(true);
            BindAll();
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
            // Cell 0 gets a client-side confirm. Answering no returns false, which cancels the
            // click, so no delete postback is sent.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");

        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        dg.CurrentPageIndex = e.NewPageIndex;
        BindAll();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Items and DataKeys share one order, so index i pairs each checkbox with its row key.
        // Each Delete result is ignored.
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");

            if (cb.Checked)
            {

                LouPanCommProvider.Delete(Convert.ToInt32(dg.DataKeys[i].ToString()));

            }

        }
        BindAll();
    }
}
