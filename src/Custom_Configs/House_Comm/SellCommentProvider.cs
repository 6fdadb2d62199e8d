/*
 * Wraps the stored procedures for comments on sale listings as static calls into SqlHelper,
 * passing typed SqlParameter objects with a matching array of string values. Add and Delete return
 * SqlHelper's bool. The lookup and count methods return either an open SqlDataReader or a detached
 * DataTable. GetAll and GetAllDR read the same procedure in those two forms, and no state is kept
 * between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
/// <summary>
///SellCommentProvider 的摘要说明
/// </summary>
public class SellCommentProvider
{
    /// <summary>
    /// 增加出售评论
    /// </summary>
    /// <param name="ip">ip</param>
    /// <param name="content">内容</param>
    /// <param name="addDate">时间</param>
    /// <param name="sellid">出售ID</param>
    /// <param name="userid">用户ID</param>
    public static bool Add(string ip, string content, DateTime addDate, long sellid, long userid)
    {
        // The parameter order here differs from LouPanCommProvider.Add, with the IP first and the
        // user ID last. The value array follows this order, so both must change together. Content
        // is declared up to 500 characters, the IP up to 18.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userip",SqlDbType.NVarChar,18),
            new SqlParameter("@usercontent",SqlDbType.NVarChar,500),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@sellid",SqlDbType.BigInt),
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // addDate.ToString() sends the date as text formatted by the current thread culture.
        return SqlHelper.ExecuteNonQuery("Sell_Comments_Add", parameters, new string[] { ip, content, addDate.ToString(), sellid.ToString(), userid.ToString() });
    }
    /// <summary>
    /// 删除出售评论
    /// </summary>
    /// <param name="scid">ID</param>
    public static bool Delete(int scid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@scid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery("Sell_Comments_Delete", parameters, new string[] { scid.ToString() });
    }
    /// <summary>
    /// 返回单条评论
    /// </summary>
    /// <param name="scid">ID</param>
    public static DataTable GetSingle(int scid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@scid",SqlDbType.Int)
        };
        // Unlike the building-comment and announcement GetSingle methods, this returns a DataTable
        // rather than a reader.
        return SqlHelper.ExecuteDataSet("Sell_Comments_GetSingle", "getsingle", parameters, new string[] { scid.ToString() });
    }
    /// <summary>
    /// 获取所有评论
    /// </summary>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("Sell_Comments_GetAll", "getall");
    }
    /// <summary>
    /// 返回SqlDataReader对象
    /// </summary>
    public static SqlDataReader GetAllDR()
    {
        // Uses the same procedure as GetAll, but the reader stays open, holding its connection,
        // until the caller closes it.
        return SqlHelper.ExecuteDataReader("Sell_Comments_GetAll");
    }
    /// <summary>
    /// 计算评论数量
    /// </summary>
    public static DataTable GetCountsOfAll()
    {
        return SqlHelper.ExecuteDataSet("Sell_Comments_GetCountsOfAll", "getcall");
    }
    /// <summary>
    /// 返回前N条评论
    /// </summary>
    /// <param name="counts">数量</param>
    public static SqlDataReader GetSome(int counts)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@counts",SqlDbType.Int)
        };
        // counts is passed as the number of comments requested; the caller must close the returned
        // reader.
        return SqlHelper.ExecuteDataReader("Sell_Comments_GetSomeComments", parameters, new string[] { counts.ToString() });
    }
    /// <summary>
    /// 根据出售ID获取评论
    /// </summary>
    /// <param name="sellid">出售ID</param>
    public static DataTable GetBySellID(long sellid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@sellid",SqlDbType.BigInt)
        };
        // Returns every comment for one sale listing in a single DataTable, without paging.
        return SqlHelper.ExecuteDataSet("Sell_Comments_GetBySellID", "GetBySellID", parameters, new string[] { sellid.ToString() });
    }
    /// <summary>
    /// 根据用户ID获取
    /// </summary>
    /// <param name="userid">用户ID</param>
    public static SqlDataReader GetByUserID(long userid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteDataReader("Sell_Comments_GetByUserID", parameters, new string[] { userid.ToString() });
    }
    /// <summary>
    /// 用户出售评论数
    /// </summary>
    /// <param name="uid">用户ID</param>
    public static DataTable GetCountsOfUser(long uid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // The argument uid binds to @userid; the count comes back inside a DataTable, not as a
        // scalar.
        return SqlHelper.ExecuteDataSet("Sell_Comments_GetCountsOfUser", "GetCountsOfUser", parameters, new string[] { uid.ToString() });
    }
    /// <summary>
    /// 获取某一出售的评论数
    /// </summary>
    /// <param name="rid">出售ID</param>
    public static DataTable GetCountsofSellID(long rid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@sellid",SqlDbType.BigInt)
        };
        // The argument rid is the sale ID and binds to @sellid.
        return SqlHelper.ExecuteDataSet("Sell_Comments_GetCountsOfSellID","getcorent",parameters,new string[]{rid.ToString()});
    }
       
}
