/*
 * Admin detail and edit form for one buy post, chosen by the QGID query-string value. On first
 * load Bind reads the record through a data reader into text boxes, a hyperlink that holds the
 * owner's user id, and the audited checkbox. btnAdd_Click reads those controls back and parses the
 * numeric and date fields. It then saves through BuyProvider.Update and returns to BuyInfo.aspx
 * after a delay on success. Without QGID, Bind writes an error and redirects to the list, and the
 * save handler does nothing.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


    public partial class fenvanex_Buy_View : System.Web.UI.Page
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
            if (Request.QueryString["QGID"] != null)
            {
                // QGID must be a numeric string; long.Parse throws otherwise.
                long qgid = long.Parse(Request.QueryString["QGID"].ToString());

                SqlDataReader dr = BuyProvider.GetSingle(qgid);
                // The record must exist, because the columns below are read without checking what
                // Read returned.
                dr.Read();
                this.lblqgid.Text = dr["QGID"].ToString();
                // The user id is stored as the hyperlink's text, and btnAdd_Click parses it back
                // from there, so this text must stay the bare id.
                this.hluserid.Text = dr["UserID"].ToString();
                this.hluserid.NavigateUrl = "User_View.aspx?UserID=" + dr["UserID"].ToString();
                this.tbtitle.Text = dr["Title"].ToString();
                this.tbregion.Text = dr["Region"].ToString();
                this.tbhuxing.Text = dr["HuXing"].ToString();
                this.tbleixing.Text = dr["LeiXing"].ToString();
                // The SellPrice column is shown in tbrentprice and written back from that box as
                // sellprice.
                this.tbrentprice.Text = dr["SellPrice"].ToString();
                this.tbfloors.Text = dr["Floors"].ToString();
                this.tbavaidate.Text =dr["AvaiDate"].ToString();
                this.tbdetails.Text = dr["Details"].ToString();
                // AddDate makes a round trip as text and is parsed with DateTime.Parse on save, so
                // ToString and Parse must use the same culture for the value to parse.
                this.tbDate.Text = dr["AddDate"].ToString();
                string isaudited = dr["IsAudited"].ToString();
                // A bool column read through ToString gives "True" or "False", so only "True"
                // checks the box.
                if (isaudited == "True")
                {
                    this.cbisaudited.Checked = true;
                }
                else
                {
                    this.cbisaudited.Checked = false;
                }
                this.tbclick.Text = dr["Clicked"].ToString();
                this.tbuserip.Text = dr["UserIP"].ToString();
                this.tbfcz.Text = dr["FCZ"].ToString();
                this.tbhouseage.Text = dr["HouseAge"].ToString();
                this.tbfangwei.Text = dr["FangWei"].ToString();
                this.tbhousesize.Text = dr["HouseSize"].ToString();
                dr.Close();
                dr.Dispose();
            }
            else
            {
                // Writes a plain message and asks Common.RedirectPage to return to the list, with
                // a delay argument of 3.
                Response.Write("ERROR!!!!!");
                Common.RedirectPage("BuyInfo.aspx", 3);
            }

        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
           
            
            // Without QGID in the URL the click saves nothing.
            if (Request.QueryString["QGID"] != null)
            {
                string title = this.tbtitle.Text;
                string details = this.tbdetails.Text;
                string region = this.tbregion.Text;
                string huxing = this.tbhuxing.Text;
                string leixing = this.tbleixing.Text;
                string fcz = this.tbfcz.Text;
                string houseage = this.tbhouseage.Text;
                string housesize = this.tbhousesize.Text;
                string fangwei = this.tbfangwei.Text;
                string floors = this.tbfloors.Text;
                string sellprice = this.tbrentprice.Text;
                string avaidate = this.tbavaidate.Text;
                // Parsing the user id, date and click count throws if any of those boxes has been
                // edited into text that is not a number or date.
                long userid = long.Parse(this.hluserid.Text);
                DateTime addate = DateTime.Parse(this.tbDate.Text);
                bool isaudited = this.cbisaudited.Checked ? true : false;
                // Every save clears the recommended flag and passes an empty recommendation date,
                // whatever the record held before.
                bool isrecom = false;
                int clicked = int.Parse(this.tbclick.Text);
                string recomenddate = "";
                string ip = this.tbuserip.Text;
                Int64 qgid = Int64.Parse(Request.QueryString["QGID"].ToString());

                if (Update(title, details, region, huxing, leixing, floors, sellprice, avaidate, userid, addate, isaudited, isrecom, clicked, ip, recomenddate, fcz, fangwei, houseage, housesize, qgid))
                {
                    // The message and the delayed redirect both use 3, so the text matches the
                    // wait.
                    this.lblMsg.Text = Common.UpdateMsg(true) + "," + Common.AutoRedirectMsg(3);
                    Common.RedirectPage("BuyInfo.aspx", 3);
                }
                else
                {
                    this.lblMsg.Text = Common.UpdateMsg(false);
                }
            }


        }
        /// <summary>
        /// Passes every argument to BuyProvider.Update in the same order and returns its bool
        /// result, which the caller uses to choose the message.
        /// </summary>
        private bool Update(string title, string details, string region, string huxing, string leixing, string floors, string sellprice, string avaidate, long userid, DateTime addate, bool isaudited, bool isrecom, int clicked, string ip, string recomenddate
            , string fcz, string fangwei, string houseage, string housesize
            , Int64 qgid)
        {
            return BuyProvider.Update(title, details, region, huxing, leixing, floors, sellprice, avaidate, userid, addate, isaudited, isrecom, clicked, ip, recomenddate, fcz, fangwei, houseage, housesize, qgid);
        
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving, so any edits in the form are dropped.
            Response.Redirect("BuyInfo.aspx");
        }
        protected void tbrentprice_TextChanged(object sender, EventArgs e)
        {

        }

}
