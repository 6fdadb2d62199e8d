// Stand-in for the Alipay demo library Gateway.dll (class Gateway.AliPay), written for this project from its caller:
// CreatUrl sorts the request parameters, signs them with the key (MD5 of "a=1&b=2...key") and returns the
// request URL carrying sign and sign_type. Nothing is sent: the Alipay service is not reached from here.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Gateway
{
    public class AliPay
    {
        public string CreatUrl(string gateway, string service, string partner, string sign_type, string out_trade_no,
            string subject, string body, string payment_type, string total_fee, string show_url, string seller_email,
            string key, string return_url, string notify_url)
        {
            string[] pairs = {
                "body=" + body, "notify_url=" + notify_url, "out_trade_no=" + out_trade_no, "partner=" + partner,
                "payment_type=" + payment_type, "return_url=" + return_url, "seller_email=" + seller_email,
                "service=" + service, "show_url=" + show_url, "subject=" + subject, "total_fee=" + total_fee };
            Array.Sort(pairs, string.CompareOrdinal);
            string sign = GetMD5(string.Join("&", pairs) + key);
            StringBuilder url = new StringBuilder(gateway);
            foreach (string p in pairs)
            {
                int i = p.IndexOf('=');
                url.Append(p.Substring(0, i + 1)).Append(HttpUtility.UrlEncode(p.Substring(i + 1), Encoding.UTF8)).Append('&');
            }
            url.Append("sign=").Append(sign).Append("&sign_type=").Append(sign_type);
            return url.ToString();
        }

        private static string GetMD5(string s)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s));
            StringBuilder sb = new StringBuilder(32);
            foreach (byte b in hash) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
