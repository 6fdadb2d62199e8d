/*
 * Admin page for viewing and editing one record from LouPanHuXingProvider, chosen by the HXID
 * query string. The first load reads the record into labels, text boxes and a link to the
 * uploading user. btnAdd sends the edited values back through DoUpdate. Requests without an
 * AdminLogin cookie are sent to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class fenvanex_LouPanHuXing_View : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            // Response.End stops the response here, so LoadData does not run for a request without
            // a login.
            Response.End();
        }
        if (!IsPostBack)
        {
            LoadData();
        }
    }
    private void LoadData()
    {
        if (Request.QueryString["HXID"] != null)
        {
            // A missing HXID leaves the form empty. A non-numeric one makes long.Parse throw, and
            // nothing here catches it.
            long hxid = long.Parse(Request.QueryString["HXID"].ToString());
            SqlDataReader dr = LouPanHuXingProvider.GetSingle(hxid);
            dr.Read();
            lblxhid.Text = dr["HXID"].ToString();
            tblpid.Text = dr["LPID"].ToString();
            tbspic.Text = dr["HXSPic"].ToString();
            tbbpic.Text = dr["HXBPic"].ToString();
            tbuploader.Text = dr["Uploader"].ToString();
            tbDate.Text = dr["AddDate"].ToString();
            hluserid.Text = dr["UserID"].ToString();
            // The link goes to User_View.aspx for the record's UserID.
            hluserid.NavigateUrl = "User_View.aspx?UserID=" + dr["UserID"].ToString();
            tbip.Text = dr["UserIP"].ToString();
            dr.Close();
            dr.Dispose();
        }
    }
    /// <summary>
    /// The record key comes from the query string, while lpid and userid are parsed from the edited
    /// text. AddDate is replaced by the current time rather than taken from tbDate, and the result
    /// is shown in lblMsg.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["HXID"] != null)
        {
            long hxid = long.Parse(Request.QueryString["HXID"].ToString());
            long lpid = long.Parse(tblpid.Text);
            string spic = tbspic.Text;
            string bpic = tbbpic.Text;
            string uploader = tbuploader.Text;
            DateTime adate = DateTime.Now;
            long userid = long.Parse(hluserid.Text);
            string userip = tbip.Text;
            if (DoUpdate(lpid, spic, bpic, uploader, adate, userid, userip,hxid))
            {
                lblMsg.Text = "更新成功";
            }
            else
            {
                lblMsg.Text = "系统错误，更新失败";
            }
        }
    }
    /// <summary>
    /// Passes the values to LouPanHuXingProvider.Update with hxid last and returns its result.
    /// </summary>
    private bool DoUpdate(long lpid, string spic, string bpic, string uploader, DateTime adate, long userid, string userip,long hxid)
    {
        return LouPanHuXingProvider.Update(lpid, spic, bpic, uploader, adate, userid, userip, hxid);
    }
}
