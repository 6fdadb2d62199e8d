/*
 * Records search keywords and queries them through stored procedures prefixed Rent_SearchRecord_.
 * Each static method builds a typed SqlParameter array and passes the values to SqlHelper as
 * strings. Writes return a bool and reads return a DataTable, with no state kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
/// <summary>
/// SearchRecord 供应器 的摘要说明
/// </summary>
public class SearchRecordProvider
{
	/// <summary>
	/// counts and searchdate are sent as text through ToString, the date in the current culture's
	/// format.
	/// </summary>
	public static bool Add(string keyword,int counts,DateTime searchdate)
	{
		SqlParameter[] para = new SqlParameter[3]{
			new SqlParameter("@keyword",SqlDbType.NVarChar,50),
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@searchdate",SqlDbType.DateTime)
		};
		return SqlHelper.ExecuteNonQuery("Rent_SearchRecord_Add",para,keyword,counts.ToString(),searchdate.ToString());
	}
	public static bool Delete(int id)
	{
		SqlParameter[] para = new SqlParameter[1]{
			new SqlParameter("@id",SqlDbType.Int)
		};
		return SqlHelper.ExecuteNonQuery("Rent_SearchRecord_Delete", para, id.ToString());
	}
	public static DataTable GetAll()
	{
		return SqlHelper.ExecuteDataSet("Rent_SearchRecord_GetAll","getall");
	}
    public static DataTable GetSingle(string kw)
    {
      SqlParameter[] para = new SqlParameter[1]{
			new SqlParameter("@keyword",SqlDbType.NVarChar,20)
		};
      return SqlHelper.ExecuteDataSet("Rent_SearchRecord_GetSingle", "getsingle", para,kw);
    }
	public static DataTable GetByCounts()
	{
		return SqlHelper.ExecuteDataSet("Rent_SearchRecord_GetByCounts","getbycounts");
	}
	public static DataTable GetHot()
	{
		return SqlHelper.ExecuteDataSet("Rent_SearchRecord_GetHot","gethot");
	}
	/// <summary>
	/// Only the date and keyword are sent. No count value goes with them, so the new count comes
	/// from the procedure alone.
	/// </summary>
	public static bool UpdateCountsOfKeyword(DateTime searchdate,string keyword)
	{
		SqlParameter[] para = new SqlParameter[2]{
			new SqlParameter("@searchdate",SqlDbType.DateTime),
			new SqlParameter("@keyword",SqlDbType.NVarChar,50)
		};
		return SqlHelper.ExecuteNonQuery("Rent_SearchRecord_UpdateCountsOfKeyword", para,searchdate.ToString(),keyword);
	}
	/// <summary>
	/// Returns the procedure's result table as it is; no yes or no answer is derived from it here.
	/// </summary>
	public static DataTable ValidateKeywordInOnDay(string kw)
	{
		SqlParameter[] para = new SqlParameter[1]{
			new SqlParameter("@keyword",SqlDbType.NVarChar,50)
		};
		return SqlHelper.ExecuteDataSet("Rent_SearchRecord_ValidateKeywordInOnDay","vkio", para,kw);
	}
}
