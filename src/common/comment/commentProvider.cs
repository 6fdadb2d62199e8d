/*
 * Static wrappers over the rent-comment stored procedures. Each method builds typed SqlParameter
 * slots and passes SqlHelper the procedure name plus string values in slot order. Tables come back
 * as DataTable, while GetSome, GetAllDR and GetByUserID return an open SqlDataReader that the
 * caller has to read and close. No state is shared between calls.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

public class CommentProvider
{
    /// <summary>
    /// 添加评论
    /// </summary>
    public static bool Add(string ip,string content,DateTime addDate,long rentid,long userid )
    {
        SqlParameter[] parms = new SqlParameter [5];
        // These sizes bound the text sent: 18 characters for the IP and 500 for the content.
        parms[0] = new SqlParameter("@userip", SqlDbType.NVarChar, 18);
        parms[1] = new SqlParameter("@usercontent", SqlDbType.NVarChar, 500);
        parms[2] = new SqlParameter("@adddate", SqlDbType.DateTime);
        parms[3] = new SqlParameter("@rentid", SqlDbType.BigInt);
        parms[4] = new SqlParameter("@userid", SqlDbType.BigInt);
        // The values follow slot order: ip, content, the date as current-culture text, then the
        // rent and user ids as decimal strings.
        return SqlHelper.ExecuteNonQuery("Rent_Comments_Add", parms, ip,content,addDate.ToString (),rentid.ToString(),userid.ToString ());
    }
    /// <summary>
    /// 删除评论
    /// </summary>
    public static bool Delete(int rcid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] =new SqlParameter("@rcid",SqlDbType.Int );
        return SqlHelper.ExecuteNonQuery("Rent_Comments_Delete", parms, rcid.ToString());
    }
    /// <summary>
    /// 获取单个评论
    /// </summary>
    public static DataTable  GetSingle(int rcid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@rcid", SqlDbType.Int);
        return SqlHelper.ExecuteDataSet("Rent_Comments_GetSingle", "getsingle", parms, rcid.ToString());
    }
    /// <summary>
    /// 获取制定条数的评论
    /// </summary>
    public static SqlDataReader GetSome(int counts)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@counts", SqlDbType.Int);
        // Returns an open reader rather than a table, so nothing is buffered here; the row limit
        // is left to the procedure through @counts.
        return SqlHelper.ExecuteDataReader("Rent_Comments_GetSome", parms, counts.ToString());
    }
    /// <summary>
    /// 获取所有评论
    /// </summary>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("Rent_Comments_GetAll", "getall");
    }
    public static SqlDataReader GetAllDR()
    {
        // Calls the same procedure as GetAll without parameters, but streams the rows as a reader
        // instead of filling a table.
        return SqlHelper.ExecuteDataReader("Rent_Comments_GetAll");
    }
    /// <summary>
    /// 获取所有评论的统计
    /// </summary>
    public static DataTable GetCountsofAll()
    {
        return SqlHelper.ExecuteDataSet("Rent_Comments_GetCountsOfAll", "getcall");
    }
    /// <summary>
    /// 获取某条信息的统计
    /// </summary>
    public static DataTable GetCountsofRentID(long rid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        // Rent ids are long values sent as BigInt, while comment ids (rcid) are sent as Int.
        return SqlHelper.ExecuteDataSet("Rent_Comments_GetCountsOfRent", "getcorent", parms, rid.ToString());
    
    }
    /// <summary>
    /// 获取某个用户的评论统计
    /// </summary>
    public static DataTable GetCountsOfUser(long uid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataSet("Rent_Comments_GetCountsOfUser", "GetCountsOfUser", parms, uid.ToString());
    }
    /// <summary>
    /// 获取某条信息的所有评论
    /// </summary>
    public static DataTable GetByRentID(long rentid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataSet("Rent_Comments_GetByRentID", "GetByRentID", parms, rentid.ToString());
    }
    /// <summary>
    /// 获取某个用户的所有评论
    /// </summary>
    public static SqlDataReader GetByUserID(long userid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_Comments_GetByUserID", parms, userid.ToString());
    }

}
