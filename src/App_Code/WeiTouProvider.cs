/*
 * Wraps the Shops_WT_ stored procedures that store, delete and read records tied to a user id,
 * each carrying an isread flag. Every method pairs a SqlParameter array with a values array in the
 * same order and passes both to SqlHelper. Writes return bool, and reads return a DataTable or an
 * open SqlDataReader. Add is the only method that sends its values as object[], so the long,
 * DateTime and bool keep their types, while the others send strings. No state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// WeiTouProvider 的摘要说明
/// </summary>
public class WeiTouProvider
{
    #region 添加
    /// <summary>
    /// 添加
    /// </summary>
    /// <returns></returns>
    public static bool Add(long uid, string fname, string tel, string email, string regions, string price, string content, DateTime addDate, bool isread)
    {
        // Nine parameters with fixed sizes: firstname 10, email 35, content 500, and tel, regions
        // and price 50 characters each. The nine args below must stay in this order.
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@userid",SqlDbType.BigInt),
                    new SqlParameter("@firstname",SqlDbType.NVarChar,10),
                    new SqlParameter("@tel",SqlDbType.NVarChar,50),
                    new SqlParameter("@email",SqlDbType.NVarChar,35),
                    new SqlParameter("@regions",SqlDbType.NVarChar,50),
                    new SqlParameter("@price",SqlDbType.NVarChar,50),
                    new SqlParameter("@content",SqlDbType.NVarChar,500),
                    new SqlParameter("@adddate",SqlDbType.DateTime),
                    new SqlParameter("@isread",SqlDbType.Bit)
				};
        // Values stay typed in an object[], unlike the string[] args elsewhere, so uid, addDate
        // and isread reach SqlHelper without being passed through ToString.
        object[] args = 
                {         
                        uid,
                        fname,
                        tel,
                        email,
                        regions,
                        price,
                        content,
                        addDate,
                        isread
                    };
        return SqlHelper.ExecuteNonQuery("Shops_WT_Add", parameters, args);
    }
    #endregion

    #region 删除委托
    /// <summary>
    /// 删除
    /// </summary>
    /// <returns></returns>
    public static bool Delete(long wtid)
    {
        // Record ids are BigInt, matched by long arguments, so wtid 42 is sent as "42".
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@wtid",SqlDbType.BigInt)
				};
        string[] args = 
                {                        
                        wtid.ToString()
                    };
        return SqlHelper.ExecuteNonQuery("Shops_WT_Delete", parameters, args);
    }
    #endregion

    #region 获得全部委托
    /// <summary>
    /// 获得全部委托
    /// </summary>
    /// <returns></returns>
    public static DataTable GetAll()
    {
        // Takes no parameters and returns the result of Shops_WT_GetAll as a DataTable.
        return SqlHelper.ExecuteDataSet("Shops_WT_GetAll", "getall");
    }
    #endregion

    #region 通过ID查询记录
    /// <summary>
    /// 通过ID查询记录
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetSingle(long wtid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@wtid",SqlDbType.BigInt)
				};
        string[] args = 
                {                        
                        wtid.ToString()
                    };
        return SqlHelper.ExecuteDataReader("Shops_WT_GetSingle", parameters, args);
    }
    #endregion

    #region 通过UserID获取信息
    /// <summary>
    /// 通过UserID获取信息
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetByUserID(long uid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@userid",SqlDbType.BigInt)
				};
        string[] args = 
                {
                        uid.ToString()
                    };
        // Returns an open reader the caller must close; GetByUserIDDT runs the same procedure.
        return SqlHelper.ExecuteDataReader("Shops_WT_GetByUserID", parameters, args);

    }
    #endregion

    #region 通过UserID获取信息DT
    /// <summary>
    /// 通过UserID获取信息
    /// </summary>
    /// <returns></returns>
    public static DataTable GetByUserIDDT(long uid,int sin,int ein)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@userid",SqlDbType.BigInt)
				};
        string[] args = 
                {
                    uid.ToString()
                };
        // Runs the same procedure as GetByUserID but through ExecuteDataAdapter, passing sin and
        // ein along unchanged and keeping only the first table of the returned set.
        return SqlHelper.ExecuteDataAdapter("Shops_WT_GetByUserID", parameters, args, sin, ein).Tables[0];

    }
    #endregion

    #region 通过userid获得总数量
    /// <summary>
    /// 委托数量统计
    /// </summary>
    /// <returns></returns>
    public static DataTable GetCountsOfByUserID(long uid)
    {
        SqlParameter[] parameters =
        {
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        string[] args = 
        {
         uid.ToString()
        };
        return SqlHelper.ExecuteDataSet("Shops_WT_GetCountsOfByUserID", "getbyuid", parameters, args);
    }
    #endregion
    #region 通过userid获得总数量(用户ID  已读或未读)
    /// <summary>
    /// 委托数量统计
    /// </summary>
    /// <returns></returns>
    public static DataTable GetCountsOfByUserIDAndISRead(long uid,bool isr)
    {
        SqlParameter[] parameters =
        {
            new SqlParameter("@userid",SqlDbType.BigInt),
            new SqlParameter("@isread",SqlDbType.Bit)
        };
        // The bool goes through ToString, so isr true is sent as "True" and false as "False" for
        // the Bit parameter.
        string[] args = 
        {
         uid.ToString(),isr.ToString()
        };
        return SqlHelper.ExecuteDataSet("Shops_WT_GetCountsOfByUserIDAndIsRead", "getbyur", parameters, args);
    }
    #endregion
    /// <summary>
    /// 更新读取状态
    /// </summary>
    /// <returns></returns>
    public static bool UpdateIsRead(long wtid,bool isread)
    {
        // @isread comes before @wtid, so args lists isread first. The flag is sent as "True" or
        // "False" and the id as its decimal text.
        SqlParameter[] parameters =
        {
            new SqlParameter("@isread",SqlDbType.Bit),
            new SqlParameter("@wtid",SqlDbType.BigInt)
        };
        string[] args = 
        {
         isread.ToString(),wtid.ToString()
        };
        return SqlHelper.ExecuteNonQuery("Shops_WT_UpdateIsRead",parameters,args);
    }
}
