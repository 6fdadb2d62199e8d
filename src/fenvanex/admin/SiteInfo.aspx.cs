using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


    public partial class fenvanex_SiteInfo : System.Web.UI.Page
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
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }
        private void LoadData()
        {
            // Only the first row is read, and the result of Read is not checked, so a settings row
            // must already exist.
            SqlDataReader dr = SSProvider.GetAll();
            dr.Read();
            tbsiteName.Text = dr["SiteName"].ToString();
            tbUrl.Text = dr["SiteUrl"].ToString();
            tblogo.Text = dr["SiteLogo"].ToString();
            tbqq.Text = dr["SiteQQ"].ToString();
            tbemail.Text = dr["SiteMail"].ToString();
            tbphone.Text = dr["SitePhone"].ToString();
            tbmanager.Text = dr["SiteManager"].ToString();
            tbbeian.Text = dr["BeiAn"].ToString();
            tbrights.Text = dr["Copyrights"].ToString();
            tbqqbroup.Text = dr["QQGroups"].ToString();
            tbaboutus.Text = dr["AboutUs"].ToString();
            tbcontactus.Text = dr["ContactUs"].ToString();
            tbad.Text = dr["AdService"].ToString();
            dr.Close();
            dr.Dispose();
        }
        protected void btnclear_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void Clear()
        {
            tbsiteName.Text = "";
            tbUrl.Text = "http://";
            tblogo.Text = "";
            tbqq.Text = "";
            tbemail.Text = "";
            tbphone.Text = "";
            tbmanager.Text = "";
            tbbeian.Text = "";
            tbrights.Text = "";
            tbqqbroup.Text = "";
            tbaboutus.Text = "";
            tbcontactus.Text = "";
            tbad.Text = "";
        }
        protected void btnok_Click(object sender, EventArgs e)
        {
            // Values are sent as typed, without trimming, so an empty box saves an empty string
            // over the stored setting.
            string sitename = tbsiteName.Text;
            string url = tbUrl.Text;
            string logo = tblogo.Text;
            string qq = tbqq.Text;
            string email = tbemail.Text;
            string phone = tbphone.Text;
            string manager = tbmanager.Text;
            string beian = tbbeian.Text;
            string rights = tbrights.Text;
            string qqbroup = tbqqbroup.Text;
            string about = tbaboutus.Text;
            string contact = tbcontactus.Text;
            string ad = tbad.Text;
            if (SSProvider.Update(sitename, url, logo, qq, email, phone, manager, beian, rights, qqbroup, about, contact, ad))
            {
                Label2.Text = "更新成功";
                // After Clear the form is blank. A later first-load request runs LoadData again
                // and shows the saved values.
                Clear();
            }
            else
            {
                // On failure the form keeps what was typed, so the admin can try again.
                Label2.Text = "系统错误，更新失败";
            
            }
        }
    }
