/*
 * Chooses the images and link targets for two publish buttons and exposes the links as QGUrl and
 * QZUrl. A logged-in user whose type reads "True" gets grey images and alert scripts in place of
 * links. Every other visitor, including one without the cookie, gets the active images and the
 * FormatUrl targets.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class pub : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
        if(!IsPostBack) {
            LoadData();
        }
    }

    public string QGUrl;
    public string QZUrl;
    private void LoadData() {
        try {
            if(Common.GetCookie("UserLogin") != "") {
                // The reader is read once without checking for a row, so an account with no row
                // throws. The catch then leaves both URLs null and the images unchanged.
                using(SqlDataReader dr = UserProvider.GetUserType(Common.GetCookie("UserLogin").ToString())) {
                dr.Read();
                // The first column is compared as text, so only a value that prints as "True"
                // disables both buttons.
                if(dr[0].ToString() == "True") {
                    this.imqg.ImageUrl = "images/graypubqg.gif";
                    QGUrl = "javascript:alert('您是中介会员，不能发布求购信息')";
                    this.imqz.ImageUrl = "images/graypubqz.gif";
                    QZUrl = "javascript:alert('您是中介会员，不能发布求租信息')";
                } else {
                    this.imqg.ImageUrl = "images/pubqg2.gif";
                    QGUrl = FormatUrl.AddBuyUrl();
                    this.imqz.ImageUrl = "images/pubqz.gif";
                    QZUrl = FormatUrl.AddQiuZuUrl();
                }
                dr.Close();
                dr.Dispose();
                }
            } else {
                this.imqg.ImageUrl = "images/pubqg2.gif";
                QGUrl = FormatUrl.AddBuyUrl();
                this.imqz.ImageUrl = "images/pubqz.gif";
                QZUrl = FormatUrl.AddQiuZuUrl();
            }
        } catch {

        }     
    }
}
