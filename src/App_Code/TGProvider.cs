/*
 * Adds, deletes and lists sign-up records through the TG_* stored procedures via SqlHelper. Each
 * method declares typed parameters and passes the matching values in the same order. Lookups
 * return a DataTable, except GetSingleTG, which returns a reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// TGProvider 楼盘团购报名
/// </summary>
public class TGProvider
{
    /// <summary>
    /// 添加团购报名
    /// </summary>
    public static bool AddTG(int lpid, long uid, string name, string huxing, string tel, string address, string qq, string mail, string type, string msg, DateTime adddate)
    {
        // These eleven parameters match the eleven values in the call below by position. @umsg is
        // NText, so the message has no declared length, while the other strings are capped, for
        // example @uname at 20.
        SqlParameter[] sp = {
            new SqlParameter("@lpid", SqlDbType.Int),
            new SqlParameter("@userid", SqlDbType.BigInt),
            new SqlParameter("@uname", SqlDbType.NVarChar, 20),
            new SqlParameter("@huxing", SqlDbType.NVarChar, 50),
            new SqlParameter("@utel", SqlDbType.NVarChar, 50),
            new SqlParameter("@uaddress", SqlDbType.NVarChar, 100),
            new SqlParameter("@uqq", SqlDbType.NVarChar, 20),
            new SqlParameter("@umail", SqlDbType.NVarChar, 50),
            new SqlParameter("@utype", SqlDbType.NVarChar, 20),
            new SqlParameter("@umsg", SqlDbType.NText),
            new SqlParameter("@adddate", SqlDbType.DateTime)
        };
        // Values are passed typed (int, long, DateTime), and adddate comes from the caller rather
        // than being set by this method.
        return SqlHelper.ExecuteNonQuery("TG_Add", sp, lpid, uid, name, huxing, tel, address, qq, mail, type, msg, adddate);
    }

    /// <summary>
    /// 删除团购报名
    /// </summary>
    public static bool DeleteTG(int id)
    {
        SqlParameter[] sp = { new SqlParameter("@tgid", SqlDbType.Int) };
        return SqlHelper.ExecuteNonQuery("TG_Delete", sp, id);
    }

    /// <summary>
    /// 取得一条团购报名
    /// </summary>
    public static SqlDataReader GetSingleTG(int id)
    {
        SqlParameter[] sp = { new SqlParameter("@tgid", SqlDbType.Int) };
        // The reader is returned unread; closing it is up to the caller.
        return SqlHelper.ExecuteDataReader("TG_GetSingle", sp, id);
    }

    /// <summary>
    /// 按楼盘取得团购报名
    /// </summary>
    public static DataTable GetTGByLPIDDT(int lpid)
    {
        SqlParameter[] sp = { new SqlParameter("@lpid", SqlDbType.Int) };
        // Ids are passed as strings here, whereas AddTG and DeleteTG pass them typed.
        return SqlHelper.ExecuteDataSet("TG_GetByLPID", "tgbylpid", sp, lpid.ToString());
    }

    /// <summary>
    /// 按类型取得团购报名
    /// </summary>
    public static DataTable GetTGByType(string type)
    {
        SqlParameter[] sp = { new SqlParameter("@utype", SqlDbType.NVarChar, 20) };
        return SqlHelper.ExecuteDataSet("TG_GetByType", "tgbytype", sp, type);
    }

    /// <summary>
    /// 取得会员的团购报名
    /// </summary>
    public static DataTable GetByUserIDDT(long userid)
    {
        SqlParameter[] sp = { new SqlParameter("@userid", SqlDbType.BigInt) };
        return SqlHelper.ExecuteDataSet("TG_GetByUserID", "tgbyuser", sp, userid.ToString());
    }

    /// <summary>
    /// 取得所有团购报名
    /// </summary>
    public static DataTable GetAllTGDT()
    {
        // This is the only call with no parameter array, since no values are passed.
        return SqlHelper.ExecuteDataSet("TG_GetAll", "alltg");
    }
}
