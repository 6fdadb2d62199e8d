/*
 * Maps building-comment operations onto stored procedures. Most methods declare typed SqlParameter
 * objects, turn each argument into a string in matching order, and hand both to SqlHelper. Writes
 * return SqlHelper's bool. Lookups return either an open SqlDataReader or a detached DataTable,
 * and the paged variants pass sin and ein to ExecuteDataAdapter and keep its first table. The
 * class keeps no fields, so calls share no state and need no order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
/// <summary>
///LouPanCommProvider 的摘要说明
/// </summary>
public class LouPanCommProvider
{
    /// <summary>
    /// 增加楼盘评论
    /// </summary>
    /// <param name="lpid">楼盘ID</param>
    /// <param name="content">评论内容</param>
    /// <param name="addate">发布时间</param>
    /// <param name="uid">用户ID</param>
    /// <param name="uip">用户IP</param>
    /// <param name="isaudited">是否通过审核</param>
    public static bool Add(long lpid, string content, DateTime addate, long uid, string uip, bool isaudited)//增加楼盘评论
    {
        // Each value passed at the return sits at the same index as its parameter here, so add or
        // reorder both arrays together. Content is declared up to 500 characters and the IP up to
        // 18.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@lpid",SqlDbType.BigInt),
            new SqlParameter("@usercontent",SqlDbType.NVarChar,500),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@userid",SqlDbType.BigInt),
            new SqlParameter("@userip",SqlDbType.NVarChar,18),
            new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        // addate.ToString() uses the current thread culture's date format and isaudited.ToString()
        // yields True or False; these strings are what SqlHelper receives for the DateTime and Bit
        // parameters.
        return SqlHelper.ExecuteNonQuery("LouPan_Comm_Add", parameters, new string[] { lpid.ToString(), content, addate.ToString(), uid.ToString(), uip, isaudited.ToString() });
    }
    /// <summary>
    /// 删除楼盘评论资料
    /// </summary>
    /// <param name="comid">评论ID</param>
    public static bool Delete(int comid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@comid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery("LouPan_Comm_Delete", parameters, new string[] { comid.ToString() });
    }
    /// <summary>
    /// 单条评论
    /// </summary>
    /// <param name="comid">评论ID</param>
    public static SqlDataReader GetSingle(int comid)//单条评论
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@comid",SqlDbType.Int)
        };
        // Returns an open reader, so the caller must read and close it; until then the connection
        // behind it stays in use.
        return SqlHelper.ExecuteDataReader("LouPan_Comm_GetSingle", parameters, new string[] { comid.ToString() });
    }
    /// <summary>
    /// 获取前N条楼盘评论
    /// </summary>
    /// <param name="counts">个数</param>
    /// <param name="isaudited">审核否</param>
    public static DataTable GetSome(int counts, bool isaudited)//获取前N条楼盘评论
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@counts",SqlDbType.Int),
            new SqlParameter("@isaudited",SqlDbType.Bit)
            
        };
        // Unlike GetSomeCZC and GetSomeByLPID, this returns a detached DataTable, so no reader has
        // to be closed.
        return SqlHelper.ExecuteDataSet("LouPan_Comm_GetSome", "GetSome", parameters, new string[] { counts.ToString(), isaudited.ToString() });
    }
    /// <summary>
    /// 获取前N条楼盘评论
    /// </summary>
    /// <param name="counts">个数</param>
    /// <param name="leixing">楼盘类型</param>
    /// <param name="isaudited">审核否</param>
    public static SqlDataReader GetSomeCZC(int counts,string leixing, bool isaudited)//对楼盘前N个点评
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@counts",SqlDbType.Int),
            new SqlParameter("@leixing",SqlDbType.NVarChar,30),
            new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        return SqlHelper.ExecuteDataReader("LouPan_Comm_GetSomeCZC", parameters, new string[] { counts.ToString(), leixing, isaudited.ToString() });
    }
    /// <summary>
    /// 对某一楼盘的前面几个点评
    /// </summary>
    /// <param name="counts">个数</param>
    /// <param name="isaudited">审核</param>
    /// <param name="lpid">楼盘ID</param>
    public static SqlDataReader GetSomeByLPID(int counts, bool isaudited, long lpid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@counts",SqlDbType.Int),
            new SqlParameter("@lpid",SqlDbType.BigInt),
            new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        // The value array follows the SqlParameter order (counts, lpid, isaudited), not the
        // method's argument order (counts, isaudited, lpid); keep it aligned with the parameters
        // if either changes.
        return SqlHelper.ExecuteDataReader("LouPan_Comm_GetSomeByLPID", parameters, new string[] { counts.ToString(), lpid.ToString(), isaudited.ToString() });
    }
    /// <summary>
    /// 获取全部的楼盘评论并分页
    /// </summary>
    public static DataTable GetAll(int sin, int ein)//获取全部的评论
    {
        // sin and ein go straight to ExecuteDataAdapter with no parameters, and only the first
        // table of its result is returned.
        return SqlHelper.ExecuteDataAdapter("LouPan_Comm_GetAll",sin,ein).Tables[0];
    }
    /// <summary>
    /// 计算全部记录个数
    /// </summary>
    public static DataTable GetCountOfAll()
    {
        return SqlHelper.ExecuteDataSet("LouPan_Comm_GetCountsOfAll", "getca");
    }
    /// <summary>
    /// Pages the comments of one building: lpid is the only procedure parameter, while sin and ein
    /// are handed separately to ExecuteDataAdapter.
    /// </summary>
    public static DataTable GetAllByLPID(long lpid, int sin, int ein)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@lpid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteDataAdapter("LouPan_Comm_GetAllByLPID", parameters, new string[] { lpid.ToString() }, sin, ein).Tables[0];
    }
    public static DataTable GetAllByLPIDDR(long lpid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@lpid",SqlDbType.BigInt)
        };
        // Runs the same procedure as GetAllByLPID but without sin and ein, returning every comment
        // for the building in one DataTable.
        return SqlHelper.ExecuteDataSet("LouPan_Comm_GetAllByLPID", "GetAllByLPIDDR", parameters, new string[] { lpid.ToString() });
    }
}
