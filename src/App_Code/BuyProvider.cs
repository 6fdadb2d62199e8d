/*
 * Maps each buy-request operation onto a stored procedure through SqlHelper. Writes and state
 * changes, such as audit and click counting, return a bool. List and count queries return a
 * DataTable, and the single-record and per-user count lookups return a SqlDataReader. Every method
 * declares its SqlParameter array first and then passes the values as a separate array in the same
 * order. Paged queries forward the sin and ein integers to SqlHelper.ExecuteDataAdapter and take
 * the first table of the result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
/// <summary>
///BuyProvider 的摘要说明
/// </summary>
public class BuyProvider
{
    /// <summary>
    ///增加求购信息
    /// </summary>
    public static bool Add(string title, string details, string region, string huxing, string leixing, string floors, string sellprice, string avaidate, long userid, DateTime adddate, bool isaudited, bool isrecom, long clicked, string userip, string recomendDate, string fcz, string fangwei, string houseage, string housesize)
    {
        // There are nineteen parameters, and the sizes cap each text field; for example, the title
        // allows 80 characters and the details 1000.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@title",SqlDbType.NVarChar,80),
            new SqlParameter("@details",SqlDbType.NVarChar,1000),
            new SqlParameter("@region",SqlDbType.NVarChar,50),
            new SqlParameter("@huxing",SqlDbType.NVarChar,50),
            new SqlParameter("@leixing",SqlDbType.NVarChar,20),
            new SqlParameter("@floors",SqlDbType.NVarChar,50),
            new SqlParameter("@sellprice",SqlDbType.NVarChar,100),
            new SqlParameter("@avaidate",SqlDbType.NVarChar,50),
            new SqlParameter("@userid",SqlDbType.BigInt),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@isaudited",SqlDbType.Bit),
            new SqlParameter("@isrecom",SqlDbType.Bit),
            new SqlParameter("@clicked",SqlDbType.BigInt),
            new SqlParameter("@userip",SqlDbType.NVarChar,20),
            new SqlParameter("@isrecomenddate",SqlDbType.NVarChar,25),
            new SqlParameter("@fcz",SqlDbType.NVarChar,20),
            new SqlParameter("@fangwei",SqlDbType.NVarChar,50),
            new SqlParameter("@houseage",SqlDbType.NVarChar,50),
            new SqlParameter("@housesize",SqlDbType.NVarChar,50)
        };
        // The object array keeps typed values (long, DateTime, bool) rather than text. Its order
        // must follow the parameter array one for one: recomendDate, the fifteenth value, goes to
        // @isrecomenddate, the fifteenth parameter.
        return SqlHelper.ExecuteNonQuery("Buy_Add", parameters, new object[] { title, details, region, huxing, leixing, floors, sellprice, avaidate, userid, adddate, isaudited, isrecom, clicked, userip, recomendDate, fcz, fangwei, houseage, housesize });
    }
    /// <summary>
    /// 修改求购信息
    /// </summary>
    public static bool Update(string title, string details, string region, string huxing, string leixing, string floors, string sellprice, string avaidate, long userid, DateTime adddate, bool isaudited, bool isrecom, long clicked, string ip, string recomenddate, string fcz, string fangwei, string houseage, string housesize, long qgid)
    {
        // These are the same nineteen fields as Add, plus @qgid at the end to pick the record
        // being changed.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@title",SqlDbType.NVarChar,80),
            new SqlParameter("@details",SqlDbType.NVarChar,1000),
            new SqlParameter("@region",SqlDbType.NVarChar,50),
            new SqlParameter("@huxing",SqlDbType.NVarChar,50),
            new SqlParameter("@leixing",SqlDbType.NVarChar,20),
            new SqlParameter("@floors",SqlDbType.NVarChar,50),
            new SqlParameter("@sellprice",SqlDbType.NVarChar,100),
            new SqlParameter("@avaidate",SqlDbType.NVarChar,50),
            new SqlParameter("@userid",SqlDbType.BigInt),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@isaudited",SqlDbType.Bit),
            new SqlParameter("@isrecom",SqlDbType.Bit),
            new SqlParameter("@clicked",SqlDbType.BigInt),
            new SqlParameter("@userip",SqlDbType.NVarChar,20),
            new SqlParameter("@isrecomenddate",SqlDbType.NVarChar,25),
            new SqlParameter("@fcz",SqlDbType.NVarChar,20),
            new SqlParameter("@fangwei",SqlDbType.NVarChar,50),
            new SqlParameter("@houseage",SqlDbType.NVarChar,50),
            new SqlParameter("@housesize",SqlDbType.NVarChar,50),
            new SqlParameter("@qgid",SqlDbType.BigInt)
        };
        // The argument named ip fills @userip, and qgid is the final value, matching the final
        // parameter.
        return SqlHelper.ExecuteNonQuery("Buy_Update", parameters, new object[] { title, details, region, huxing, leixing, floors, sellprice, avaidate, userid, adddate, isaudited, isrecom, clicked, ip, recomenddate, fcz, fangwei, houseage, housesize, qgid });
    }
    /// <summary>
    /// 点击一次
    /// </summary>
    public static bool UpdateClicked(long id)
    {
        // Only the record id is sent; no click count is passed from here, so the change is made
        // entirely by Buy_UpdateClick.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@qgid",SqlDbType.BigInt)
        };
        // The long id is passed as its decimal text, for example 1024 becomes "1024", for the
        // BigInt parameter.
        return SqlHelper.ExecuteNonQuery("Buy_UpdateClick", parameters, new string[] { id.ToString() });
    }
    /// <summary>
    /// 删除某个求购信息
    /// </summary>
    public static bool Delete(long qgid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@qgid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteNonQuery("Buy_Delete", parameters, new string[] { qgid.ToString() });
    }
    /// <summary>
    /// 返回一条SqlDataReader对象
    /// </summary>
    public static SqlDataReader GetSingle(long qgid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@qgid",SqlDbType.BigInt)
        };
        // The reader is returned without being read or closed here, so the caller owns it and
        // should close it when done.
        return SqlHelper.ExecuteDataReader("Buy_GetSingle", parameters, new string[] { qgid.ToString() });
    }
    /// <summary>
    /// 查询所有求购信息
    /// </summary>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("Buy_GetAll", "getall");
    }
    /// <summary>
    /// 根据分页查询求购信息
    /// </summary>
    public static DataTable GetPagedAl(int sin, int ein)
    {
        // No SqlParameter array is built. Only the procedure name and the two paging integers go
        // to ExecuteDataAdapter, and Tables[0] takes the first table of the DataSet it returns.
        return SqlHelper.ExecuteDataAdapter("Buy_GetAll", sin, ein).Tables[0];
    }
    /// <summary>
    /// 依据是否通过审核查询
    /// </summary>
    public static DataTable GetByAudited(bool isau)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        // bool.ToString gives "True" or "False", and that text is what is passed for the Bit
        // parameter @isaudited.
        return SqlHelper.ExecuteDataSet("Buy_GetByAudited", "getbyaudited", parameters, new string[] { isau.ToString() });
    }
    /// <summary>
    /// 通过或者否决求购发布
    /// </summary>
    public static bool AuditedInfo(long id, bool isaudited)
    {
        // The status parameter comes first and the id second; the value array in the next
        // statement keeps the same order.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@isaudited",SqlDbType.Bit),
            new SqlParameter("@id",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteNonQuery("Buy_AuditedInfo", parameters, new string[] { isaudited.ToString(), id.ToString() });
    }
    /// <summary>
    /// 查询推荐或者否
    /// </summary>
    public static DataTable GetByIsRecom(bool isrecom)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@isrecom",SqlDbType.Bit)
        };
        return SqlHelper.ExecuteDataSet("Buy_GetByIsRecom", "byisrecom", parameters, new string[] { isrecom.ToString() });
    }
    /// <summary>
    /// 依据用户ID查询
    /// </summary>
    public static DataTable GetByUserDT(long uid, int sin, int ein)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // uid fills @userid, while sin and ein go to ExecuteDataAdapter as separate arguments
        // rather than as SQL parameters.
        return SqlHelper.ExecuteDataAdapter("Buy_GetByUser", parameters, new string[] { uid.ToString() }, sin, ein).Tables[0];
    }
    /// <summary>
    /// 已推荐的求购数量
    /// </summary>
    public static DataTable GetCountsOfRecom()
    {
        // The count comes back as a DataTable rather than a number, so callers read the value out
        // of the returned table.
        return SqlHelper.ExecuteDataSet("Buy_GetCountsOfRecom", "getcountrecom");
    }
    /// <summary>
    /// 未审核的求购数量
    /// </summary>
    public static DataTable GetCountsOfNoAudited()
    {
        return SqlHelper.ExecuteDataSet("Buy_GetCountsOfAudited", "getcountaud");
    }
    /// <summary>
    /// 求购总数量
    /// </summary>
    public static DataTable GetCountsOfAll()
    {
        // This uses the same result label as GetCountsOfNoAudited but a different procedure,
        // Buy_GetCountsOfAll.
        return SqlHelper.ExecuteDataSet("Buy_GetCountsOfAll", "getcountaud");
    }
    /// <summary>
    /// 今日求购总数
    /// </summary>
    public static DataTable GetCountsByToday()
    {
        return SqlHelper.ExecuteDataSet("Buy_GetCountsByToday", "byctodya");
    }
    /// <summary>
    /// 查询用户求购数量
    /// </summary>
    public static SqlDataReader GetCountsOfUser(long uid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // Unlike the other count methods here, this one returns a reader, so the caller must read
        // the count from it and close it.
        return SqlHelper.ExecuteDataReader("Buy_GetCountsByUser", parameters, new string[] { uid.ToString() });
    }
}
