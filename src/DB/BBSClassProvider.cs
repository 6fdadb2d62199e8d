/*
 * Maps the board-section stored procedures to static calls. Add and Update write a section's name,
 * owner, date and description, and Delete removes a section by id. Three readers return DataTables
 * for all sections, one section, or one section with its owner's name. Every call builds
 * SqlParameter and string arrays in matching order and passes them to SqlHelper, keeping no state
 * between calls.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// BBSClassProvider 的摘要说明
/// </summary>
public class BBSClassProvider
{
	/// <summary>
	/// 增加一个新的栏目信息
	/// </summary>
	/// <param name="cname">栏目名称</param>
	/// <param name="uid">栏目所有者ID编号</param>
	/// <param name="addDate">增加日期</param>
	/// <param name="des">栏目介绍内容</param>
	/// <returns></returns>
    public static bool Add(string cname, string uid, DateTime addDate, string des)
	{
		// The owner goes in as text of up to 200 characters, so uid is kept a string rather than
		// an int.
		SqlParameter[] parms = { new SqlParameter("@cname", SqlDbType.NVarChar, 20),
							   new SqlParameter("@owneruid",SqlDbType.NVarChar,200),
							   new SqlParameter("@adddate",SqlDbType.DateTime),
							   new SqlParameter("@des", SqlDbType.NVarChar, 500) };
		// Every value here is a string, so addDate travels as DateTime.ToString() text in the
		// current culture's format, for the DateTime parameter to take back.
		string[] strs = { cname, uid, addDate.ToString(), des };
		return SqlHelper.ExecuteNonQuery("BBS_Class_Add", parms, strs);
	}

	/// <summary>
	/// 根据编号删除栏目信息
	/// </summary>
	/// <param name="cid">栏目编号</param>
	/// <returns></returns>
	public static bool Delete(int cid)
	{
		SqlParameter[] parms = { new SqlParameter("@cid", SqlDbType.Int) };
		string[] strs = { cid.ToString() };
		return SqlHelper.ExecuteNonQuery("BBS_Class_Delete", parms, strs);
	}

	/// <summary>
	/// 根据编号更新栏目信息
	/// </summary>
	/// <param name="cname">栏目名称</param>
	/// <param name="uid">栏目所有者用户ID</param>
	/// <param name="addDate">增加日期</param>
	/// <param name="des">栏目介绍</param>
	/// <param name="cid">栏目编号</param>
	/// <returns></returns>
    public static bool Update(string cname, string uid, DateTime addDate, string des, int cid)
	{
		SqlParameter[] parms = { new SqlParameter("@cname", SqlDbType.NVarChar, 20),
							   new SqlParameter("@owneruid",SqlDbType.NVarChar,200),
							   new SqlParameter("@adddate",SqlDbType.DateTime),
							   new SqlParameter("@des", SqlDbType.NVarChar, 500),
							   new SqlParameter("@cid", SqlDbType.Int) };
		// These are the same four values as Add, in the same order, with cid last to pick the row
		// to change.
		string[] strs = { cname, uid, addDate.ToString(), des, cid.ToString() };
		return SqlHelper.ExecuteNonQuery("BBS_Class_Update", parms, strs);
	}

	/// <summary>
	/// 获取所有栏目信息
	/// </summary>
	/// <returns></returns>
	public static DataTable GetAll()
	{
		// Sends no parameters; "getallclass" is only the label argument passed to SqlHelper.
		return SqlHelper.ExecuteDataSet("BBS_Class_GetAll", "getallclass");
	}

	/// <summary>
	/// 根据编号获取栏目信息
	/// </summary>
	/// <param name="cid">栏目编号</param>
	/// <returns></returns>
	public static DataTable GetSingle(int cid)
	{
		SqlParameter[] parms = { new SqlParameter("@cid", SqlDbType.Int) };
		string[] strs = { cid.ToString() };
		return SqlHelper.ExecuteDataSet("BBS_Class_GetSingle", "getsingle", parms, strs);
	}

	/// <summary>
	/// 根据编号获取栏目信息含有用户名称
	/// </summary>
	/// <param name="cid">栏目编号</param>
	/// <returns></returns>
	public static DataTable GetSingleWithUserName(int cid)
	{
		SqlParameter[] parms = { new SqlParameter("@cid", SqlDbType.Int) };
		string[] strs = { cid.ToString() };
		// Uses the same key as GetSingle but a separate procedure, whose result also carries the
		// owner's user name.
		return SqlHelper.ExecuteDataSet("BBS_Class_GetSingleWithUserName", "getwiu", parms, strs);
	}
}
