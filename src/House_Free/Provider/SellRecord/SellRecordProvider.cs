/*
 * Writes and reads keyword search statistics through stored procedures named Sell_SearchRecord_*.
 * Add inserts a keyword with a count and a date. UpdateCountsOfKeyword sends only a date and a
 * keyword, and ValidateKeywordInOnDay queries by keyword alone. All reads return DataTables from
 * ExecuteDataSet. The class keeps no state and enforces no order between these calls, so any
 * choice between Add and UpdateCountsOfKeyword is left to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

/// <summary>
/// SellRecordProvider 的摘要说明
/// </summary>
public class SellRecordProvider
{
    #region 增删改
    /// <summary>
    /// 增加
    /// </summary>
    /// <param name="keyword"></param>
    /// <param name="counts"></param>
    /// <param name="searchdate"></param>
    /// <returns></returns>
    public static bool Add(string keyword, int counts, DateTime searchdate)
    {
        // counts and searchdate are converted with ToString below, with the date in the current
        // culture's format, while the parameters are typed Int and DateTime. The values are passed
        // in the order of this array.
        SqlParameter[] sqlParams = new SqlParameter[3]
        {
            new SqlParameter("@keyword",SqlDbType.NVarChar,50),
            new SqlParameter("@counts",SqlDbType.Int),
            new SqlParameter("@searchdate",SqlDbType.DateTime)
        };
        return SqlHelper.ExecuteNonQuery(
            "Sell_SearchRecord_Add"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            keyword,
            counts.ToString(),
            searchdate.ToString()
        );
    }
    /// <summary>
    /// 删除记录
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static bool Delete(int id)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@id",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery(
            "Sell_SearchRecord_Delete"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            id.ToString()
        );
    }
    /// <summary>
    /// 浏览所有搜索记录
    /// </summary>
    /// <returns></returns>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet(
          "Sell_SearchRecord_GetAll"/*存储过程名称*/,
          "getall"
      );
    }
    /// <summary>
    /// 依据关键字获取单一搜索记录
    /// </summary>
    /// <param name="kw"></param>
    /// <returns></returns>
    public static DataTable GetSingle(string kw)
    {
        // @keyword is declared NVarChar 20 here, whereas Add, UpdateCountsOfKeyword and
        // ValidateKeywordInOnDay declare it with length 50.
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@keyword",SqlDbType.NVarChar,20)
        };
        return SqlHelper.ExecuteDataSet(
            "Sell_SearchRecord_GetSingle"/*存储过程名称*/,
            "getsingle",
            sqlParams/*存储过程的参数集合*/,
            kw
        );
    }
    /// <summary>
    /// 按查询次数浏览
    /// </summary>
    /// <returns></returns>
    public static DataTable GetByCounts()
    {
        // GetByCounts and GetHot send no parameters, so any ordering or limit on the rows comes
        // entirely from their procedures.
        return SqlHelper.ExecuteDataSet(
         "Sell_SearchRecord_GetByCounts"/*存储过程名称*/,
         "getbycounts"
     );
    }
    /// <summary>
    /// 获取输入次数最多的关键字
    /// </summary>
    /// <returns></returns>
    public static DataTable GetHot()
    {
        return SqlHelper.ExecuteDataSet(
            "Sell_SearchRecord_GetHot"/*存储过程名称*/,
            "gethot"
        );
    }


    /// <summary>
    /// 修改可搜索的关键字，在原关键字上加1
    /// </summary>
    /// <param name="searchdate"></param>
    /// <param name="keyword"></param>
    /// <returns></returns>
    public static bool UpdateCountsOfKeyword(
                                 DateTime searchdate,
                                 string keyword)
    {
        // Only the date and the keyword are sent and no count value is passed, so any new count
        // must be worked out by the procedure.
        SqlParameter[] sqlParams = new SqlParameter[2]
        {
            new SqlParameter("@searchdate",SqlDbType.DateTime),
            new SqlParameter("@keyword",SqlDbType.NVarChar,50)
        };
        return SqlHelper.ExecuteNonQuery(
            "Sell_SearchRecord_UpdateCountsOfKeyword",
            sqlParams,
            searchdate.ToString(),
            keyword
        );
    }
    #endregion

    #region 自定义方法
    /// <summary>
    /// 检验在当天输入的关键字是否出现过
    /// </summary>
    /// <param name="kw">在当天输入的关键字</param>
    /// <returns></returns>
    public static DataTable ValidateKeywordInOnDay(string kw)
    {
        // Returns a DataTable rather than a bool, so the caller decides from its rows whether the
        // keyword was found. Only kw is sent, so any restriction to the current day is applied by
        // the procedure and not here.
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@keyword",SqlDbType.NVarChar,50)
        };
        return SqlHelper.ExecuteDataSet(
            
            "Sell_SearchRecord_ValidateKeywordInOnDay",
            "vkio",
            sqlParams,
            kw
        );
    }
    #endregion
}
