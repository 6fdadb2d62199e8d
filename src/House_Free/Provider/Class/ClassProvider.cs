/*
 * Manages news categories through stored procedures named News_Class_*. Each method builds its
 * SqlParameter array and passes the matching string values to SqlHelper. Writes return a bool from
 * ExecuteNonQuery. Reads come back either as a DataTable from ExecuteDataSet or as an open
 * SqlDataReader from ExecuteDataReader, and GetAll and GetAllDR run the same procedure in these
 * two forms. The class holds no state.
 */
using System.Web;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// ClassProvider 的摘要说明
/// </summary>
public class ClassProvider
{
    #region 增删改=======================
    /// <summary>
    /// 增加
    /// </summary>
    /// <param name="cn"></param>
    /// <param name="des"></param>
    /// <returns></returns>
    public static bool Add(string cn, string des)
    {
        // The category name is declared NVarChar 12 and the description NVarChar 50. The values
        // below follow this same order.
        SqlParameter[] sqlParams = new SqlParameter[2]
        {
            new SqlParameter("@classname",SqlDbType.NVarChar,12),
            new SqlParameter("@description",SqlDbType.NVarChar,50)
        };
        return SqlHelper.ExecuteNonQuery(
              "News_Class_Add"/*存储过程名称*/,
              sqlParams/*存储过程的参数集合*/,
              cn,
              des
          );
    }
    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="cn"></param>
    /// <param name="des"></param>
    /// <param name="cid"></param>
    /// <returns></returns>
    public static bool Update(string cn, string des, int cid)
    {
        // Same fields as Add, with @classid added last to select the category being updated. cid
        // is passed as its ToString text.
        SqlParameter[] sqlParams = new SqlParameter[3]
        {
            new SqlParameter("@classname",SqlDbType.NVarChar,12),
            new SqlParameter("@description",SqlDbType.NVarChar,50),
            new SqlParameter("@classid",SqlDbType.Int)
            
        };
        return SqlHelper.ExecuteNonQuery(
               "News_Class_Update"/*存储过程名称*/,
               sqlParams/*存储过程的参数集合*/,
               cn,
               des,
               cid.ToString()
           );
    }
    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="cid"></param>
    /// <returns></returns>
    public static bool Delete(int cid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@classid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery(
            "News_Class_Delete"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            cid.ToString()
        );
    }
    #endregion

    #region 自定义方法
    /// <summary>
    /// 获取所有的资讯分类
    /// </summary>
    /// <returns></returns>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet(
            "News_Class_GetAll"/*存储过程名称*/,
            "getall"
            );
    }
    /// <summary>
    /// 返回DataReader类型
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetAllDR()
    {
        // Runs the same procedure as GetAll, but returns the reader itself. The caller must
        // dispose it, because a SqlDataReader holds its connection while it is open.
        return SqlHelper.ExecuteDataReader(
            "News_Class_GetAll"/*存储过程名称*/
        );
    }
    /// <summary>
    /// 依据ID获取分类浏览
    /// </summary>
    /// <param name="cid"></param>
    /// <returns></returns>
    public static DataTable GetSingle(int cid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@classid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet(
            "News_Class_GetSingle"/*存储过程名称*/,
            "getsingle",
            sqlParams/*存储过程的参数集合*/,
            cid.ToString()
        );
    }
    /// <summary>
    /// 根据分类ID获取分类名称
    /// </summary>
    /// <param name="cid"></param>
    /// <returns></returns>
    public static SqlDataReader GetClassNameByCid(int cid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@classid",SqlDbType.Int)
        };
        // Returns an open reader rather than a table, so the caller must dispose it after reading
        // the category name.
        return SqlHelper.ExecuteDataReader(
            "News_Class_GetClassNameByCid"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            cid.ToString()
        );
    }
    #endregion
}
