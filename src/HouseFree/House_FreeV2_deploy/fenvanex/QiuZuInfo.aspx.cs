/*
 * Lists QiuZu records for an admin, filtered by the action query value, with batch delete, batch
 * audit, single-row delete and paging. After checking the login cookie, the first request attaches
 * confirm dialogs to the two batch buttons, binds the grid and shows two counts. Every handler
 * that changes data or the page rebinds through Bind, which reads action again, so the chosen
 * filter survives postbacks.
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

public partial class fenvanex_QiuZuInfo : System.Web.UI.Page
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
            if (!this.Page.IsPostBack)
            {
                // Returning false from confirm cancels the postback, so nothing is deleted or
                // audited unless the admin agrees.
                Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                Button2.Attributes.Add("onclick", "javascript:return confirm('确定要审核所选中的信息？')");
                Bind();
                // The counts are computed only here, so the labels keep their first-load values
                // across later postbacks.
                BindCounts();
            }
        }
    }
    #region 按推荐状态绑定信息
    /// <summary>
    /// 按推荐状态绑定信息
    /// </summary>
    private void BindByRecom(bool isrecom)
    {
        DataTable dt = QiuZuProvider.GetByIsRecom(isrecom);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    #endregion
    #region 按审核状态绑定信息
    /// <summary>
    /// 按审核状态绑定信息
    /// </summary>
    private void BindByAudited(bool isaud)
    {
        DataTable dt = QiuZuProvider.GetByAudited(isaud);
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    #endregion
    #region 获取所有
    /// <summary>
    /// 获取所有
    /// </summary>
    private void BindByAll()
    {
        DataTable dt = QiuZuProvider.GetAll();
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    #endregion

    #region 统计查询条数
    private void BindCounts()
    {
        DataTable dt = QiuZuProvider.GetCountsOfNoAudited();
        // Each count query returns one row whose first cell is the number, shown as, for example,
        // "(12)".
        lblnoaudited.Text = "(" + dt.Rows[0][0].ToString() + ")";
        DataTable dt1 = QiuZuProvider.GetCountsOfRecom();
        lblrecom.Text = "(" + dt1.Rows[0][0].ToString() + ")";
        dt.Dispose();
        dt1.Dispose();
    }
    #endregion
    #region 数据绑定
    /// <summary>
    /// 数据绑定
    /// </summary>
    private void Bind()
    {
        if (Request.QueryString["action"] != null)
        {
            string action = Request.QueryString["action"].ToString();
            // An unrecognised action value falls to the default branch and binds nothing.
            switch (action)
            {
                case "audited":
                    BindByAudited(true);
                    break;
                case "noaudited":
                    BindByAudited(false);
                    break;
                case "recom":
                    BindByRecom(true);
                    break;
                case "norecom":
                    BindByRecom(false);
                    break;
                case "all":
                    BindByAll();
                    break;
                default: break;
            }
        }
        else
        {
            BindByAll();
        }
    }
    #endregion
    #region 批量删除
    /// <summary>
    /// 批量删除
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        int deleted = 0;
        // dg.Items holds only the rows on the current page, and DataKeys[i] is the record ID for
        // Items[i].
        for (int i = 0; i < dg.Items.Count; i++)
        {
            CheckBox ck = (CheckBox)dg.Items[i].FindControl("CheckBox1");
            if (ck.Checked)
            {
                QiuZuProvider.Delete(System.Convert.ToInt64(dg.DataKeys[i].ToString()));
                deleted++;
            }
        }
        // If every row on a later page was deleted, the grid steps back one page so Bind does not
        // ask for a page past the end. For example, deleting all 4 rows on page index 2 moves the
        // grid to index 1.
        if (deleted > 0 && deleted == dg.Items.Count && dg.CurrentPageIndex > 0)
        {
            dg.CurrentPageIndex--;
        }
        Bind();
    }
    #endregion
    #region 删除
    /// <summary>
    /// 删除
    /// </summary>
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        long nid = System.Convert.ToInt64(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (QiuZuProvider.Delete(nid))
        {
            Label2.Text = Common.DelMsg(true);
            Bind();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
    }
    #endregion

    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            // A confirm is added to the first cell of each data row; declining it cancels that
            // row's delete postback.
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此产品？')");
        }
    }
    protected void dg_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
        // The new page index must be set before Bind, so the grid renders the requested page.
        dg.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < dg.Items.Count; i++)
        {
            // Auditing uses its own checkbox, CheckBox2, separate from the delete checkbox,
            // CheckBox1.
            CheckBox ck = (CheckBox)dg.Items[i].FindControl("CheckBox2");
            if (ck.Checked)
            {
                QiuZuProvider.AuditedInfo(System.Convert.ToInt64(dg.DataKeys[i].ToString()), true);
            }
        }
        Bind();
    }
}
