/*
 * Builds HTML link markup for each ad row ADProvider returns for a page and position, routing
 * clicks through adclick.aspx with the ad id and escaped target URL, and returns an empty string
 * when there are no rows or anything throws.
 */
using System.Text;
using System.Data;

public class AD
{
    public static string Show(string page, string position)
    {
        try
        {
            DataTable dt = ADProvider.GetByPageAndPosition(page, position);
            string adstring = "";
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    // EscapeDataString keeps the target URL inside the to parameter:
                    // "a.htm?x=1&y=2" becomes "a.htm%3Fx%3D1%26y%3D2", so its & cannot start a new
                    // query parameter.
                    sb.Append("<a target=_blank href=\"" + Common.GetSiteUrl() + "/adclick.aspx?id=" + dt.Rows[i]["ADID"].ToString() + "&to=");
                    sb.Append(System.Uri.EscapeDataString(dt.Rows[i]["ADUrl"].ToString()) + "\"");
                    // A non-empty ADText gives a text link; otherwise the ad shows as an image
                    // sized from ADSize.
                    if (dt.Rows[i]["ADText"].ToString() != "")
                    {
                        sb.Append(">");
                        sb.Append(dt.Rows[i]["ADText"].ToString());
                        sb.Append("</a>");
                    }
                    else
                    {
                        sb.Append("><img src=");
                        sb.Append(dt.Rows[i]["ADPicUrl"].ToString());
                        sb.Append(" width=" + Common.ReturnWidth(dt.Rows[i]["ADSize"].ToString()));
                        sb.Append(" height=" + Common.ReturnHight(dt.Rows[i]["ADSize"].ToString()) + "></a>");
                    }
                    adstring += sb.ToString();
                }
                dt.Dispose();
                return adstring;
            }
            else
            {
                dt.Dispose();
                return adstring;
            }
        }
        catch
        {
            // A failure such as a missing column yields no ad markup instead of an error.
            return "";
        }
    }
}
