/*
 * Lists the signed-in user's questions page by page through `AspNetPager1`, with delete and
 * marking buttons. On the first request it adds confirm prompts to the two buttons. It gives the
 * pager the user's total count before `LoadData` reads one page using the pager's start index and
 * page size. Delete, marking and page changes all reload the current page through `LoadData`.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MyAsk : System.Web.UI.Page
{
    /// <summary>
    /// Result message from delete or marking, rendered by the markup.
    /// </summary>
    public string Tip;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if(!IsPostBack)
            {
                if (Common.GetCookie("UserLogin") != "")
                {
                    Button1.Attributes.Add("onclick", "javascript:return confirm('确定标志选中问题为已解决吗？')");
                    Button2.Attributes.Add("onclick", "javascript:return confirm('确定标志选中问题为未解决吗？')");
                    // Must run before `LoadData`, which reads its page window from the pager's
                    // record count and position.
                    SetAspnetpager();
                    LoadData();
                }
                else
                {
                    Response.Redirect(FormatUrl.LoginUrl());
                }
            }
        }
        catch
        {}
    }

    private void SetAspnetpager()
    {
        try
        {
            DataTable dtComments = NewsProvider.GetCountsOfByUser(Common.GetUserID(Common.GetCookie("UserLogin").ToString()));
            // With no rows both marking buttons are hidden, but `Rows[0]` then throws, so
            // `RecordCount` is left unset.
            if(dtComments.Rows.Count==0)
            {
                Button1.Visible = Button2.Visible = false;
            }
            int icount = int.Parse(dtComments.Rows[0][0].ToString());
            this.AspNetPager1.RecordCount = icount;
            dtComments.Dispose();
        }
        catch
        {}
    }

    private void LoadData()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                // The pager's start index minus one is passed as the offset with the page size. A
                // start of 21 with page size 10 asks the provider for rows from offset 20, ten of
                // them.
                DataTable dt = NewsProvider.GetByUser(Common.GetUserID(Common.GetCookie("UserLogin").ToString()), AspNetPager1.StartRecordIndex - 1, AspNetPager1.PageSize);
                this.dgUsers.DataSource = dt.DefaultView;
                this.dgUsers.DataBind();
                dt.Dispose();
            }
        }
        catch
        {}
    }
    protected void dgUsers_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        try
        {
            // `DataKeys` is indexed by the item's position, so the key is the row's id on the
            // current page.
            long iID = long.Parse(this.dgUsers.DataKeys[e.Item.ItemIndex].ToString());
            if (NewsProvider.Delete(iID))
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
        {}
    }
    protected void dgUsers_ItemCreated(object sender, DataGridItemEventArgs e)
    {
			// Only data rows get the delete confirm; header, footer and other item types are
			// skipped.
			if ( (e.Item.ItemType == ListItemType.Item) ||
				(e.Item.ItemType == ListItemType.AlternatingItem) )
			{
				// Add a confirm on Delete button
				e.Item.Cells[0].Attributes.Add(
					"onclick", "javascript:return confirm('确定删除此问题？')" );
			}
    }
		
    /// <summary>
    /// Marks each row whose `RadioButton1` is checked as finished. It reloads after every success
    /// and stops at the first failed update with an error `Tip`.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < this.dgUsers.Items.Count; i++)
        {
            RadioButton rd = (RadioButton)this.dgUsers.Items[i].FindControl("RadioButton1");
            if (rd.Checked)
            {
                long id = Convert.ToInt64(this.dgUsers.DataKeys[i].ToString());
                if (NewsProvider.UpdateIsFinish(id, true))
                {
                    Tip = "标志成功";
                    LoadData();
                }
                else
                {
                    Tip = "很抱歉，系统出错，标志失败，请联系管理员，谢谢！";
                    return;

                }

            }

        }

    }
    /// <summary>
    /// Reloads using the pager's new start index; the record count set on first load stays as is.
    /// </summary>
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        LoadData();
    }
    /// <summary>
    /// Only the exact string "True" gets red markup; anything else renders as plain text.
    /// </summary>
    public string FilterIsFinished(string str)
    {
        if (str == "True")
            return "<font color=red>已解决</font>";
        else
            return "未解决";

    }
    /// <summary>
    /// Same loop as `Button1_Click`, but it sets the finished flag to false.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < this.dgUsers.Items.Count; i++)
        {
            RadioButton rd = (RadioButton)this.dgUsers.Items[i].FindControl("RadioButton1");
            if (rd.Checked)
            {
                long id = Convert.ToInt64(this.dgUsers.DataKeys[i].ToString());
                if (NewsProvider.UpdateIsFinish(id, false))
                {
                    Tip = "标志成功";
                    LoadData();
                }
                else
                {
                    Tip = "很抱歉，系统出错，标志失败，请联系管理员，谢谢！";
                    return;

                }

            }

        }

    }
}
