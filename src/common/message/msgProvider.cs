/*
 * Static wrappers over the user-message stored procedures. Each method declares typed parameter
 * slots and passes SqlHelper the procedure name and the values in the same order. Reads come back
 * as a DataTable or as an open SqlDataReader that the caller must close, and writes return
 * SqlHelper's bool. GetByUser and GetByUserDT both use the procedure Users_Msg_GetByUserID.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

public class MsgProvider
{
    public static bool Add(string mail,string msg,DateTime addDate,long uid,bool isr)
    {
        SqlParameter[] parms = new SqlParameter[5];
        parms[0] = new SqlParameter("@email", SqlDbType.NVarChar, 50);
        parms[1] = new SqlParameter("@msg", SqlDbType.NVarChar, 300);
        parms[2] = new SqlParameter("@adddate", SqlDbType.DateTime);
        parms[3] = new SqlParameter("@userid", SqlDbType.BigInt);
        parms[4] = new SqlParameter("@isread", SqlDbType.Bit);
        // Unlike the other calls, the date, user id and read flag are passed as their own values,
        // not as strings.
        return SqlHelper.ExecuteNonQuery("Users_Msg_Add",parms,mail,msg,addDate,uid,isr);
    }
    /// <summary>
    /// 删除留言
    /// </summary>
    public static bool Delete(long msgid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@msgid", SqlDbType.BigInt);
        return SqlHelper.ExecuteNonQuery("Users_Msg_Delte",parms,msgid.ToString());
    }
    /// <summary>
    /// 获取所有留言
    /// </summary>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("Users_Msg_GetAll", "getall");
    }
    /// <summary>
    /// 获取单个留言
    /// </summary>
    public static SqlDataReader GetSingle(long msgid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@msgid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Users_Msg_GetSingle", parms, msgid.ToString());
    }
    /// <summary>
    /// 获取特定用户的所有留言
    /// </summary>
    public static SqlDataReader GetByUser(long uid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Users_Msg_GetByUserID", parms, uid.ToString());
    }
    /// <summary>
    ///  获取特定用户的所有留言
    /// </summary>
    public static DataTable GetByUserDT(long uid,int sin,int ein)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        // Goes through ExecuteDataAdapter instead of ExecuteDataSet, passing the values as an
        // explicit string array together with sin and ein. Only the first table of the result is
        // returned.
        return SqlHelper.ExecuteDataAdapter("Users_Msg_GetByUserID", parms, new string[] { uid.ToString() }, sin, ein).Tables[0];
    }
    /// <summary>
    /// 通过查询是否已读获取留言
    /// </summary>
    public static SqlDataReader GetByIsRead(long uid,bool isr)
    {
        SqlParameter[] parms = new SqlParameter[2];
        parms[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        parms[1] = new SqlParameter("@isread", SqlDbType.Bit);
        // isr.ToString() gives "True" or "False" for the Bit slot @isread.
        return SqlHelper.ExecuteDataReader("Users_Msg_GetByIsRead", parms, uid.ToString(), isr.ToString());
    }
    /// <summary>
    /// 获取特定的信件统计
    /// </summary>
    public static DataTable GetCountsOfByUserID(long uid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataSet("Users_Msg_GetCountsOfByUserID", "getcbyuid", parms, uid.ToString());
    }
    /// <summary>
    /// 按特定信件状态查询统计
    /// </summary>
    public static DataTable GetCountsOfByUserIDAndIsRead(long uid,bool isre)
    {
        SqlParameter[] parms = new SqlParameter[2];
        parms[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        parms[1] = new SqlParameter("@isread", SqlDbType.Bit);
        // Takes the same parameter pair as GetByIsRead, but calls a procedure of its own and fills
        // the result into a table.
        return SqlHelper.ExecuteDataSet("Users_Msg_GetCountsOfByUserIDAndIsRead", "getcbyuidr", parms, uid.ToString(), isre.ToString());
    }
    /// <summary>
    /// 设置信件会否已读
    /// </summary>
    public static bool UpdateIsRead(long msgid,bool isread)
    {
        SqlParameter[] parms = new SqlParameter[2];
        parms[0] = new SqlParameter("@isread", SqlDbType.Bit);
        parms[1] = new SqlParameter("@msgid", SqlDbType.BigInt);
        // @isread goes first and @msgid second, matching the slot order rather than the method's
        // argument order.
        return SqlHelper.ExecuteNonQuery("Users_Msg_UpdateIsRead",parms,isread.ToString(),msgid.ToString());
    }
}
