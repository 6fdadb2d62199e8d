/*
 * Lists the signed-in user's sell comments in the data list `dlsellcom`. On the first request a
 * visitor without the UserLogin cookie is sent to login, and a visitor with it gets `loadcom`.
 * `loadcom` binds a reader from the provider and closes it afterwards.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class MySellComments : System.Web.UI.Page
{
    public string Tip;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Work happens only on the first GET; a postback renders whatever the controls kept in
            // view state.
            if(!IsPostBack)
            {
                if (Common.GetCookie("UserLogin") != "")
                {
                    loadcom();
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

    private void loadcom()
    {
        try
        {
            if (Common.GetCookie("UserLogin") != "")
            {
                SqlDataReader dtread = SellCommentProvider.GetByUserID(Common.GetUserID(Common.GetCookie("UserLogin")));

                // The bind runs once before any `Read` call, then repeats for as long as `Read`
                // returns true. The reader is closed only after the loop ends.
                do
                {
                    dlsellcom.DataSource = dtread;
                    dlsellcom.DataBind();

                } while (dtread.Read());
                dtread.Close(); dtread.Dispose();

            }
        }
        catch
        {}
    }
}
