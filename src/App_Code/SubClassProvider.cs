/*
 * Wraps the News_SubClass_* stored procedures for news subclasses. Add, Update and Delete return
 * the bool from SqlHelper.ExecuteNonQuery, and the lookups return either a DataTable from
 * ExecuteDataSet or a SqlDataReader from ExecuteDataReader. Every method builds a fresh typed
 * SqlParameter array and passes the values after it by position, with int ids turned into strings.
 * No state is kept between calls.
 */
using System.Web;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// SubClassProvider 的摘要说明
/// </summary>
public class SubClassProvider
{
    #region 增删改=======================
    public static bool Add(int cid, string scn, string des)
    {
        // Each value below lines up with the parameter at the same position: cid with @classid,
        // scn with @subclassname (declared at 12 characters) and des with @description (declared
        // at 50).
        SqlParameter[] sqlParams = new SqlParameter[3]
        {
            new SqlParameter("@classid",SqlDbType.Int),
            new SqlParameter("@subclassname",SqlDbType.NVarChar,12),
            new SqlParameter("@description",SqlDbType.NVarChar,50)
        };
        return SqlHelper.ExecuteNonQuery(
              "News_SubClass_Add",
              sqlParams,
              cid.ToString(),
              scn,
              des
          );
    }
    public static bool Update(string scn, string des, int sid)
    {
        // Here the id comes last, so the value order is scn, des, sid, unlike Add, where the class
        // id comes first.
        SqlParameter[] sqlParams = new SqlParameter[3]
        {
            new SqlParameter("@subclassname",SqlDbType.NVarChar,12),
            new SqlParameter("@description",SqlDbType.NVarChar,50),
            new SqlParameter("@subclassid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery(
               "News_SubClass_Update",
               sqlParams,
               scn,
               des,
               sid.ToString()
           );
    }
    public static bool Delete(int sid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@subclassid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery(
            "News_SubClass_Delete",
            sqlParams,
            sid.ToString()
        );
    }
    #endregion

    #region 自定义方法
    public static DataTable GetSingle(int sid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@subclassid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet(
            "News_SubClass_GetSingle",
            "getsingle",
            sqlParams,
            sid.ToString()
        );
    }
    public static DataTable GetByClassID(int cid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@classid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet(
            "News_SubClass_GetByClassID",
            "getbyclassid",
            sqlParams,
            cid.ToString()
        );
    }
    /// <summary>
    /// Runs the same procedure as GetByClassID but returns the reader itself; nothing here reads or
    /// closes it, so that is left to the caller.
    /// </summary>
    public static SqlDataReader GetByClassIDDR(int cid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@classid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataReader(
            "News_SubClass_GetByClassID",
            sqlParams,
            cid.ToString()
        );
    }
    /// <summary>
    /// Adds nothing of its own: it returns exactly the table that GetByClassID builds.
    /// </summary>
    public static DataTable GetByClassIDForAjax(int cid)
    {
        return GetByClassID(cid);
    }
    public static SqlDataReader GetCidBySid(int sid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@subclassid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataReader(
            "News_SubClass_GetCidBySid",
            sqlParams,
            sid.ToString()
        );
    }
    public static SqlDataReader GetSubClassNameBySid(int sid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@subclassid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataReader(
            "News_SubClass_GetSubClassNameBySid",
            sqlParams,
            sid.ToString()
        );
    }
    #endregion
}
