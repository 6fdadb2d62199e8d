/*
 * Wraps the feedback stored procedures. Add and Delete send string values, matched by position to
 * typed parameters, through SqlHelper.ExecuteNonQuery, which reports true only for exactly one
 * affected row. The reads return the first result table from SqlHelper.ExecuteDataSet, or null if
 * the call threw.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BELLETIA.SQLDAL
{
	/// <summary>
	/// 对反馈信息数据表的数据访问操作类
	/// </summary>
	public class FBProvider
	{
        #region 增加一条数据记录

		/// <summary>
		/// 增加一条数据记录
		/// </summary>
		/// <param name="uemail">email</param>
		/// <param name="con">内容</param>
		/// <param name="addDate">反馈日期</param>
		/// <returns>true/false</returns>
		public static bool Add(string uemail,string con,DateTime addDate)
		{
            // @content is declared at 500 characters. The order must match the values array, which
            // SqlHelper pairs by index.
            SqlParameter[] paras=new SqlParameter[]{
							new SqlParameter("@useremail",SqlDbType.NVarChar,50),
							new SqlParameter("@content",SqlDbType.NVarChar,500),
							new SqlParameter("@adddate",SqlDbType.DateTime)
												   };

			// addDate is turned into text in the current culture's format and converted back to
			// DateTime by SqlClient at execution.
			string[] values=new string[]{uemail,con,addDate.ToString()};
            return SqlHelper.ExecuteNonQuery("FeedBack_Add", paras, values);
	
		}

		#endregion
 
		#region 删除一条记录

		/// <summary>
		/// 删除一条记录
		/// </summary>
		/// <param name="id">反馈信息ID</param>
		/// <returns>true/false</returns>
		public static bool Delete(long id)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@feedbackid",SqlDbType.BigInt)};

			string[] values=new string[]{id.ToString()};
			// Deleting an id that matches no row affects 0 rows and returns false.
			return SqlHelper.ExecuteNonQuery("FeedBack_Delete",paras,values);
		}
        #endregion

        #region 获取所有反馈信息
		/// <summary>
		/// 获取所有反馈信息
		/// </summary>
		/// <returns>数据表</returns>
		public static DataTable GetAll()
		{
            // No paging: the whole result of FeedBack_GetAll is loaded into one table.
            return SqlHelper.ExecuteDataSet("FeedBack_GetAll", "getall");
		}

        #endregion
        #region 获取所有反馈信息总数
		/// <summary>
		/// 获取所有反馈信息总数
		/// </summary>
		/// <returns>数据表</returns>
		public static DataTable GetCountsOfAll()
		{
			// The name getall is reused by the count and single-row reads. It only labels a table
			// in a DataSet local to each call, so the names never clash.
			return SqlHelper.ExecuteDataSet("FeedBack_GetCountsOfAll","getall");
		}
        #endregion

		#region 获取今日反馈信息总数

		/// <summary>
		/// 获取今日反馈信息
		/// </summary>
		/// <returns>数据表</returns>
		public static DataTable GetCountsOfToday()
		{
			return SqlHelper.ExecuteDataSet("FeedBack_GetCountsOfToday","getall");
		}
        #endregion

        #region 获取单条反馈信息
		/// <summary>
		/// 获取单条反馈信息
		/// </summary>
		/// <param name="id">反馈ID</param>
		/// <returns>数据表</returns>
		public static DataTable GetSingle(long id)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@feedbackid", SqlDbType.BigInt)};

			string[] values=new string[]{id.ToString()};
            // The row comes back inside a table. A null result means the call threw.
            return SqlHelper.ExecuteDataSet("FeedBack_GetSingle", "getall", paras, values);
		}


		#endregion
           
	}
}
