/*
 * Shows shops to a signed-in administrator, either all shops or only recommended ones depending on
 * the action query value, and supports keyword search, single-row delete and bulk delete. On the
 * first load, SetAspNetPager stores the total in the AspNetPager. BindGrid then fetches only the
 * current page, using the pager's start index and page size. Each later page change or delete
 * calls BindGrid again, so the same action value drives both the count and the rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class fenvanex_AgentShops : System.Web.UI.Page
{
    protected Label Label2;
    protected TextBox TextBox1;
    protected Button Button2;
    protected HyperLink hlrecom;
    protected HyperLink hlall;
    protected DataGrid dg;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty AdminLogin cookie means there is no admin session: the script sends the parent
        // frame to login.aspx, and Response.End stops the page before anything is bound.
        if(Common.GetCookie("AdminLogin")=="")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if(!IsPostBack)
            {
                Button1.Attributes.Add("onclick","javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                // SetAspNetPager runs first so the pager already has its RecordCount when BindGrid
                // reads StartRecordIndex from it.
                SetAspNetPager();
                
                BindCounts();
                BindGrid();
            }
        }
    }
    
    private void BindCounts()
    {
    }
    
    private void BindByRecom()
    {
        // StartRecordIndex is 1-based, so subtracting 1 gives a 0-based offset. With PageSize 20
        // on page 3, StartRecordIndex is 41 and the offset passed is 40.
        DataTable dt=ShopProvider.GetRecomShop(AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
        dg.DataSource=dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void BindAll()
    {
        DataTable dt=ShopProvider.GetAllShop(AspNetPager1.StartRecordIndex-1,AspNetPager1.PageSize);
        dg.DataSource=dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    private void SetAspNetPager()
    {
        // With no action, the count of all shops is used. An unrecognised action leaves
        // RecordCount unset.
        if(Request.QueryString["action"]!=null)
        {
            string action=Request.QueryString["action"].ToString();
            switch(action)
            {
                case "recom":
                    DataTable dt=ShopProvider.GetCountsOfRecomShop();
                    int count=int.Parse(dt.Rows[0][0].ToString());
                    AspNetPager1.RecordCount=count;
                    dt.Dispose();
                    break;
                case "all":
                    DataTable dt_all=ShopProvider.GetCountsOfAll();
                    int count_all=int.Parse(dt_all.Rows[0][0].ToString());
                    AspNetPager1.RecordCount=count_all;
                    dt_all.Dispose();
                    break;
                default:
                    break;
            }
        }
        else
        {
            DataTable dt_all=ShopProvider.GetCountsOfAll();
            int count_all=int.Parse(dt_all.Rows[0][0].ToString());
            AspNetPager1.RecordCount=count_all;
            dt_all.Dispose();
        }
    }
    private void BindGrid()
    {
        // The link for the chosen list is drawn red and bold to mark the active filter. No action
        // means all shops, and an unknown action binds nothing.
        if(Request.QueryString["action"]!=null)
        {
            string action=Request.QueryString["action"].ToString();
            switch(action)
            {
                case "recom":
                    BindByRecom();
                    hlrecom.ForeColor=System.Drawing.Color.Red;
                    hlrecom.Font.Bold=true;
                    break;
                case "all":
                    BindAll();
                    hlall.ForeColor=System.Drawing.Color.Red;
                    hlall.Font.Bold=true;
                    break;
            }
        }
        else
        {
            BindAll();
            hlall.ForeColor=System.Drawing.Color.Red;
            hlall.Font.Bold=true;
        }
    }
	
	protected void dg_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
	{
	    // ItemIndex is the row's position on the current page, which is also its index into
	    // DataKeys.
	    long id=long.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        if(ShopProvider.Delete(id))
        {
            Label2.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            Label2.Text = Common.DelMsg(false);
        }
        
	}
	protected void dg_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
	{ 
		// Only data rows get the confirm; header, footer and pager rows are skipped. A false
		// return from confirm cancels the click on the first cell.
		if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
		{
			e.Item.Cells[0].Attributes.Add("onclick","javascript:return confirm('确定删除？无法恢复，请慎重！')");
		}
	}
	protected void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
	{
        dg.CurrentPageIndex = e.NewPageIndex;
		BindGrid();
	}

    protected void Button1_Click(object sender, EventArgs e)
    {
		for(int i=0;i<dg.Items.Count;i++)
		{
			CheckBox cb=(CheckBox)dg.Items[i].FindControl("CheckBox1");
			if(cb.Checked)
			{
			    ShopProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));
			}
		}
		BindGrid();
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // The pager has already moved to its new page index, so rebinding fetches the new slice.
        BindGrid();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // A blank or whitespace-only keyword does nothing. A search result is bound in full,
        // outside the pager's paging.
        if(TextBox1.Text.Trim()!="")
            BindSearch(TextBox1.Text);
    }

    private void BindSearch(string kw)
    {
        try
        {
            DataTable dt=ShopProvider.SearchShop(kw);
            dg.DataSource=dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        catch(Exception){}
    }
}
