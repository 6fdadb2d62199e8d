/*
 * Reads and updates site-wide settings through SiteInfo_ stored procedures, and the class is
 * declared as SSProvider. Update sends thirteen text fields in one call. Most getters return an
 * open SqlDataReader straight from SqlHelper, and the DT methods run the same procedure but return
 * a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
/// <summary>
/// SiteInfo 供应器 的摘要说明
/// </summary>
public class SSProvider
{
 public static bool Update(string sn, string su, string sl,string sq,string se,string sp,string sm,string ba,string cr,string qg,string au,string ca, string ad)
 {
  // All thirteen values are strings, so none is converted. The last three are NText with no size
  // declared, and the others are NVarChar with sizes between 50 and 300.
  SqlParameter[] para = new SqlParameter[13]
  {
   new SqlParameter("@sitename",SqlDbType.NVarChar,50),
   new SqlParameter("@siteurl",SqlDbType.NVarChar,100),
   new SqlParameter("@sitelogo",SqlDbType.NVarChar,100),
   new SqlParameter("@siteqq",SqlDbType.NVarChar,50),
   new SqlParameter("@sitemail",SqlDbType.NVarChar,200),
   new SqlParameter("@sitephone",SqlDbType.NVarChar,100),
   new SqlParameter("@sitemanager",SqlDbType.NVarChar,50),
   new SqlParameter("@beian",SqlDbType.NVarChar,100),
   new SqlParameter("@copyrights",SqlDbType.NVarChar,300),
   new SqlParameter("@qqgroups",SqlDbType.NVarChar,200),
   new SqlParameter("@aboutus",SqlDbType.NText),
   new SqlParameter("@contactus",SqlDbType.NText),
   new SqlParameter("@adservice",SqlDbType.NText)
  };
  return SqlHelper.ExecuteNonQuery("SiteInfo_Update", para,sn,su,sl,sq,se,sp,sm,ba,cr,qg,au,ca,ad);
 }
 /// <summary>
 /// The reader getters pass no parameters, only the procedure name. Each returned SqlDataReader
 /// must be closed by the caller after reading.
 /// </summary>
 public static SqlDataReader GetAll()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetAll");
 }
 public static SqlDataReader GetSiteNameSiteUrlSiteLogo()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetSiteNameSiteUrlSiteLogo");
 }
 /// <summary>
 /// Runs the same procedure as GetSiteNameSiteUrlSiteLogo but returns a DataTable.
 /// </summary>
 public static DataTable GetSiteNameSiteUrlSiteLogoDT()
 {
  return SqlHelper.ExecuteDataSet("SiteInfo_GetSiteNameSiteUrlSiteLogo","getslogo");
 }
 public static SqlDataReader GetSiteUrl()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetSiteUrl");
 }
 public static DataTable GetSiteUrlDT()
 {
  return SqlHelper.ExecuteDataSet("SiteInfo_GetSiteUrl","getsurldt");
 }
 public static SqlDataReader GetSiteName()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetSiteName");
 }
 public static DataTable GetSiteNameDT()
 {
  return SqlHelper.ExecuteDataSet("SiteInfo_GetSiteName","getsitename");
 }
 public static SqlDataReader GetQQEmailPhoneManager()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetQQEmailPhoneManager");
 }
 public static DataTable GetQQEmailPhoneManagerDT()
 {
  return SqlHelper.ExecuteDataSet("SiteInfo_GetQQEmailPhoneManager","getepm");
 }
 public static SqlDataReader GetBeiAnCopyrightsQQGroups()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetBeiAnCopyrightsQQGroups");
 }
 public static SqlDataReader GetAboutUs()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetAboutUs");
 }
 public static SqlDataReader GetContactUs()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetContactUs");
 }
 public static SqlDataReader GetAdService()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetAdService");
 }
 /// <summary>
 /// Each page-title getter from here down calls its own SiteInfo_Get...Title procedure and returns
 /// that reader.
 /// </summary>
 public static SqlDataReader GetHomeTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetHomeTitle");
 }
 public static SqlDataReader GetSellTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetSellTitle");
 }
 public static SqlDataReader GetRentTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetRentTitle");
 }
 public static SqlDataReader GetShopTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetShopTitle");
 }
 public static SqlDataReader GetAskTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetAskTitle");
 }
 public static SqlDataReader GetRemoverTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetRemoverTitle");
 }
 public static SqlDataReader GetBBSTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetBBSTitle");
 }
 public static SqlDataReader GetLouPanTitle()
 {
  return SqlHelper.ExecuteDataReader("SiteInfo_GetLouPanTitle");
 }
}
