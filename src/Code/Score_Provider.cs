/*
 * Reads and writes per-user score values through the News_Score stored procedures. Each method
 * pairs a SqlParameter array with a string array in the same order and passes both to SqlHelper,
 * keeping no state of its own.
 */
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 用户类
/// </summary>
public class ScoreProvider
{
    #region Add,删除，更新

    /// <summary>
    /// 新增一用户级别
    /// </summary>
    public static bool AddScore(int score,long uid)
    {
        SqlParameter[] parameters = {
                                        new SqlParameter("@askscore", SqlDbType.Int),
                                        new SqlParameter("@userid",SqlDbType.BigInt)
                                    };
        // The score comes first and the user id second, in the order of @askscore and @userid, so
        // the two arrays line up index by index.
        string[] str ={score.ToString(),uid.ToString()};
        return SqlHelper.ExecuteNonQuery("News_Score_Add", parameters, str);
    }




    /// <summary>
    /// 更新用户级别
    /// </summary>
    public static bool UpdateScore(int score,long uid)
    {
        SqlParameter[] parameters = {
                                        new SqlParameter("@askscore", SqlDbType.Int),
                                        new SqlParameter("@userid",SqlDbType.BigInt)
                                    };
        string[] str ={score.ToString(),uid.ToString()};
        return SqlHelper.ExecuteNonQuery("News_Score_Update", parameters, str);
    }

    /// <summary>
    /// 取得用户级别
    /// </summary>
    public static SqlDataReader GetScore(long uid)
    {

        SqlParameter[] parameters = { new SqlParameter("@userid", SqlDbType.BigInt) };
        string[] str = { uid.ToString() };
        // The SqlDataReader is returned to the caller, who must read and close it.
        return SqlHelper.ExecuteDataReader("News_Score_GetScore", parameters, str);

    }
    #endregion

    public static SqlDataReader GetHot(int counts)
    {
        SqlParameter[] parameters = { new SqlParameter("@counts", SqlDbType.Int)};
        string[] str = { counts.ToString() };
        return SqlHelper.ExecuteDataReader("News_Score_GetHot", parameters, str);
    
    }
}
