/*
 * Wraps the advertisement stored procedures behind static methods. Each method builds a
 * SqlParameter array and a matching array of values, then hands both to SqlHelper together with a
 * procedure name. Writes (adding, deleting, marking paid, counting a click) go through
 * ExecuteNonQuery and return its bool. Reads go through ExecuteDataSet with an extra label
 * argument and return its DataTable. The class keeps no fields, so calls need no particular order
 * and each one stands alone against the database.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// ADProvider 的摘要说明
/// </summary>
public class ADProvider
{
	/// <summary>
	/// 增加新的广告申请信息
	/// </summary>
	/// <param name="aduser">广告用户名称</param>
	/// <param name="userphone">广告人电话</param>
	/// <param name="adddate">添加日期</param>
	/// <param name="enddate">结束日期</param>
	/// <param name="adpicurl">图片链接</param>
	/// <param name="adurl">广告链接地址</param>
	/// <param name="adtext">广告文本</param>
	/// <param name="clicked">被人点击</param>
	/// <param name="adpositionid">广告位置编号，1表示首页显示、2表示今日热点区域显示、3表示精华区</param>
	/// <param name="ispay">是否已付款的状态</param>
	/// <param name="adnumber">广告编号</param>
	/// <param name="userid">广告用户ID。如果是游客，则为0；如果是会员，则为会员ID编号</param>
	/// <returns></returns>
	public static bool Add(string aduser, string userphone, DateTime adddate, DateTime enddate, string adpicurl, string adurl, string adtext, int clicked, int adpositionid, bool ispay, string adnumber, int userid)
	{
		// There are twelve parameters, one per argument, with text widths of 50, 100 and 300
		// characters. A declared Size caps how much of a string is sent, so a 350-character adtext
		// goes out as its first 300.
		SqlParameter[] parms = { new SqlParameter("@aduser", SqlDbType.NVarChar, 50),
                              new SqlParameter("@userphone", SqlDbType.NVarChar, 100),
							  new SqlParameter("@adddate", SqlDbType.DateTime),
							  new SqlParameter("@enddate", SqlDbType.DateTime),
							  new SqlParameter("@adpicurl", SqlDbType.NVarChar, 300),
							  new SqlParameter("@adurl", SqlDbType.NVarChar, 300),
							  new SqlParameter("@adtext", SqlDbType.NVarChar, 300),
                              new SqlParameter("@clicked", SqlDbType.Int),
                              new SqlParameter("@adpositionid", SqlDbType.Int),
                              new SqlParameter("@ispay", SqlDbType.Bit),
                              new SqlParameter("@adnumber", SqlDbType.NVarChar, 50),
							  new SqlParameter("@userid", SqlDbType.Int)
};

		// Values line up with parms by index, so a new parameter needs its value at the same
		// position here. This array holds typed values rather than strings, and only userid is
		// turned to text: userid 0 becomes "0".
		object[] strs = { aduser, userphone, adddate, enddate, adpicurl, adurl, adtext, clicked, adpositionid, ispay, adnumber, userid.ToString() };
		// Runs Ads_Add and passes SqlHelper's bool back unchanged. Nothing here compares the
		// dates, so an enddate before adddate is sent as given.
		return SqlHelper.ExecuteNonQuery("Ads_Add", parms, strs);
	}

    /// <summary>
    /// 根据编号进行删除操作
    /// </summary>
    /// <param name="adid">广告编号</param>
    /// <returns></returns>
    public static bool Delete(int adid)
    {
        // Like the other single-key calls, this wraps one Int parameter with its value as text:
        // adid 15 is sent as the string "15".
        SqlParameter[] parms = { new SqlParameter("@adid", SqlDbType.Int) };
        string[] strs = { adid.ToString() };
        return SqlHelper.ExecuteNonQuery("Ads_Delete", parms, strs);
    }
    
    /// <summary>
    /// 获取所有广告信息
    /// </summary>
    /// <returns></returns>
    public static DataTable GetAll()
    {
        // Takes no filter and sends no parameters. The result is whatever Ads_GetAll returns, and
        // "getallad" is only the label argument passed to SqlHelper.
        return SqlHelper.ExecuteDataSet("Ads_GetAll", "getallad");
    }
    
    /// <summary>
    /// 根据广告编号获取信息
    /// </summary>
    /// <param name="adnumber">广告编号</param>
    /// <returns></returns>
    public static DataTable GetByADNumber(string adnumber)
    {
        // The key is the ad's text number, not its integer id. Its 50-character width matches the
        // one used for @adnumber in Add.
        SqlParameter[] parms = { new SqlParameter("@adnumber", SqlDbType.NVarChar, 50) };
        string[] strs = { adnumber };
        return SqlHelper.ExecuteDataSet("Ads_GetByADNumber", "GetByADNumber", parms, strs);
    }

    /// <summary>
    /// 获取单个广告信息
    /// </summary>
    /// <param name="adid">广告编号</param>
    /// <returns></returns>
    public static DataTable GetSingle(int adid)
    {
        SqlParameter[] parms = { new SqlParameter("adid", SqlDbType.Int) };
        string[] strs = { adid.ToString() };
        return SqlHelper.ExecuteDataSet("Ads_GetSingle", "getsingle", parms, strs);
    }
    
    /// <summary>
    /// 根据ID编号方式修改支付的状态
    /// </summary>
    /// <param name="ispay">已付款的状态</param>
    /// <param name="id">广告编号</param>
    /// <returns></returns>
    public static bool UpdateIsPay(bool ispay, int id)
    {
        // The order is the paid flag, then the ad id, and the value array below follows it.
        SqlParameter[] parms = { new SqlParameter("@ispay", SqlDbType.Bit),
                               new SqlParameter("@id",SqlDbType.Int)};
        // bool.ToString() yields "True" or "False", so the Bit parameter receives one of those
        // words as its value.
        string[] strs = { ispay.ToString(), id.ToString() };
        return SqlHelper.ExecuteNonQuery("Ads_UpdateIsPay", parms, strs);
    }

    /// <summary>
    /// 根据广告位置编号获取当前位置的广告
    /// </summary>
    /// <param name="pid">广告位置编号</param>
    /// <returns></returns>
    public static DataTable GetByPositionID(int pid)
    {
        // The argument pid is sent under the name @adpositionid, the same parameter name Add uses
        // for the position number.
        SqlParameter[] parms = { new SqlParameter("@adpositionid", SqlDbType.Int) };
        string[] strs = { pid.ToString() };
        return SqlHelper.ExecuteDataSet("Ads_GetByPositionID", "getbypid", parms, strs);
    }
    
    /// <summary>
    /// 根据广告所在页面获取广告
    /// </summary>
    /// <param name="pageon">当前广告的页码</param>
    /// <returns></returns>
    public static DataTable GetByPageOne(string pageon)
    {
        // The parameter name is @adpageon. pageon is passed through as given, with no check for
        // null or empty.
        SqlParameter[] parms = { new SqlParameter("@adpageon", SqlDbType.NVarChar, 50) };
        string[] strs = { pageon };
        return SqlHelper.ExecuteDataSet("Ads_GetByPageOn", "getbypageon", parms, strs);
    }

    /// <summary>
    /// 获取指定页面与位置上的广告
    /// </summary>
    /// <param name="page">广告页面编码</param>
    /// <param name="position">广告位置编号</param>
    /// <returns></returns>
    public static DataTable GetByPageAndPosition(string page,string position)
    {
        // Page and position are both text here, unlike GetByPositionID, which takes the position
        // as an int.
        SqlParameter[] parms = { new SqlParameter("@page", SqlDbType.NVarChar, 50),
                               new SqlParameter("@position",SqlDbType.NVarChar,50)};
        string[] strs = { page, position };
        return SqlHelper.ExecuteDataSet("Ads_GetByPageAndPostionWidthStatus", "getbypagepositionstatus", parms, strs);
    }
    
    /// <summary>
    /// 根据广告位置代码获取广告
    /// </summary>
    /// <param name="position">广告代码</param>
    /// <returns></returns>
    public static DataTable GetByPosition(string position)
    {
        // Looks the position up by its text code under @adposition, not by the numeric
        // @adpositionid.
        SqlParameter[] parms = { new SqlParameter("@adposition", SqlDbType.NVarChar, 50) };
        string[] strs = { position };
        return SqlHelper.ExecuteDataSet("Ads_GetByPosition", "getbypostion", parms, strs);
    }
	
	/// <summary>
	/// 根据用户编号获取申请的广告信息
	/// </summary>
	/// <param name="uid">用户编号</param>
	/// <returns></returns>
	public static DataTable GetByUserID(int uid)
	{
        // uid is sent under @userid, the same parameter name Add fills from its userid argument.
        SqlParameter[] parms = { new SqlParameter("@userid", SqlDbType.Int) };
        string[] strs = { uid.ToString() };
        return SqlHelper.ExecuteDataSet("Ads_GetByUserID", "getbyuid", parms, strs);
	}

	/// <summary>
	/// 当点击广告图片以后，广告被点击的次数＋1
	/// </summary>
	/// <param name="id">广告ID编号</param>
	/// <returns></returns>
	public static bool UpdateClicked(int id)
	{
		// Only the ad id is sent; the count change is left to Ads_UpdateClicked. Each call
		// therefore stands for one click.
		SqlParameter[] parms = { new SqlParameter("@adid", SqlDbType.Int) };
		string[] strs = { id.ToString() };
		return SqlHelper.ExecuteNonQuery("Ads_UpdateClicked", parms, strs);
	}
}
