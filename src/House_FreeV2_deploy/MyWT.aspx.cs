/*
 * Lists the records WeiTouProvider holds for the logged-in user, one page at a time, in a
 * DataGrid, and lets the user delete them. Only users accepted by Common.ValidaIsAgent see data,
 * and visitors without the login cookie are sent to login. SetAspnetpager gives the pager the
 * total count before LoadData fetches a page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MyWT : System.Web.UI.Page
{
    public string Tip;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
				if (Common.GetCookie("UserLogin") != "")
				{
					if (Common.ValidaIsAgent(Common.GetCookie("UserLogin").ToString()))
					{
						SetAspnetpager();
						LoadData();
					}
				}
				else
					Response.Redirect(FormatUrl.LoginUrl());
            }
        }
        catch
        { }
    }
    private void SetAspnetpager()
    {
        try
        {
            // The pager needs RecordCount before LoadData reads its start index and page size.
            DataTable dt = WeiTouProvider.GetCountsOfByUserID(Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            int ct = int.Parse(dt.Rows[0][0].ToString());
            dt.Dispose();
            AspNetPager1.RecordCount = ct;
        }
        catch
        { }
    }
    private void LoadData()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                // The pager's start index is turned into an offset by subtracting 1, so the
                // provider gets that offset and the page size.
                DataTable dt = WeiTouProvider.GetByUserIDDT(Common.GetUserID(Common.GetCookie("UserLogin").ToString()),
                                AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dgUsers.DataSource = dt.DefaultView;
                dgUsers.DataBind();
                dt.Dispose();
            }
        }
        catch
        { }
    }
    protected void dgUsers_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        try
        {
            // DataKeys holds each row's key, and the clicked row's index selects it; a successful
            // delete reloads the current page.
            int itemp = int.Parse(dgUsers.DataKeys[e.Item.ItemIndex].ToString());
            if (WeiTouProvider.Delete(itemp))
            {
                Tip = Common.DelMsg(true);
                LoadData();
            }
            else
            {
                Tip = Common.DelMsg(false);
                return;
            }
        }
        catch
        { }
    }
    protected void dgUsers_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // Adds a browser confirm to the first cell of data rows so the delete posts back only if
        // the user confirms; header and footer rows are skipped.
        if (e.Item.ItemType == ListItemType.Item | e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此消息？')");
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadData();
    }
}
