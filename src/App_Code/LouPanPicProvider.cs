/*
 * Wraps stored procedures that add, change, delete and read picture records for an lpid. Each
 * method builds a SqlParameter array and a string array of values in the same order, then hands
 * both to SqlHelper with a procedure name. No state is kept between calls. Writes return
 * SqlHelper's bool result, lists return a DataTable, and single lookups return a SqlDataReader.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 楼盘图片的数据访问类
/// </summary>
public class LouPanPicProvider
{

    /// <summary>
    /// 新增记录
    /// </summary>
    public static bool Add(long lpid, string spic, string bpic, string uploader, DateTime adddate, long userid, string userip)
    {
        // The sizes are the declared NVarChar lengths sent with each parameter: 300 for the two
        // picture paths, 50 for the uploader and 20 for the IP text.
        SqlParameter[] parameters = {
                                        new SqlParameter("@lpid", SqlDbType.BigInt),
                                        new SqlParameter("@spic", SqlDbType.NVarChar, 300),
                                        new SqlParameter("@bpic", SqlDbType.NVarChar, 300),
                                        new SqlParameter("@uploader", SqlDbType.NVarChar, 50),
                                        new SqlParameter("@adddate", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.BigInt),
                                        new SqlParameter("@userip", SqlDbType.NVarChar, 20),
                                    };
        // Each value is turned into text at the same index as its parameter above, so both arrays
        // must keep one order and length; the long and DateTime values travel as strings.
        string[] str ={lpid.ToString(),spic,bpic,uploader,adddate.ToString(),userid.ToString(),userip};
        return SqlHelper.ExecuteNonQuery("LouPan_Pic_Add", parameters, str);
    }

    /// <summary>
    /// 更新记录
    /// </summary>
    public static bool Update(long lpid, string spic, string bpic, string uploader, DateTime adddate, long userid, string userip, long picid)
    {
        // These are the same seven parameters as Add, with @picid appended last to select the
        // record being changed.
        SqlParameter[] parameters = {
                                        new SqlParameter("@lpid", SqlDbType.BigInt),
                                        new SqlParameter("@spic", SqlDbType.NVarChar, 300),
                                        new SqlParameter("@bpic", SqlDbType.NVarChar, 300),
                                        new SqlParameter("@uploader", SqlDbType.NVarChar, 50),
                                        new SqlParameter("@adddate", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.BigInt),
                                        new SqlParameter("@userip", SqlDbType.NVarChar, 20),
                                        new SqlParameter("@picid", SqlDbType.BigInt)
                                    };
        // picid sits last here, matching its place in the parameter array.
        string[] str ={lpid.ToString(),spic,bpic,uploader,adddate.ToString(),userid.ToString(),userip,picid.ToString()};
        return SqlHelper.ExecuteNonQuery("LouPan_Pic_Update", parameters, str);
    }
    /// <summary>
    /// 删除记录
    /// </summary>
    public static bool Delete(long id)
    {
        // Delete takes a single id, and its parameter is named @id, not @picid.
        SqlParameter[] parameters ={
                                    new SqlParameter ("@id",SqlDbType.BigInt)
                                } ;
        string [] str ={id.ToString()};
        return SqlHelper.ExecuteNonQuery("LouPan_Pic_Delete", parameters, str);
    }

    /// <summary>
    /// 取得所有图片记录
    /// </summary>
    public static DataTable GetAll(int sin,int ein)
    {
        DataTable dt;
        // sin and ein go straight to SqlHelper without parameter objects, and only the first table
        // of the returned set is kept.
        dt = SqlHelper.ExecuteDataAdapter("LouPan_Pic_GetAll",sin,ein).Tables[0];
        return dt;
    }

    /// <summary>
    /// 根据楼盘ID取得图片信息
    /// </summary>
    /// <param name="lpid">楼盘的ID</param>
    public static SqlDataReader GetByLPID(long lpid)
    {
        SqlParameter[] parameters = {
                                        new SqlParameter("@lpid", SqlDbType.BigInt)};
        string[] str = { lpid.ToString() };
        // The reader is handed back to the caller, who must read it and close it.
        return SqlHelper.ExecuteDataReader("LouPan_Pic_GetByLPID", parameters, str);
    }

    /// <summary>
    /// 取得图片总记录
    /// </summary>
    public static DataTable GetCountOfAll()
    {
        // Unlike the other reads, this call passes no parameters, only the procedure name and the
        // "getical" argument, and returns the DataTable directly.
        DataTable dt = SqlHelper.ExecuteDataSet("LouPan_Pic_GetCountOfAll", "getical");
        return dt;
    }

    /// <summary>
    /// 根据ID取得记录
    /// </summary>
    public static SqlDataReader GetSingle(long id)
    {
        SqlParameter[] parameters = {
                                        new SqlParameter("@id", SqlDbType.BigInt) };
        string[] str ={ id.ToString()};
        return SqlHelper.ExecuteDataReader("LouPan_Pic_GetSingle", parameters, str);
    }
}
