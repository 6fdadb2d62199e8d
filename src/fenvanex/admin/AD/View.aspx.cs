/*
 * Admin page that lists ad records in a paged grid, deletes them one at a time, and adds a new ad
 * from form input with an optional uploaded image. Page_Load sends requests without the AdminLogin
 * cookie to the login page. On first load it binds the grid and fills two linked dropdowns: dlpage
 * lists pages, and dlposition lists the positions for the selected page. Changing dlpage reloads
 * dlposition, and the selected position's ADPID becomes the new ad's position. FilterTextorPic and
 * FilterIsPay are public helpers that turn a picture URL and a pay flag into display text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_AD_View : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An empty cookie value means no admin session. The script moves the parent frame to the
        // login page, and Response.End stops the rest of the request.
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            // Binding only on the first request keeps the dropdown selections and grid state in
            // view state across postbacks, so the selected page survives until
            // dlpage_SelectedIndexChanged runs.
            if (!IsPostBack)
            {
                BindGrid();
                Loadclass();
            }
        }
    }
    /// <summary>
    /// Fills dlpage with ADPageOn text only, so each item's value equals its text. It then loads
    /// positions for whichever item is selected, which after a fresh bind is the first one.
    /// </summary>
    private void Loadclass()
    {
        DataTable dt = AdPositionProvider.GetAllPage();
        dlpage.DataSource = dt.DefaultView;
        dlpage.DataTextField = "ADPageOn";
        dlpage.DataBind();
        dt.Dispose();
        // SelectedItem is null when GetAllPage returns no rows, so this call needs at least one
        // page entry.
        LoadSubClass(dlpage.SelectedItem.Text.Trim());
    }
    /// <summary>
    /// Each item shows ADPosition but carries ADPID as its value, and btnAdd_Click parses that
    /// value as the ad's position id.
    /// </summary>
    private void LoadSubClass(string page)
    {
        DataTable dt = AdPositionProvider.GetByPageOn(page);
        dlposition.DataSource = dt.DefaultView;
        dlposition.DataTextField = "ADPosition";
        dlposition.DataValueField = "ADPID";
        dlposition.DataBind();
        dt.Dispose();
    }

    protected void dlpage_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSubClass(dlpage.SelectedItem.Text.Trim());
    }
    private void BindGrid()
    {
        DataTable dt = ADProvider.GetAll();
        dg.DataSource = dt.DefaultView;
        dg.DataBind();
        dt.Dispose();
    }
    protected void dg_DeleteCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys is indexed by the row's position on the current grid page, which gives the
        // record key of the clicked row.
        int id = int.Parse(dg.DataKeys[e.Item.ItemIndex].ToString());
        if (ADProvider.Delete(id))
        {
            lblMsg.Text = Common.DelMsg(true);
            BindGrid();
        }
        else
        {
            lblMsg.Text = Common.DelMsg(false);
        }

    }
    protected void dg_ItemCreated(object sender, DataGridItemEventArgs e)
    {
        // Only data rows get the prompt; header, footer and pager rows are skipped. A false answer
        // from confirm cancels the postback from the delete control in cell 0.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            e.Item.Cells[0].Attributes.Add("onclick", "javascript:return confirm('确定删除？无法恢复，请慎重！')");
        }
    }
    protected void dg_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
    {
        dg.CurrentPageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // The handler does nothing when the end-date box is empty. DateTime.Parse throws when the
        // text is not a date.
        if (tbenddate.Text.Trim() != "")
        {
            string username = tbaduser.Text.Trim();
            string userphone = tbphone.Text.Trim();
            DateTime adddate = DateTime.Now;
            DateTime enddate = DateTime.Parse(tbenddate.Text.Trim());
            bool ispay = false;
            if (cbispay.Checked) ispay = true; else ispay = false;
            string url = tbadurl.Text.Trim();
            string text = "";
            // Angle brackets are stripped, and newlines and spaces become <br> and &nbsp;, so "a
            // b\nc" is stored as "a&nbsp;b<br>c". ShowAD turns these two back when it displays the
            // text.
            if (tbadtext.Text.Trim() != "") text = tbadtext.Text.Trim().Replace("<", "").Replace(">", "").Replace("\n", "<br>").Replace(" ", "&nbsp;"); else text = "";
            int numberofcontacted = 0;
            int pageposition = int.Parse(dlposition.SelectedValue);
            string picurl = "";
            if (FileUpload1.HasFile)
            {
                string fileext = System.IO.Path.GetExtension(FileUpload1.FileName);
                // The extension check ignores case, so ".JPG" passes while ".jpeg" and ".bmp" are
                // rejected.
                if (fileext.ToLower() == ".jpg" || fileext.ToLower() == ".gif" || fileext.ToLower() == ".png")
                {
                    try
                    {
                        // The file is saved under ~/ad/ with a name made from the current time in
                        // yyyyMMddhhmmss form plus the original extension. picurl points to that
                        // name under Common.GetSiteUrl()/ad/.
                        FileUpload1.SaveAs(Server.MapPath("~/ad/")
                            + DateTime.Now.ToString("yyyyMMddhhmmss")
                            + fileext);
                        picurl = Common.GetSiteUrl() + "/ad/"
                                                 + DateTime.Now.ToString("yyyyMMddhhmmss")
                                                 + fileext;

                    }
                    catch
                    {
                        // Any error while saving ends the handler without adding the ad.
                        this.lblMsg.Text = "图片上传出错";
                        return;
                    }


                }
                else
                {
                    lblMsg.Text = "只能上传jpg.gif.png文件";
                    return;
                }
            }
            string adnumber = DateTime.Now.ToString("yyyyMMddhhmmss");
            // The new ad starts with zero contacts, and the last argument is passed as 0. On
            // success the browser goes to AD_view.aspx; on failure the page stays with an error
            // message.
            if (ADProvider.Add(username, userphone, adddate, enddate, picurl, url, text, numberofcontacted, pageposition, ispay, adnumber, 0))
            {
                Response.Redirect("AD_view.aspx");
            }
            else
            {
                lblMsg.Text = Common.AddMsg(false);
            }
        }
    }
    public string FilterTextorPic(string pic)
    {
        // A null pic is not equal to "", so it also returns the picture label.
        if (pic != "") return "图片"; else return "文字";
    }
    public string FilterIsPay(string ispay)
    {
        // Only the exact string "True", which is what a true bool gives from ToString, shows the
        // red paid label. Any other value shows the blue unpaid label.
        if (ispay == "True") return "<font color=red>已支付</font>"; else return "<font color=blue>未支付</font>";

    }



}
