/*
 * Wraps the forum sub-class stored procedures as static calls. Each method declares typed
 * SqlParameter slots, then passes SqlHelper the procedure name and the argument values, mostly as
 * strings, in the same order as the slots. Writes return SqlHelper's bool result and reads return
 * a DataTable. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public class BBSSubClassProvider
{
    /// <summary>
    /// 添加子类
    /// </summary>
    public static bool Add(int cid,string sname,string uid,string des,DateTime addDate)
    {
        SqlParameter[] parms = new SqlParameter[5];
        parms[0] = new SqlParameter("@cid", SqlDbType.Int);
        parms[1] = new SqlParameter("@sname", SqlDbType.NVarChar, 20);
        parms[2] = new SqlParameter("@owneruid", SqlDbType.NVarChar, 200);
        parms[3] = new SqlParameter("@adddate", SqlDbType.DateTime);
        parms[4] = new SqlParameter("@des", SqlDbType.NVarChar, 500);
        // The values follow the slot order, not the method signature: des is the fourth argument
        // but goes last, in step with @des in slot 4. addDate is sent as DateTime.ToString() text,
        // which is formatted with the current culture.
        return SqlHelper.ExecuteNonQuery("BBS_SubClass_Add", parms, cid.ToString(), sname, uid, addDate.ToString(), des);
    }
    /// <summary>
    /// 删除子类
    /// </summary>
    public static bool Delete(int sid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@sid", SqlDbType.Int);
        return SqlHelper.ExecuteNonQuery("BBS_SubClass_Delete", parms, sid.ToString());
    }
    /// <summary>
    /// 更新子类
    /// </summary>
    public static bool Update(int cid, string sname, string uid, DateTime addDate, string des,int sid)
    {
        SqlParameter[] parms = new SqlParameter[6];
        parms[0] = new SqlParameter("@cid", SqlDbType.Int);
        parms[1] = new SqlParameter("@sname", SqlDbType.NVarChar, 20);
        parms[2] = new SqlParameter("@owneruid", SqlDbType.NVarChar, 200);
        parms[3] = new SqlParameter("@adddate", SqlDbType.DateTime);
        parms[4] = new SqlParameter("@des", SqlDbType.NVarChar, 500);
        parms[5] = new SqlParameter("@sid", SqlDbType.Int);
        // @sid goes last, after the five fields, in step with slot 5. Update's own arguments put
        // des after addDate, unlike Add, so callers must mind the order.
        return SqlHelper.ExecuteNonQuery("BBS_SubClass_Update", parms, cid.ToString(), sname, uid, addDate.ToString(), des,sid.ToString ());
    }
    /// <summary>
    /// 获取单个子类
    /// </summary>
    public static DataTable GetSingle(int sid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@sid", SqlDbType.Int);
        return SqlHelper.ExecuteDataSet("BBS_SubClass_GetSingle", "getsingle", parms, sid.ToString());
    }
    /// <summary>
    /// 获取所有子类
    /// </summary>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("BBS_SubClass_GetAll", "getallsubclass");
    }
    /// <summary>
    /// 获取指定类别的子类
    /// </summary>
    public static DataTable GetByCid(int cid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@cid", SqlDbType.Int);
        return SqlHelper.ExecuteDataSet("BBS_SubClass_GetByCid", "getbycid", parms, cid.ToString());
    }
    /// <summary>
    /// 单个
    /// </summary>
    public static DataTable GetSingleWithUserName(int sid)
    {
        SqlParameter[] parms = new SqlParameter[1];
        parms[0] = new SqlParameter("@sid", SqlDbType.Int);
        // Takes the same @sid as GetSingle but calls a separate procedure.
        return SqlHelper.ExecuteDataSet("BBS_SubClass_GetSingleWithUserName", "getwithname", parms, sid.ToString());
    }

}
