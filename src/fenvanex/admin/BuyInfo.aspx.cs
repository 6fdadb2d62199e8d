/*
 * Admin list of buy posts with filtering, single-row delete, bulk delete and bulk audit. Bind
 * chooses the data set from the action query-string value. Every handler that changes data calls
 * Bind again, so the grid keeps the same filter after a postback. BindCounts writes the number of
 * unaudited posts and of recommended posts into two labels, but only on first load. Each grid row
 * holds two checkboxes, CheckBox1 and CheckBox2, which mark it for bulk delete or bulk audit, and
 * DataKeys gives each row's record id.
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


    public partial class fenvanex_BuyInfo : System.Web.UI.Page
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
                    // Client-side confirm on both bulk buttons. A false answer cancels the
                    // postback, so the Click handlers run only after the admin agrees.
                    this.Button1.Attributes.Add("onclick", "javascript:return confirm('确定要删除所选中的信息？不可恢复')");
                    this.Button2.Attributes.Add("onclick", "javascript:return confirm('确定要审核所选中的信息？')");
                    Bind();
                    BindCounts();
                }
            }
        }
        /// <summary>
        /// Each Bind* helper replaces the grid source with one provider query and disposes the
        /// table once DataBind has copied its rows into the grid.
        /// </summary>
        private void BindByRecom(bool isrecom)
        {
            DataTable dt = BuyProvider.GetByIsRecom(isrecom);
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        private void BindByAudited(bool isaud)
        {
            DataTable dt = BuyProvider.GetByAudited(isaud);
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        private void BindByAll()
        {
            DataTable dt = BuyProvider.GetAll();
            dg.DataSource = dt.DefaultView;
            dg.DataBind();
            dt.Dispose();
        }
        private void BindCounts()
        {
            // Each count query is read at Rows[0][0], so it must return one row with the count in
            // its first column.
            DataTable dt1 = BuyProvider.GetCountsOfNoAudited();
            this.lblnoaudited.Text = "(" + dt1.Rows[0][0].ToString() + ")";
            DataTable dt2 = BuyProvider.GetCountsOfRecom();
            this.lblrecom.Text = "(" + dt2.Rows[0][0].ToString() + ")";
            dt1.Dispose();
            dt2.Dispose();
        }
        private void Bind()
        {
            // A missing action shows all posts. An action that matches no case binds nothing, so
            // the grid is left as it was.
            if (Request.QueryString["action"]!=null)
            {
                string action = Request.QueryString["action"].ToString();
                switch (action)
                {
                    
                        
                    case "audited":
                        {
                            BindByAudited(true);                           
                            break;
                        }
                    case "noaudited":
                        {
                            BindByAudited(false);
                            break;
                        }
                    case "recom":
                        {
                            BindByRecom(true);
                            break;
                        }
                    case "norecom":
                        {
                            BindByRecom(false);
                            break;
                        }
                    case "all":
                        {
                            BindByAll();
                            break;
                        }

                }
                
                
                
                
            }else{
                BindByAll();
            
            }



        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Walks only the rows on the current grid page. dg.Items and dg.DataKeys share the
            // same index, so DataKeys[i] is the id for row i. The return value of Delete is not
            // checked.
            for (int i = 0; i < dg.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox1");
                if (cb.Checked == true)
                {
                    BuyProvider.Delete(Convert.ToInt64(dg.DataKeys[i].ToString()));

                }
            }
            // Rebinding once after the loop, rather than inside it, keeps the row indexes stable
            // while the checkboxes are read.
            this.Bind();

        }
        protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            // The key of the clicked row comes from its index on the current page.
            Int64 infoid = Convert.ToInt64(dg.DataKeys[e.Item.ItemIndex].ToString());
            if (BuyProvider.Delete(infoid))
            {
                this.Label2.Text = Common.DelMsg(true);
                this.Bind();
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
                e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除此产品？')");
            }
        }
        protected void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            dg.CurrentPageIndex = e.NewPageIndex;
            // Rebinding through Bind keeps the action filter from the query string while moving to
            // the new page.
            this.Bind();
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Same row walk as Button1_Click, but it reads CheckBox2 and sets the audited flag to
            // true. There is no path here that clears the flag.
            for (int i = 0; i < dg.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)dg.Items[i].FindControl("CheckBox2");
                if (cb.Checked == true)
                {
                    BuyProvider.AuditedInfo(Convert.ToInt64(dg.DataKeys[i].ToString()), true);

                }
            }
            this.Bind();

        }
} 
