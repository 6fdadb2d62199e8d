/*
 * Adds, deletes and reads news comments through stored procedures called via SqlHelper. Every
 * value, including ids, dates and flags, is turned into text before being passed alongside its
 * SqlParameter. Reads return either a DataTable of all comments or a SqlDataReader for one news
 * item, which the caller then owns.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// CommProvider 的摘要说明
/// </summary>
public class CommProvider
{
    #region 增删改=======================
    public static bool Add(long nid, string content, DateTime adate, long uid, string uip, bool isaudited, bool isbest)
    {
        // The seven parameters and the seven values after the procedure name follow the same
        // order. Content is NText, so no length is set here, while the IP allows 18 characters.
        SqlParameter[] sqlParams = new SqlParameter[7]
        {
            new SqlParameter("@newsid",SqlDbType.BigInt),
            new SqlParameter("@content",SqlDbType.NText),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@userid",SqlDbType.BigInt),
            new SqlParameter("@userip",SqlDbType.NVarChar,18),
            new SqlParameter("@isaudited",SqlDbType.Bit),
            new SqlParameter("@isbest",SqlDbType.Bit)
        };
        // The date is sent as text from adate.ToString(), which follows the current culture's
        // format, and the two flags are sent as "True" or "False".
        return SqlHelper.ExecuteNonQuery(
              "News_Comm_Add",
              sqlParams,
              nid.ToString(),
              content,
              adate.ToString(),
              uid.ToString(),
              uip,
              isaudited.ToString(),
              isbest.ToString()
          );
    }
    public static bool Delete(int id)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@commid",SqlDbType.Int)
        };
        // The int id is sent as text to match the single @commid parameter.
        return SqlHelper.ExecuteNonQuery(
            "News_Comm_Delete",
            sqlParams,
            id.ToString()
        );
    }
    #endregion

    #region 自定义方法
    public static SqlDataReader GetByNewsID(long nid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@newsid",SqlDbType.BigInt)
        };
        // The reader is handed back without being closed here; the caller must close it after
        // reading the comments.
        return SqlHelper.ExecuteDataReader(
            "News_Comm_GetByNewsID",
            sqlParams,
            nid.ToString()
        );
    }
    public static DataTable GetAllComm()
    {
        return SqlHelper.ExecuteDataSet(
            "News_Comm_GetAll",
            "getall"
            );
    }
    #endregion
}
