/*
 * Admin settings page for scores, prices and Alipay options, kept in the single row returned by
 * PSProvider.GetAll. On the first request, loadData copies that row's columns into text boxes and
 * a checkbox. The OK button parses every box back into numbers and sends them through the private
 * Update wrapper to PSProvider.Update. The admin cookie is checked before either step, and
 * Response.End stops a request without it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_pay : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            loadData();
        }
    }

    /// <summary>
    /// 加载数据
    /// </summary>
    private void loadData()
    {
        try
        {
            DataTable dt = PSProvider.GetAll();
            // Only the first row is read; an empty table or a missing column throws and falls into
            // the catch below.
            tboninfoscores.Text = dt.Rows[0]["PersonInfoCounts"].ToString(); ;
            tbtopcounts.Text = dt.Rows[0]["TopCounts"].ToString();
            tbrefleshscores.Text = dt.Rows[0]["RefleshScores"].ToString();
            tbrecomscores.Text = dt.Rows[0]["RecomScores"].ToString();
            tbtopscores.Text = dt.Rows[0]["TopScores"].ToString();
            tbscore.Text = dt.Rows[0]["ScoresofOneYuan"].ToString();
            tbrps.Text = dt.Rows[0]["RecomAgentScores"].ToString();
            tbpartnerid.Text = dt.Rows[0]["AliPayPartnerID"].ToString();
            tbalipayemail.Text=dt.Rows[0]["AliPayUserEmail"].ToString ();
            tbsafekey.Text = dt.Rows[0]["AliPaySafeKey"].ToString();
            tbonemonthscores.Text=dt.Rows[0]["BaoYiYueScores"].ToString() ;
            tbonemonthprice.Text = dt.Rows[0]["BaoYiYuePrice"].ToString();
            tboneyearscores.Text = dt.Rows[0]["BaoYiNianScores"].ToString();
            tboneyearprice.Text = dt.Rows[0]["BaoYiNianPrice"].ToString();
            tbhalfyearscores.Text = dt.Rows[0]["BaoBanNianScores"].ToString();
            tbhalfyearprice.Text = dt.Rows[0]["BaoBanNianPrice"].ToString();
            tbthreemonthscores.Text = dt.Rows[0]["BaoJiScores"].ToString();
            tbthreemonthprice.Text = dt.Rows[0]["BaoJiPrice"].ToString();
            // bool.Parse accepts only "True" or "False" text, ignoring case, so a null column,
            // which gives an empty string, throws here too.
            bool  isuse = bool.Parse( dt.Rows[0]["IsUseAliPay"].ToString());
            if (isuse)
                cbisuse.Checked = true;
            else
                cbisuse.Checked = false;
            tbrecomnewsscores.Text = dt.Rows[0]["RecomNewsScores"].ToString();
            tbrecomrent.Text = dt.Rows[0]["RecomRentCounts"].ToString();
            tbrecomsell.Text = dt.Rows[0]["RecomSellCounts"].ToString();
            tbrecomagentcounts.Text = dt.Rows[0]["RecomAgentCounts"].ToString();
            dt.Dispose();
        }
        catch
        {
            // Only these eight boxes are reset to "0". The Alipay fields, package prices and the
            // three later recommendation counts keep whatever was assigned before the failure, or
            // stay empty.
            tboninfoscores.Text = "0";
            tbtopcounts.Text = "0";
            tbrefleshscores.Text = "0";
            tbrecomscores.Text = "0";
            tbtopscores.Text = "0";
            tbscore.Text = "0";
            tbrps.Text = "0";
            tbrecomnewsscores.Text = "0";
        }
    }
    protected void btnok_Click(object sender, EventArgs e)
    {

        // Each int.Parse and float.Parse throws on empty or non-numeric text, and nothing here
        // catches it, so one bad box stops the whole save before PSProvider is called. float.Parse
        // reads the decimal separator of the current culture.
        int ois = int.Parse(tboninfoscores.Text.Trim());
        int tc = int.Parse(tbtopcounts.Text.Trim());
        int rfs = int.Parse(tbrefleshscores.Text.Trim());
        int rs = int.Parse(tbrecomscores.Text.Trim());
        float sooy = float.Parse(tbscore.Text.Trim());
        int ts = int.Parse(tbtopscores.Text.Trim());
        int rps = int.Parse(tbrps.Text.Trim());
        string alipayid = tbpartnerid.Text.Trim();
        string alipayemail = tbalipayemail.Text.Trim();
        string alipaykey = tbsafekey.Text.Trim();

        int onemonth = int.Parse(tbonemonthscores.Text.Trim());
        float onemonthpr = float.Parse(tbonemonthprice.Text.Trim());
        int oneyear = int.Parse(tboneyearscores.Text.Trim());
        float oneyearpr = float.Parse(tboneyearprice.Text.Trim());
        int threemonth = int.Parse(tbthreemonthscores.Text.Trim());
        float threemonthpr = float.Parse(tbthreemonthprice.Text.Trim());
        int halfyear = int.Parse(tbhalfyearscores.Text.Trim());
        float halfyearpr = float.Parse(tbhalfyearprice.Text.Trim());
        bool isuseali = false;
        if (cbisuse.Checked)
            isuseali = true;
        else
            isuseali = false;
        int recomnewsscore = int.Parse(tbrecomnewsscores.Text);
        // The last three counts are parsed inline in the order sell, rent, agent, which matches
        // Update's recomsell, recomrent and recomagentcount parameters.
        if (Update(ois, tc, rfs, rs, ts, sooy, rps, alipayid, alipayemail, alipaykey, onemonth, threemonth, halfyear, oneyear, onemonthpr, threemonthpr, halfyearpr, oneyearpr, isuseali, recomnewsscore,int.Parse(tbrecomsell.Text.Trim ()),int.Parse (tbrecomrent.Text.Trim()),int.Parse(tbrecomagentcounts.Text.Trim())))
        {
            Label2.Text = "更新成功";
        }
        else
        {
            Label2.Text = "系统错误，更新失败";
        }
    }

    private bool Update(
        int ois,int tc,int rfs,int rs,int ts,float sooy,int rps, string alipayid,string alipayemail,string alipaykey,int onemonth,int threemonth,int halfyear,
        int oneyear,float onemonthprice,float threemonthprice,float halfyearprice,float oneyearprice,bool isuseali,int recomnewsscore,int recomsell,int recomrent,int recomagentcount)
    {
        // For both scores and prices, the duration values are passed on as one month, one year,
        // three months, half year. This differs from the order in which this wrapper receives
        // them.
        return PSProvider.Update( ois, tc, rfs, rs, ts, sooy, rps,alipayid,alipayemail ,alipaykey,onemonth,oneyear,threemonth,halfyear,onemonthprice,oneyearprice,threemonthprice,halfyearprice,isuseali,recomnewsscore,recomsell,recomrent,recomagentcount);
    }
}
