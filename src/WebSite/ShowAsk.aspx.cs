/*
 * Shows one question chosen by "AskID", with its replies and links to neighbouring entries, and
 * lets a visitor post a reply. First load reads the question and calls UpdateClicked for it, fills
 * labels and public fields, builds the previous and next links, binds the replies, and hides the
 * login inputs for a visitor who already has the login cookie. The reply button posts as the
 * cookie user, as a user who logs in with the entered name and password, or anonymously with user
 * id 0. It then may email the asker and always redirects to Tips.aspx with a result flag.
 * FilterAuthor produces the author text for each reply.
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

public partial class ShowAsk : System.Web.UI.Page
{
    public string PageTitle;
    public string Current;
    public string adddate;
    public string content;
    public string Msg;
    public string title;
    public string clicked;
    public string intro;
    public string PreNews;
    public string NextNews;


    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            LoadQuestion();
            LoadPreNextNews();
            LoadReply();
            LoadReplyVisible();
        }
    }


    private void LoadReplyVisible()
    {
        // When the cookie is present, the name label shows the stored login and the name and
        // password inputs are hidden, matching the first branch of ImageButton1_Click.
        if (Common.GetCookie("UserLogin") != "")
        {
            lblname.Text = Common.GetCookie("UserLogin").ToString();
            lblpwd.Visible = tbreplypwd.Visible = tbreplyname.Visible = false;
        }

    }


    private void Updateclick(long id)
    {
        try
        {
            NewsProvider.UpdateClicked(id);

     
        }
        catch
        { }



    }

    private void LoadPreNextNews()
    {
        try
        {

            if (Request.QueryString["AskID"] != null)
            {

                long nid = long.Parse(Request.QueryString["AskID"].ToString());

                // Neighbours are simply the id minus one and plus one: AskID 50 looks up 49 and
                // 51. A gap in ids shows the placeholder text even if a further entry exists.
                long prenid = nid - 1;

                long nextnid = nid + 1;


                DataTable pre = NewsProvider.GetNewsByID(prenid);
                // An empty table gives the placeholder text. Otherwise the link shows the
                // neighbour's Title.
                if (pre.Rows.Count == 0)
                {
                    PreNews = "无";
                }
                else
                {
                    PreNews = "<a href=" + FormatUrl.AskContentUrl(prenid.ToString()) + ">" + pre.Rows[0]["Title"].ToString() + "</a>";
                    pre.Dispose();

                }

                DataTable next = NewsProvider.GetNewsByID(nextnid);
                if (next.Rows.Count == 0)
                {
                    NextNews = "无";
                }
                else
                {
                    NextNews = "<a href=" + FormatUrl.AskContentUrl(nextnid.ToString()) + ">" + next.Rows[0]["Title"].ToString() + "</a>";
                    next.Dispose();

                }


            }
        }
        catch
        {
        }





    }




    private void LoadQuestion()
    {

        try
        {
            if (Request.QueryString["AskID"] != null)
            {

                long nid = long.Parse(Request.QueryString["AskID"].ToString());

                // Runs before the question is read, so the update happens even if reading fails
                // afterwards.
                Updateclick(nid);

                SqlDataReader dr;
                dr = NewsProvider.GetSingleOfShowForUser(nid);
                dr.Read();

                lbltitle.Text = dr["Title"].ToString();
                adddate = dr["AddDate"].ToString();
                content = dr["Content"].ToString();
                clicked = dr["Clicked"].ToString();
                // The asker's mail flag and address are kept in these labels. DoAddReply reads
                // them on a later postback, relying on the labels keeping their text from the
                // first load.
                Label1.Text = dr["IsAutoSendMail"].ToString();
                Label2.Text = dr["UserEmail"].ToString();
                // intro holds the asker's email when there is one, and the question title
                // otherwise.
                if (dr["UserEmail"].ToString() == "")
                {
                    intro = dr["Title"].ToString();
                }
                else
                {
                    intro = dr["UserEmail"].ToString();

                }
                // The breadcrumb links first to the class and then to the subclass, using ids and
                // names from the same row.
                Current = "&nbsp;>&nbsp;<a href=" + FormatUrl.AskListByCid(int.Parse(dr["ClassID"].ToString()));
                Current = Current + ">" + dr["ClassName"].ToString() + "</a>";
                Current = Current + "&nbsp;>&nbsp;<a href=" + FormatUrl.AskListBySid(int.Parse(dr["SubClassID"].ToString()));
                Current = Current + ">" + dr["SubClassName"].ToString() + "</a>";

                PageTitle = dr["Title"].ToString() + "," + dr["ClassName"].ToString();

                dr.Close();
                dr.Dispose();


            }
            else
            {
                Response.Redirect(FormatUrl.AskHomeUrl());
            }
        }
        catch
        {
            // A missing AskID or any failure while reading the question sends the visitor to the
            // ask home page.
            Response.Redirect(FormatUrl.AskHomeUrl());
        }

    }


    private void LoadReply()
    {

        try
        {
            if (Request.QueryString["AskID"] != null)
            {

                long nid = long.Parse(Request.QueryString["AskID"].ToString());

                SqlDataReader dr;

                dr = CommProvider.GetByNewsID(nid );

                // With no rows the reply list is not bound. The reader is closed on both paths.
                if (dr.HasRows)
                {
                    do
                    {
                        dlreply.DataSource = dr;
                        dlreply.DataBind();
                    } while (dr.Read());

                    dr.Close();
                    dr.Dispose();
                }
                else
                {
                    dr.Close();
                    dr.Dispose();
                }
            }

        }
        catch
        { }


    }


    private string IsAgent(long uid)
    {
        try
        {
            SqlDataReader dr;
            dr = UserProvider.GetUserTypeByUid(uid.ToString ());
            dr.Read();
            // Returns the first column as text. ReturnLoginAcc compares it with "True".
            string type = dr[0].ToString();
            dr.Close();
            dr.Dispose();
            return type;
        }
        catch
        {
            return "";
        }
    }

    private string GetUserPicByUserID(long uid)
    {
        try
        {
            SqlDataReader dr;
            dr = ShopProvider.GetUserPicByID(uid);
            dr.Read();
            string pic = dr["SPic"].ToString();
            dr.Close();
            dr.Dispose();
            return pic;

        }
        catch
        {
            return "";
        }

    }

    private string ReturnLoginAcc(string uid)
    {
        try
        {
            SqlDataReader dr;
            dr = UserProvider.GetAccByID(long.Parse(uid));
            dr.Read();
            string acc = "";
            // Agents get a link to their agent page showing RealName, and everyone else shows
            // LoginAcc. Any failure gives an empty author.
            if (IsAgent(long.Parse(uid)) == "True")
            {

                acc = "<a href=" + FormatUrl.ShowAgent(long.Parse(uid)) + " target=_blank>";
                acc = acc + dr["RealName"].ToString() + "</a>";
            }
            else
            {
                acc = dr["LoginAcc"].ToString();
            }

            dr.Close();
            dr.Dispose();
            return acc;

        }
        catch
        {
            return "";
        }
    }

    public string FilterAuthor(string uid, string uip)
    {
        if (uid == "0" && uip != "")
        {
            // Anonymous replies show the address up to its last '.' or ':' followed by "*", so
            // a.b.c.d becomes a.b.c.*. With no separator the index is -1, the substring is empty,
            // and only "*" is shown.
            return uip.Substring(0, uip.LastIndexOfAny(new char[] { '.', ':' }) + 1) + "*";
        }
        else
            return ReturnLoginAcc(uid);
    }

    /// <summary>
    /// True when ValidateUser returns at least one row. Any error counts as a failed login.
    /// </summary>
    private bool DoLogin(string acc, string pwd)
    {
        try
        {
            DataTable dtuser = UserProvider.ValidateUser(acc, pwd);

            int rows = dtuser.Rows.Count;
            dtuser.Dispose();
            if (rows > 0)
                return true;
            else
                return false;

        }
        catch
        {
            return false;
        }


    }

    private void DoAddReply(long id, string content, DateTime adate, long uid, string ip, bool isaudited, bool isbest)
    {

        // Mail is sent only after the reply is stored and only when the flag label reads "True".
        // Both outcomes redirect with the current raw URL as the return target.
        if (AddReply(id, content, adate, uid, ip, isaudited, isbest))
        {
            if (Label1.Text.Trim() == "True")
            {
                SendMail(Label2.Text.Trim(), lbltitle.Text, content, id.ToString());
            }
            Response.Redirect("Tips.aspx?flag=aarsu&from=" + Request.RawUrl);
        }
        else
        {
            Response.Redirect("Tips.aspx?flag=aarfai&from=" + Request.RawUrl);
        }

    }

    private bool AddReply(long id, string content, DateTime adate, long uid, string uip, bool isaudited, bool isbest)
    {
        return CommProvider.Add(id, content, adate, uid, uip, isaudited, isbest);
    }



    private void SendMail(string umail, string question, string reply, string askid)
    {
        try
        {
            SqlDataReader dr;
            dr = SystemProvider.GetServiceEmail();
            dr.Read();
            // The part of the service address before "@" is used as the mail server login, so
            // "name@host" gives "name". Without "@" the index is -1, Substring throws, and no mail
            // is sent.
            int a = dr["ServiceEmail"].ToString().IndexOf("@");
            string sitename = Common.GetSiteName();
            string url = Common.GetSiteUrl();

            //---------------------jmail控件用法
            jmail.Message msg = new jmail.Message();

            msg.From = dr["ServiceEmail"].ToString();
            msg.AddRecipient(umail, null, null);//添加收信人地址
            msg.MailServerUserName = dr["ServiceEmail"].ToString().Substring(0, a);//服务器登录名
            msg.MailServerPassWord = dr["EmailPwd"].ToString();//密码
            msg.Subject = "您的问题有人回复啦！来自" + sitename;

            msg.HTMLBody = "您好！<br>还记得您在本站提交过的问题《<a href=" + FormatUrl.AskContentUrl(askid) + ">" + question + "</a>》吗？有人回复啦，赶快去看看吧！<br>";
            msg.HTMLBody += "<br>回复内容如下：<br>";
            msg.HTMLBody = msg.HTMLBody + Common.myStringWidthDot(reply,28) + "<br>";

            msg.HTMLBody = msg.HTMLBody + "<a href=" + FormatUrl.AskContentUrl(askid) + ">点击这里查看详细回复内容</a>";
            msg.ContentType = "text/html";
            msg.Charset = "gb2312";
            string mtp = dr["EmailSMTP"].ToString();
            // The reader is closed only after all its fields have been copied, and before the
            // send.
            dr.Close();
            dr.Dispose();
            msg.Send(mtp, false);
        }
        catch
        {
        }

    }



    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

        if (Request.QueryString["AskID"] != null)
        {

            long nid = long.Parse(Request.QueryString["AskID"].ToString());

            // Text goes through FilterDanger first, then spaces become &nbsp; and newlines become
            // <br> so the layout survives HTML display.
            string jcontent = Common.FilterDanger(tbReplyContent.Text.Trim()).Replace(" ", "&nbsp;").Replace("\n", "<br>");
            DateTime adate = DateTime.Now;
            bool isaudited = true;
            bool isbest = false;
            string uip = Request.UserHostAddress;
            long uid = 0;


            if (Common.GetCookie("UserLogin") != "")
            {
                uid = Common.GetUserID(Common.GetCookie("UserLogin").ToString());
               
                DoAddReply(nid,jcontent,adate,uid,uip,isaudited,isbest);
            }
            else
                if (Common.GetCookie("UserLogin") == "" && tbreplyname.Text != "" && tbreplypwd.Text != "")
                {
                    if (DoLogin(tbreplyname.Text.Trim(), tbreplypwd.Text))
                    {
                     

                        // The site cookie and the forms authentication cookie are written before
                        // the reply is added, so the visitor stays logged in after the redirect.
                        Common.WriteCookie("UserLogin", tbreplyname.Text);
                        FormsAuthentication.SetAuthCookie(tbreplyname.Text, true);

                        uid = Common.GetUserID(tbreplyname.Text);
                        DoAddReply(nid, jcontent, adate, uid, uip, isaudited, isbest);
                    }
                    else
                    {
                        // Wrong credentials redirect with an error flag, and no reply is stored.
                        Response.Redirect("Tips.aspx?flag=lerror&from=" + Request.RawUrl);
                    }

                }
                else
                {
                 
                    // Reached when no cookie exists and either the name or the password is empty.
                    // The uid stays 0, so FilterAuthor later shows the masked address as the
                    // author.
                    DoAddReply(nid, jcontent, adate, uid, uip, isaudited, isbest);
                }
        }

    }
}
