/*
 * Manages friend links through stored procedures called via SqlHelper. Add, update, delete and
 * audit return the bool from ExecuteNonQuery, while listing, single lookup and the count queries
 * return a DataTable. Add and Update pass a mixed object array in which only the audit flag is
 * turned into text; the one- and two-value methods pass string arrays. In every method, the values
 * are listed in the same order as the parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 友情链接数据访问类
/// </summary>
public class LinkProvider
{
    /// <summary>
    /// 添加友情链接
    /// </summary>
    public static bool Add(string sname, string surl, DateTime adate, bool isaud, int num)
    {
        // There are five parameters: the site name allows up to 50 characters, the URL up to 200,
        // and @number is an Int.
        SqlParameter[] parms = new SqlParameter[]{
            new SqlParameter("@sitename",SqlDbType.NVarChar,50)
            ,new SqlParameter("@siteurl",SqlDbType.NVarChar,200)
            ,new SqlParameter("@adddate",SqlDbType.DateTime)
            ,new SqlParameter("@isaudited",SqlDbType.Bit)
            ,new SqlParameter("@number",SqlDbType.Int)
        };
        // isaud becomes "True" or "False", while the date and the number go in as their own types.
        return SqlHelper.ExecuteNonQuery("Links_Add", parms, new object[] { sname, surl, adate, isaud.ToString(), num });
    }

    /// <summary>
    /// 修改友情链接
    /// </summary>
    public static bool Update(string sname, string surl, DateTime adate, bool isaud, int num, int lid)
    {
        // These are the same fields as Add, with @linkid appended last to pick the link being
        // changed.
        SqlParameter[] parms = new SqlParameter[]{
            new SqlParameter("@sitename",SqlDbType.NVarChar,50)
            ,new SqlParameter("@siteurl",SqlDbType.NVarChar,200)
            ,new SqlParameter("@adddate",SqlDbType.DateTime)
            ,new SqlParameter("@isaudited",SqlDbType.Bit)
            ,new SqlParameter("@number",SqlDbType.Int)
            ,new SqlParameter("@linkid",SqlDbType.Int)
        };
        // lid is the last value because @linkid is the last parameter; the two lists must stay
        // aligned.
        return SqlHelper.ExecuteNonQuery("Links_Update", parms, new object[] { sname, surl, adate, isaud.ToString(), num, lid });
    }

    /// <summary>
    /// 删除友情链接
    /// </summary>
    public static bool Delete(int lid)
    {
        SqlParameter[] parms = new SqlParameter[]{
            new SqlParameter("@linkid",SqlDbType.Int)
        };
        // Only the id is sent, as text, for the Int parameter.
        return SqlHelper.ExecuteNonQuery("Links_Delete", parms, new string[] { lid.ToString() });
    }

    /// <summary>
    /// 审核友情链接
    /// </summary>
    public static bool AuditedLinks(int lid, bool isaud)
    {
        // The id is declared before the flag here, unlike Add and Update, where @isaudited comes
        // before the id.
        SqlParameter[] parms = new SqlParameter[]{
            new SqlParameter("@linkid",SqlDbType.Int)
            ,new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        // The id comes first, then the flag, both as text, matching the parameter order just
        // above.
        return SqlHelper.ExecuteNonQuery("Links_Audited", parms, new string[] { lid.ToString(), isaud.ToString() });
    }

    /// <summary>
    /// 获取所有友情链接
    /// </summary>
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("Links_GetAll", "getall");
    }

    /// <summary>
    /// 获取单个友情链接
    /// </summary>
    public static DataTable GetSingle(int lid)
    {
        SqlParameter[] parms = new SqlParameter[]{
            new SqlParameter("@linkid",SqlDbType.Int)
        };
        // A single link is still returned as a DataTable.
        return SqlHelper.ExecuteDataSet("Links_GetSingle", "getsingle", parms, new string[] { lid.ToString() });
    }

    /// <summary>
    /// 根据是否审核获取友情链接
    /// </summary>
    public static DataTable GetByIsAudited(bool isaud)
    {
        SqlParameter[] parms = new SqlParameter[]{
            new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        // true sends "True" and false sends "False" to the Bit parameter.
        return SqlHelper.ExecuteDataSet("Links_GetByIsAudited", "getbyaud", parms, new string[] { isaud.ToString() });
    }

    /// <summary>
    /// 获取友情链接总数
    /// </summary>
    public static DataTable GetCountsOfAll()
    {
        // The total comes back inside a DataTable, not as an int.
        return SqlHelper.ExecuteDataSet("Links_GetCountsOfAll", "getcounts");
    }

    /// <summary>
    /// 根据是否审核获取友情链接条数
    /// </summary>
    public static DataTable GetCountsOfByIsAudited(bool isaud)
    {
        SqlParameter[] parms = new SqlParameter[]{
            new SqlParameter("@isaudited",SqlDbType.Bit)
        };
        // This is the count companion to GetByIsAudited and sends the same flag text to a
        // different procedure.
        return SqlHelper.ExecuteDataSet("Links_GetCountsOfByIsAudited", "getcountsbyaud", parms, new string[] { isaud.ToString() });
    }
}
