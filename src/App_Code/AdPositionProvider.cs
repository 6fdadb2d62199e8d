/*
 * Wraps each ad-position stored procedure in one static method. Reads return the DataTable from
 * SqlHelper.ExecuteDataSet, and writes return the bool from SqlHelper.ExecuteNonQuery. Each method
 * first builds its SqlParameter array, then passes the caller's values to SqlHelper in the same
 * order as those parameters. Nothing is kept between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// AdPositionProvider 各页面的广告位
/// </summary>
public class AdPositionProvider
{
    /// <summary>
    /// 取得所有广告位
    /// </summary>
    public static DataTable GetAll()
    {
        // No filter is sent; the whole list comes from the AdPosition_GetAll procedure.
        return SqlHelper.ExecuteDataSet("AdPosition_GetAll", "alladp");
    }

    /// <summary>
    /// 取得有广告位的页面
    /// </summary>
    public static DataTable GetAllPage()
    {
        return SqlHelper.ExecuteDataSet("AdPosition_GetAllPage", "alladpage");
    }

    /// <summary>
    /// 按页面取得广告位
    /// </summary>
    public static DataTable GetByPageOn(string page)
    {
        SqlParameter[] parms = { new SqlParameter("@adpageon", SqlDbType.NVarChar, 50) };
        // The page text is the only value and pairs with @adpageon, which is declared
        // NVarChar(50).
        return SqlHelper.ExecuteDataSet("AdPosition_GetByPageOn", "adpbypage", parms, page);
    }

    /// <summary>
    /// 按页面和位置取得开放的广告位
    /// </summary>
    public static DataTable GetByPageOnAndPostionWithStatus(string page, string position)
    {
        // The two parameters are page then position, and the values at the return line are passed
        // in that same order.
        SqlParameter[] parms = { new SqlParameter("@adpageon", SqlDbType.NVarChar, 50),
                                 new SqlParameter("@adposition", SqlDbType.NVarChar, 50) };
        // Only page and position are sent; no status value is passed from this method, whatever
        // its name says.
        return SqlHelper.ExecuteDataSet("AdPosition_GetByPageOnAndPosition", "adpbypp", parms, page, position);
    }

    /// <summary>
    /// 取得一个广告位
    /// </summary>
    public static DataTable GetSingle(int adpid)
    {
        SqlParameter[] parms = { new SqlParameter("@adpid", SqlDbType.Int) };
        // The id goes in as its decimal text, for example 7 becomes "7", for the Int parameter;
        // Delete passes the int itself instead.
        return SqlHelper.ExecuteDataSet("AdPosition_GetSingle", "adpsingle", parms, adpid.ToString());
    }

    /// <summary>
    /// 增加广告位
    /// </summary>
    public static bool Add(string page, string position, string size, bool status, int price, string intro, string samplepicurl)
    {
        // There are seven parameters, declared in the same order as the method arguments. The
        // intro may hold up to 500 characters and the sample picture URL up to 300; the other text
        // fields allow 50.
        SqlParameter[] parms = { new SqlParameter("@adpageon", SqlDbType.NVarChar, 50),
                                 new SqlParameter("@adposition", SqlDbType.NVarChar, 50),
                                 new SqlParameter("@adsize", SqlDbType.NVarChar, 50),
                                 new SqlParameter("@status", SqlDbType.Bit),
                                 new SqlParameter("@adprice", SqlDbType.Int),
                                 new SqlParameter("@positionintro", SqlDbType.NVarChar, 500),
                                 new SqlParameter("@samplepicurl", SqlDbType.NVarChar, 300) };
        // Status goes in as a bool for the Bit parameter and price as an int; the result is
        // whatever ExecuteNonQuery reports.
        return SqlHelper.ExecuteNonQuery("AdPosition_Add", parms, page, position, size, status, price, intro, samplepicurl);
    }

    /// <summary>
    /// 更新广告位
    /// </summary>
    public static bool Update(string page, string position, string size, bool status, int price, string intro, string samplepicurl, int adpid)
    {
        // The layout is the same as Add, with @adpid appended last, so the id that picks the row
        // comes after all the new field values.
        SqlParameter[] parms = { new SqlParameter("@adpageon", SqlDbType.NVarChar, 50),
                                 new SqlParameter("@adposition", SqlDbType.NVarChar, 50),
                                 new SqlParameter("@adsize", SqlDbType.NVarChar, 50),
                                 new SqlParameter("@status", SqlDbType.Bit),
                                 new SqlParameter("@adprice", SqlDbType.Int),
                                 new SqlParameter("@positionintro", SqlDbType.NVarChar, 500),
                                 new SqlParameter("@samplepicurl", SqlDbType.NVarChar, 300),
                                 new SqlParameter("@adpid", SqlDbType.Int) };
        // adpid is the eighth and last value, matching the eighth parameter; moving it would pair
        // it with the wrong parameter.
        return SqlHelper.ExecuteNonQuery("AdPosition_Update", parms, page, position, size, status, price, intro, samplepicurl, adpid);
    }

    /// <summary>
    /// 删除广告位
    /// </summary>
    public static bool Delete(int adpid)
    {
        SqlParameter[] parms = { new SqlParameter("@adpid", SqlDbType.Int) };
        // Only the id is sent, as an int, to remove one ad position.
        return SqlHelper.ExecuteNonQuery("AdPosition_Delete", parms, adpid);
    }
}
