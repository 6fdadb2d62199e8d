/*
 * Stores and reads site announcements through SqlHelper-wrapped stored procedures, with the title
 * declared up to 50 characters and the content up to 1000. Add, Update and Delete return
 * SqlHelper's bool. SiteAffiche_GetAll is read three ways: paged by sin and ein, as a whole
 * DataTable, or as an open reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
/// <summary>
///SiteAfficheProvider 的摘要说明
/// </summary>
public class SiteAfficheProvider
{
    /// <summary>
    /// 发布公告
    /// </summary>
    public static bool Add(string title, string content, DateTime adddate)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@title",SqlDbType.NVarChar,50),
            new SqlParameter("@content",SqlDbType.NVarChar,1000),
            new SqlParameter("@adddate",SqlDbType.DateTime)
        };
        return SqlHelper.ExecuteNonQuery("SiteAffiche_Add", parameters, new string[] { title, content, adddate.ToString() });
    }
    /// <summary>
    /// 修改网站公告
    /// </summary>
    public static bool Update(string title, string content, DateTime adddate, int id)
    {
        // Takes the same parameters as Add plus @id last; the value array repeats that order, so
        // id must stay at the end of both.
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@title",SqlDbType.NVarChar,50),
            new SqlParameter("@content",SqlDbType.NVarChar,1000),
            new SqlParameter("@adddate",SqlDbType.DateTime),
            new SqlParameter("@id",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery("SiteAffiche_Update", parameters, new string[] { title, content, adddate.ToString(), id.ToString() });
    }
    /// <summary>
    /// 删除网站公告
    /// </summary>
    public static bool Delete(int id)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@id",SqlDbType.Int)
        };
        return SqlHelper.ExecuteNonQuery("SiteAffiche_Delete", parameters, new string[] { id.ToString() });
    }
    /// <summary>
    /// 全部公告并分页
    /// </summary>
    public static DataTable GetAll(int sin,int ein)
    {
        // Only the first table from ExecuteDataAdapter is returned.
        return SqlHelper.ExecuteDataAdapter("SiteAffiche_GetAll",sin,ein).Tables[0];
    }
    public static DataTable GetAll()
    {
        return SqlHelper.ExecuteDataSet("SiteAffiche_GetAll", "getall");
    }
    public static SqlDataReader GetAllDR()
    {
        // The returned reader stays open until the caller closes it.
        return SqlHelper.ExecuteDataReader("SiteAffiche_GetAll");
    }
    public static DataTable GetSome(int counts)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@counts",SqlDbType.Int)
        };
        // counts is passed as the number of announcements requested, and the rows come back in a
        // DataTable.
        return SqlHelper.ExecuteDataSet("SiteAffiche_GetSome","getsome",parameters,new string[]{counts.ToString()});
    }
    public static SqlDataReader GetSingle(int id)
    {
        SqlParameter[] parameters = new SqlParameter[]{
            new SqlParameter("@id",SqlDbType.Int)
        };
        // Returns a single announcement by ID as an open reader that the caller closes.
        return SqlHelper.ExecuteDataReader("SiteAffiche_GetSingle",parameters,new string[]{id.ToString()});
    }
}
