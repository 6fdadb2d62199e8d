/*
 * Handles rent-wanted postings through SqlHelper-wrapped stored procedures: adding, editing,
 * deleting, counting clicks, auditing, and querying by audit state, recommendation, user and page.
 * Add and Update pass their values as an object array with native types. Every other method that
 * takes arguments converts them to strings. Several queries come in pairs over one procedure, one
 * returning an open SqlDataReader and one a DataTable, such as GetSome and GetSomeDT or GetByUser
 * and GetByUserDT. No state is held between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
/// <summary>
///QiuZuProvider 的摘要说明
/// </summary>
public class QiuZuProvider
{
    /// <summary>
    ///增加求租表单
    /// </summary>
    /// <param name="title">标题</param>
    /// <param name="details">详细描述</param>
    /// <param name="region">地区</param>
    /// <param name="huxing">户型</param>
    /// <param name="leixing">类型</param>
    /// <param name="floors">楼层</param>
    /// <param name="rentprice">租金</param>
    /// <param name="avaidate">有效日期</param>
    /// <param name="userid">用户ID</param>
    /// <param name="adddate">添加日期</param>
    /// <param name="isaudited">通过审核吗</param>
    /// <param name="isrecom">推荐吗</param>
    /// <param name="clicked">点击量</param>
    /// <param name="userip">用户IP</param>
    public static bool Add(string title, string details, string region, string huxing, string leixing, string floors, string rentprice, string avaidate, long userid, DateTime adddate, bool isaudited, bool isrecom, long clicked, string userip, string recomendDate)
    {
        // Declares fifteen parameters, and the value array must match their order exactly.
        // avaidate, rentprice and floors are plain text rather than dates or numbers. The
        // recommendation date is also text, up to 25 characters, bound to @isrecomenddate.
        SqlParameter[] parameters = new SqlParameter[]{ 
            new SqlParameter("@title",SqlDbType.NVarChar,80),
            new SqlParameter("@details",SqlDbType.NVarChar,1000),
            new SqlParameter("@region",SqlDbType.NVarChar,50),
            new SqlParameter("@huxing",SqlDbType.NVarChar,50),
            new SqlParameter("@leixing",SqlDbType.NVarChar,20),
            new SqlParameter("@floors",SqlDbType.NVarChar,50),
            new SqlParameter("@rentprice",SqlDbType.NVarChar,100),
            new SqlParameter("@avaidate",SqlDbType.NVarChar,50),
            new SqlParameter("@userid",SqlDbType.BigInt),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@isaudited",SqlDbType.Bit),
            new SqlParameter("@isrecom",SqlDbType.Bit),
            new SqlParameter("@clicked",SqlDbType.BigInt),
            new SqlParameter("@userip",SqlDbType.NVarChar,20),
            new SqlParameter("@isrecomenddate",SqlDbType.NVarChar,25)
        };
        // Values go as an object array, so userid, adddate, isaudited, isrecom and clicked keep
        // their .NET types instead of being formatted with ToString(). recomendDate sits last,
        // matching @isrecomenddate.
        return SqlHelper.ExecuteNonQuery("Rent_QiuZu_Add", parameters, new object[] { title, details, region, huxing, leixing, floors, rentprice, avaidate, userid, adddate, isaudited, isrecom, clicked, userip,recomendDate });
    }
    /// <summary>
    /// 修改求租表单
    /// </summary>
    /// <param name="title">标题</param>
    /// <param name="details">详细说明</param>
    /// <param name="regoin">区域</param>
    /// <param name="huxing">户型</param>
    /// <param name="leixing">楼盘类型</param>
    /// <param name="floors">楼层</param>
    /// <param name="rentprice">租金</param>
    /// <param name="avaidate">有效日期</param>
    /// <param name="userid">用户ID</param>
    /// <param name="adddate">添加日期</param>
    /// <param name="isaudited">通过审核吗</param>
    /// <param name="isrecom">推荐吗</param>
    /// <param name="clicked">点击量</param>
    /// <param name="ip">用户IP</param>
    /// <param name="recomenddate">推荐时间</param>
    public static bool Update(string title, string details,string regoin,
       string huxing,string leixing, string floors,string rentprice, string avaidate,
        long userid, DateTime adddate, bool isaudited, bool isrecom, long clicked,
        string ip,string recomenddate,long qzid)
    {
        // Uses the same fifteen parameters as Add in the same order, plus @qzid at the end
        // identifying the posting to change.
        SqlParameter[] parameters = new SqlParameter[]{ 
            new SqlParameter("@title",SqlDbType.NVarChar,80),
            new SqlParameter("@details",SqlDbType.NVarChar,1000),
            new SqlParameter("@region",SqlDbType.NVarChar,50),
            new SqlParameter("@huxing",SqlDbType.NVarChar,50),
            new SqlParameter("@leixing",SqlDbType.NVarChar,20),
            new SqlParameter("@floors",SqlDbType.NVarChar,50),
            new SqlParameter("@rentprice",SqlDbType.NVarChar,100),
            new SqlParameter("@avaidate",SqlDbType.NVarChar,50),
            new SqlParameter("@userid",SqlDbType.BigInt),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@isaudited",SqlDbType.Bit),
            new SqlParameter("@isrecom",SqlDbType.Bit),
            new SqlParameter("@clicked",SqlDbType.BigInt),
            new SqlParameter("@userip",SqlDbType.NVarChar,20),
             new SqlParameter("@isrecomenddate",SqlDbType.NVarChar,25),
              new SqlParameter("@qzid",SqlDbType.BigInt)
        };
        // regoin binds to @region and ip to @userip by position; qzid must remain the last value
        // to line up with @qzid.
        return SqlHelper.ExecuteNonQuery("Rent_QiuZu_Update", parameters, new object[] {title, details,regoin, huxing, 
            leixing, floors, rentprice, avaidate,  userid, adddate, isaudited, isrecom, clicked,  ip, recomenddate,qzid });
    }
    /// <summary>
    /// 点击一次
    /// </summary>
    /// <param name="id">求租信息ID</param>
    public static bool UpdateClick(long id)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@qzid",SqlDbType.BigInt)
        };
        // Runs Rent_QiuZu_UpdateClick for one posting, identified by qzid, with no other input.
        return SqlHelper.ExecuteNonQuery("Rent_QiuZu_UpdateClick", parameters, new string[] { id.ToString() });
    }
    /// <summary>
    /// 删除某个租房求租的信息
    /// </summary>
    /// <param name="qzid">求租信息ID</param>
    public static bool Delete(long qzid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@qzid",SqlDbType.BigInt)
        };
        // Deletes by posting ID and returns SqlHelper's bool.
        return SqlHelper.ExecuteNonQuery("Rent_QiuZu_Delete", parameters, new string[] { qzid.ToString() });
    }
    /// <summary>
    /// 返回一条SqlDataReader对象
    /// </summary>
    /// <param name="qzid">求租信息ID</param>
    public static SqlDataReader GetSingle(long qzid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@qzid",SqlDbType.BigInt)
        };
        // The caller must close the returned reader.
        return SqlHelper.ExecuteDataReader("Rent_QiuZu_GetSingle", parameters, new string[] { qzid.ToString() });
    }
    /// <summary>
    /// 查询所有租房信息
    /// </summary>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetAll","getall");
    }
    /// <summary>
    /// 根据分页查询求租信息
    /// </summary>
    public static DataTable GetPagedAl(int sin, int ein)
    {
        // Reads the same procedure as GetAll, but hands sin and ein to ExecuteDataAdapter and
        // keeps only the first table.
        return SqlHelper.ExecuteDataAdapter("Rent_QiuZu_GetAll",sin,ein).Tables[0];
    }
    /// <summary>
    /// 依据是否通过审核查询
    /// </summary>
    /// <param name="isau">通过否？</param>
    public static DataTable GetByAudited(bool isau)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        // isau.ToString() sends True or False for the Bit parameter @isaudited.
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetByAudited", "getbyaudited", parameters, new string[] { isau.ToString() });
    }
    /// <summary>
    /// 通过或者否决求租发布
    /// </summary>
    public static bool AuditedInfo(long id,bool isaudited)
    {
        // @isaudited comes before @id here, the reverse of the method's argument order (id,
        // isaudited); the value array below follows the parameter order.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@isaudited",SqlDbType.Bit),
            new SqlParameter("@id",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteNonQuery("Rent_QiuZu_AuditedInfo", parameters, new string[] { isaudited.ToString(), id.ToString() });
    }
    /// <summary>
    /// 查询推荐或者否
    /// </summary>
    /// <param name="isrecom">是否推荐</param>
    public static DataTable GetByIsRecom(bool isrecom)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@isrecom",SqlDbType.Bit)
        };
        // Filters by the recommended flag and returns a detached DataTable.
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetByIsRecom", "byisrecom", parameters, new string[] { isrecom.ToString() });
    }
    /// <summary>
    /// 返回前N个
    /// </summary>
    /// <param name="counts">数量</param>
    public static SqlDataReader GetSome(int counts)
    {
        // counts is passed as the number of postings requested.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@counts",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataReader("Rent_QiuZu_GetSome", parameters, new string[] { counts.ToString() });
    }
    /// <summary>
    /// Uses the same procedure and parameter as GetSome, but returns a detached DataTable, so no
    /// reader has to be closed.
    /// </summary>
    public static DataTable GetSomeDT(int counts)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@counts",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetSome","getsomeqizu",parameters,new string[]{counts.ToString()});
    }
    /// <summary>
    /// 依据用户ID查询
    /// </summary>
    /// <param name="uid">用户ID</param>
    public static SqlDataReader GetByUser(long uid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteDataReader("Rent_QiuZu_GetByUser", parameters, new string[] { uid.ToString() });
    }
    /// <summary>
    /// 依据用户ID查询
    /// </summary>
    /// <param name="uid">ID</param>
    /// <param name="sin">开始</param>
    /// <param name="ein">结束</param>
    public static DataTable GetByUserDT(long uid,int sin,int ein)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // Pages one user's postings: uid is the only procedure parameter, while sin and ein go to
        // ExecuteDataAdapter. GetByUser reads the same procedure unpaged.
        return SqlHelper.ExecuteDataAdapter("Rent_QiuZu_GetByUser", parameters, new string[] { uid.ToString() },sin,ein).Tables[0];
    }
    /// <summary>
    /// 已推荐的求租数量
    /// </summary>
    public static DataTable GetCountsOfRecom()
    {
        // Returns the count of recommended postings in a DataTable and takes no parameters.
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetCountsOfRecom", "getcountrecom");
    }
    /// <summary>
    /// 未审核的求租数量
    /// </summary>
    public static DataTable GetCountsOfNoAudited()
    {
        // Takes no parameters; which postings are counted is decided inside
        // Rent_QiuZu_GetCountsOfAudited.
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetCountsOfAudited", "getcountaud");
    }
    /// <summary>
    /// 求租总数量
    /// </summary>
    public static DataTable GetCountsOfAll()
    {
        // Returns the total posting count, again as a DataTable.
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetCountsOfAll","getcountaud");
    }
    /// <summary>
    /// 今日求租总数
    /// </summary>
    public static DataTable GetCountsByToday()
    {
        // No date argument is passed, so any filtering to the current day happens inside the
        // procedure.
        return SqlHelper.ExecuteDataSet("Rent_QiuZu_GetCountsByToday", "byctodya");
    }
    /// <summary>
    /// 查询用户求租数量
    /// </summary>
    /// <param name="uid">用户ID</param>
    public static SqlDataReader GetCountsOfUser(long uid)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // Unlike the other count methods, this returns an open reader, so the caller reads the
        // count from it and then closes it.
        return SqlHelper.ExecuteDataReader("Rent_QiuZu_GetCountsByUser", parameters, new string[] { uid.ToString() });
    }
}
