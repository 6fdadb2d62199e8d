/*
 * Handles the payment gateway's asynchronous notification for an order. Page_Load first asks the
 * gateway over HTTP to confirm notify_id. It then rebuilds the signature: form keys are sorted
 * ordinally, values other than sign, sign_type and empty ones are joined as key=value pairs, the
 * key from Common.GetAliPaySafeKey is appended, and GetMD5 hashes the result. Only when that hash
 * equals the posted sign and the gateway replied exactly "true" does it continue. It then finds
 * the order by out_trade_no, adds the order's Scores to the user's AgentScore and marks the order
 * complete.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Specialized;
using System.Net;
using System.IO;
using System.Data.SqlClient;

public partial class Alipay_Notify : System.Web.UI.Page
{
    /// <summary>
    /// 计算字符串的MD5值
    /// </summary>
    /// <param name="s">待处理的字符串</param>
    /// <returns>返回MD5字符串</returns>
    public static string GetMD5(string s)
    {
        // Hashes the gb2312 bytes of s and writes each byte as two lowercase hex digits. For
        // example, byte 0x0a becomes "0a", so the result is 32 characters long.
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] result = md5.ComputeHash(Encoding.GetEncoding("gb2312").GetBytes(s));
        StringBuilder sb = new StringBuilder(32);
        for (int i = 0; i < result.Length; i++)
        {
            sb.Append(result[i].ToString("x").PadLeft(2, '0'));
        }
        return sb.ToString();
    }
    /// <summary>
    /// 冒泡排序法 
    /// </summary>
    /// <param name="r">需要排序的数组</param>
    /// <returns>为从小到大的排列数组</returns>
    public static string[] BubbleSort(string[] r)
    {  //冒泡排序法，用升序法：从下往上，从大到小
        // Sorts in place with ordinal comparison, bubbling the smallest remaining item down to
        // index i on each pass; a pass with no swap ends the loop. Example: {"b","a","c"} becomes
        // {"a","b","c"} after one swapping pass and one clean pass.
        int i, j;
        for (i = 0; i < r.Length; i++)// 循环到数组长度
        {
            bool exchange = false;
            for (j = r.Length - 2; j >= i; j--)  // 循环数组
            {
                if (String.CompareOrdinal(r[j + 1], r[j]) < 0) // 判断大小
                {
                    string temp = r[j + 1];
                    r[j + 1] = r[j];
                    r[j] = temp;
                    exchange = true;
                }
            }
            if (!exchange) break;
        }
        return r;
    }
    /// <summary>
    /// 获得网页内容
    /// </summary>
    /// <param name="a_strUrl">网页地址</param>
    /// <param name="timeout">超时设置</param>
    /// <returns>网页内容</returns>
    public string Get_Http(string a_strUrl, int timeout)
    {
        string strResult;
        try
        {
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(a_strUrl);
            myReq.Timeout = timeout;
            HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
            Stream myStream = HttpWResp.GetResponseStream();
            StreamReader sr = new StreamReader(myStream, Encoding.Default);
            StringBuilder strBuilder = new StringBuilder();
            // Lines are joined without separators, so a body of "true" plus a newline yields
            // "true".
            while (-1 != sr.Peek())
            {
                strBuilder.Append(sr.ReadLine());
            }

            strResult = strBuilder.ToString();
        }
        catch (Exception exp)
        {
            // The error text can never equal "true", so a failed request fails verification.
            strResult = "错误：" + exp.Message;
        }

        return strResult;
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        string strpost = "https://www.alipay.com/cooperate/gateway.do?";//确认支付宝地址这是支付宝的第二时网关，其中支付宝的第一时网关为：http://notify.alipay.com/trade/notify_query.do?
        string partner = Common.GetAliPayPartnerID();
        string key = Common.GetAliPaySafeKey();
        //接收反馈
        strpost = strpost + "service=notify_verify&" + "partner=" + partner + "&notify_id=" + Request.Form["notify_id"];
        // Timeout is in milliseconds, so the verify call may wait up to two minutes.
        string strResult = Get_Http(strpost, 120000);

        //取所有的key
        NameValueCollection coll;
        //Load Form variables into NameValueCollection variable.
        coll = Request.Form;
        // Get names of all forms into a string array.
        String[] requestarr = coll.AllKeys;
        //进行字典排序
        string[] Sortedstr = BubbleSort(requestarr);
        string prestr = "";
        //拼接字符串未转换编码格式
        //拼接时，不包括签名类型和签名这二个参数，不用编码转换，因为不是网页链接，而是后台请求。
        for (int i = 0; i < Sortedstr.Length; i++)
        {
            //判断该值如果为判断传值、密匙、签名类型，则不加入拼接
            if (Request.Form[Sortedstr[i]] != "" && Sortedstr[i] != "sign" && Sortedstr[i] != "sign_type")
            {
                // Pairs are joined with &, and the ampersand is left off only after the key in the
                // last sorted position.
                if (i == Sortedstr.Length - 1)
                {
                    prestr = prestr + Sortedstr[i] + "=" + Request.Form[Sortedstr[i]];
                }
                else
                {
                    prestr = prestr + Sortedstr[i] + "=" + Request.Form[Sortedstr[i]] + "&";
                }
            }
        }
        //把字符串拼接起来然后再加上密值组合起来
        prestr = prestr + key;
        //利用方法进行MD5编码
        string mysign = GetMD5(prestr);
        //获取参数签名
        string sign = Request.Form["sign"];
        //对比网站上签名和返回来的参数签名和是否验证成功
        if (mysign == sign && strResult == "true")//验证成功
        {
            if (Request.Form["out_trade_no"].ToString() != "")
            {
                // 成功
                //数据库操作，订单状态改为已完成，用户积分修改增加
                string ordernum = Request.Form["out_trade_no"].ToString();
                //查询
                DataTable dt = OrderProvider.GetByOrderNum(ordernum);
                // Only the first matching order row is used; UserID and Scores both come from it.
                string userid = dt.Rows[0]["UserID"].ToString();
                int scores = int.Parse(dt.Rows[0]["Scores"].ToString());
                SqlDataReader userdr = UserProvider.GetUserScore(long.Parse(userid));
                userdr.Read();
                int oldscore = int.Parse(userdr["AgentScore"].ToString());
                // Example: an order worth 50 scores for a user holding 120 AgentScore writes 170.
                int neworldscore = scores + oldscore;//相加
                // The order is marked done first, then the user's score is overwritten with the
                // summed value.
                OrderProvider.UpdateOrderState(true, ordernum);
                UserProvider.UpdateUserScore(long.Parse(userid), neworldscore);
                //关闭
                dt.Dispose();
                userdr.Close(); userdr.Dispose();
            }
            Response.Write("success");  //请不要修改或删除
        }
        else//验证失败
        {
            Response.Write("success");  //请不要修改或删除
        }
    }
}
