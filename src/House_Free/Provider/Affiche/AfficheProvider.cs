/*
 * Stores, edits, removes and reads shop announcements, with each method calling its own stored
 * procedure through SqlHelper. Each method that takes arguments builds a typed SqlParameter array
 * and passes the values as strings in the same order. Writes return SqlHelper's bool, and reads
 * return either a DataTable or an open SqlDataReader. No state is kept between calls.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// AfficheProvider 的摘要说明
/// </summary>
public class AfficheProvider
{
    #region 增删改
    /// <summary>
    /// 增加
    /// </summary>
    /// <param name="content"></param>
    /// <param name="adddate"></param>
    /// <returns></returns>
    public static bool Add(string content,DateTime adddate,long shopid)
    {
        // The three parameters are listed in the same order as the values passed below, so adding
        // or moving one means changing both lists. content is declared NVarChar with length 1000.
        SqlParameter[] sqlParams = new SqlParameter[3]
        {
            new SqlParameter("@content",SqlDbType.NVarChar,1000),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@shopid",SqlDbType.BigInt)
        };
        // adddate and shopid are turned into text with ToString before being handed over. For the
        // DateTime this text follows the current culture's format, even though the parameter
        // itself is typed DateTime.
        return SqlHelper.ExecuteNonQuery(
               "Shops_Affiche_Add"/*存储过程名称*/,
               sqlParams/*存储过程的参数集合*/,
               content,
               adddate.ToString(),
               shopid.ToString()
           );
    }
    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="aid"></param>
    /// <returns></returns>
    public static bool Delete(int aid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@afficheid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery(
               "Shops_Affiche_Delete"/*存储过程名称*/,
               sqlParams/*存储过程的参数集合*/,
               aid.ToString()
           );
    }
    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="content"></param>
    /// <param name="adddate"></param>
    /// <param name="aid"></param>
    /// <returns></returns>
    public static bool Update(string content,DateTime adddate,int aid)
    {
        // Same shape as Add, except that the last parameter is @afficheid (Int) instead of
        // @shopid, so aid selects the announcement to change.
        SqlParameter[] sqlParams = new SqlParameter[3]
        {
            new SqlParameter("@content",SqlDbType.NVarChar,1000),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@afficheid",SqlDbType.Int)
            
        };
        return SqlHelper.ExecuteNonQuery(
               "Shops_Affiche_Update"/*存储过程名称*/,
               sqlParams/*存储过程的参数集合*/,
               content,
               adddate.ToString(),
               aid.ToString()
           );
    }
    #endregion

    #region 自定义方法
    /// <summary>
    /// 获取单一数据
    /// </summary>
    /// <param name="aid"></param>
    /// <returns></returns>
    public static DataTable GetSingle(int aid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@afficheid",SqlDbType.Int)
        };
        // ExecuteDataSet gets a label string, getsingle here, between the procedure name and the
        // parameters. GetAll passes getall the same way but with no parameters.
        return SqlHelper.ExecuteDataSet(
            "Shops_Affiche_GetSingle"/*存储过程名称*/,
            "getsingle",
            sqlParams/*存储过程的参数集合*/,
            aid.ToString()
        );
    }


    /// <summary>
    /// 获取所有记录
    /// </summary>
    /// <returns></returns>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet(
            "Shops_Affiche_GetAll"/*存储过程名称*/,
            "getall"
        );
    }

    /// <summary>
    /// 依据代理商ID或商店ID获取公告
    /// </summary>
    /// <param name="aid"></param>
    /// <returns></returns>
    public static SqlDataReader GetByAgent(long aid)
    {
        // The long argument aid is bound to @shopid and sent to Shops_Affiche_GetByShop. The
        // reader comes back open, so the caller must read it and then dispose it.
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@shopid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteDataReader(
            "Shops_Affiche_GetByShop",
            sqlParams,
            aid.ToString()
        );
    }
    #endregion


}
