/*
 * Admin detail page that shows one QiuZuProvider record, chosen by the QZID query value, in
 * editable controls and saves it back. After the AdminLogin cookie check, the first load runs
 * Bind, which copies the row's columns into the controls. btnAdd_Click reads the controls back,
 * parses the numeric and date fields, and passes everything through Update to
 * QiuZuProvider.Update. The hyperlink's text holds the UserID that is parsed again on save, so it
 * has to stay numeric.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_QiuZu_View : System.Web.UI.Page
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
                Bind();
            }
        }
    }

    private void Bind()
    {

        if (Request.QueryString["QZID"] != null)
        {

            // long.Parse throws on a non-numeric QZID, and nothing in this method catches it.
            long qzid = long.Parse(Request.QueryString["QZID"].ToString());

            System.Data.SqlClient.SqlDataReader r = QiuZuProvider.GetSingle(qzid);
            // The result of Read is not checked. If no row matches, the field reads below throw.
            r.Read();
            lblqzid.Text = r["QZID"].ToString();
            hluserid.Text = r["UserID"].ToString();
            hluserid.NavigateUrl = "User_View.aspx?UserID=" + r["UserID"].ToString();
            tbtitle.Text = r["Title"].ToString();
            tbregion.Text = r["Region"].ToString();
            tbhuxing.Text = r["HuXing"].ToString();
            tbleixing.Text = r["LeiXing"].ToString();
            tbrentprice.Text = r["RentPrice"].ToString();
            tbfloors.Text = r["Floors"].ToString();
            tbavaidate.Text = r["AvaiDate"].ToString();
            tbdetails.Text = r["Details"].ToString();
            tbDate.Text = r["AddDate"].ToString();

            // A boolean column turns into "True" or "False" as a string. Any other value, an empty
            // one included, leaves the box unchecked.
            string s = r["IsAudited"].ToString();
            if (s == "True")
            {
                cbisaudited.Checked = true;
            }
            else
            {
                cbisaudited.Checked = false;
            }

            tbclick.Text = r["Clicked"].ToString();
            tbuserip.Text = r["UserIP"].ToString();

            r.Close();
            r.Dispose();
        }
        else
        {
            // When QZID is missing, error text is written and Common.RedirectPage is called with
            // the list page and 3.
            Response.Write("ERROR!!!!!");
           
            
            Common.RedirectPage("QiuZuInfo.aspx", 3);           

        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["QZID"] != null)
        {
            string title = tbtitle.Text;
            string details = tbdetails.Text;
            string region = tbregion.Text;
            string huxing = tbhuxing.Text;
            string leixing = tbleixing.Text;
            string floors = tbfloors.Text;
            string rentprice = tbrentprice.Text;
            string avaidate = tbavaidate.Text;
            // The UserID comes from the hyperlink text that Bind filled in. The date is parsed
            // with DateTime.Parse in the current culture. A bad value in either, or in tbclick,
            // throws.
            long userid = long.Parse(hluserid.Text);
            DateTime date = DateTime.Parse(tbDate.Text);
            bool isaudited = (cbisaudited.Checked ? true : false);
            // Every save from this page sends isrecom as false and recomdate as an empty string.
            bool isrecom = false;
            int clicked = int.Parse(tbclick.Text);
            string recomdate = "";
            string ip = tbuserip.Text;
            // The record id is taken again from the query string, not from lblqzid.
            long qzid = long.Parse(Request.QueryString["QZID"].ToString());

            // ip comes before recomdate here, matching the order of Update's parameters.
            if (Update(title, details, region, huxing, leixing, floors, rentprice, avaidate,
                userid, date, isaudited, isrecom, clicked, ip, recomdate, qzid))
            {
                lblMsg.Text = Common.UpdateMsg(true) + "," + Common.AutoRedirectMsg(3);
                Common.RedirectPage("QiuZuInfo.aspx", 3);
            }
            else
            {
                lblMsg.Text = Common.UpdateMsg(false);
            }
        }


    }

    private bool Update(string title, string details, string region, string huxing, string leixing, string floors,
      string rentprice, string avaidate, long userid, DateTime addate, bool isaudited, bool isrecom, int clicked,
      string ip, string recomenddate, long qzid)
    {

        // The arguments are passed unchanged and in the same order, and the provider's boolean
        // result is returned.
        return QiuZuProvider.Update(title, details, region, huxing, leixing, floors,
      rentprice, avaidate, userid, addate, isaudited, isrecom, clicked,
      ip, recomenddate, qzid);
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("QiuZuInfo.aspx");
    }
}
