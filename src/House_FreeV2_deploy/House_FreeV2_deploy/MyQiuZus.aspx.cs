/*
 * Lists the logged-in user's own QiuZu records in a paged grid and lets the user delete them.
 * Page_Load admits only users who have a UserLogin cookie and are not agents; everyone else is
 * redirected to login. SetAspnetpager runs before LoadData so the pager knows the record count
 * when it works out the page window, and paging and deletes both reload through LoadData.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;

public partial class MyQiuZus : System.Web.UI.Page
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
                    if (!Common.ValidaIsAgent(Common.GetCookie("UserLogin").ToString()))
                    {
                        SetAspnetpager();
                        LoadData();
                    }
                    else
                    {
                        Response.Redirect(FormatUrl.LoginUrl());
                    }
                }
                else
                {
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
        }
        catch
        {
        }
    }

    private void SetAspnetpager()
    {
        try
        {
            System.Data.SqlClient.SqlDataReader dr = QiuZuProvider.GetCountsOfUser(Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            dr.Read();
            int count = int.Parse(dr[0].ToString());
            dr.Close();
            dr.Dispose();
            AspNetPager1.RecordCount = count;
        }
        catch
        {
        }
    }

    private void LoadData()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                // StartRecordIndex minus one is passed as the offset, so with 10 per page the
                // third page gives 21 - 1 = 20.
                DataTable dt = QiuZuProvider.GetByUserDT(Common.GetUserID(Common.GetCookie("UserLogin").ToString()), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                dgUsers.DataSource = dt.DefaultView;
                dgUsers.DataBind();
                dt.Dispose();
            }
        }
        catch
        {
        }
    }

    protected void dgUsers_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        try
        {
            // The record id comes from the grid's DataKeys at the clicked row's index.
            long id = long.Parse(dgUsers.DataKeys[e.Item.ItemIndex].ToString());
            if (QiuZuProvider.Delete(id))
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
        {
        }
    }

    protected void dgUsers_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Cell 0 of each data row gets a confirm dialog; cancelling returns false and stops
            // the delete postback, so cell 0 must hold the delete control.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此消息？')");
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadData();
    }
}
