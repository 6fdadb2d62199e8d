/*
 * Maps forum reply operations onto stored procedures. Each method builds a fresh SqlParameter
 * array and a string array of values in the same order, then hands both to SqlHelper, which
 * assigns the values by position and runs the procedure. Writes return true only when the
 * procedure reports exactly one affected row, and false on any exception. Reads return the first
 * result table. Paged reads pass sin and ein straight to the adapter's Fill, where sin is the
 * zero-based first row and ein is the maximum number of rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BELLETIA.SQLDAL
{
	/// <summary>
	/// 对论坛回复数据表的数据访问操作类
	/// </summary>
	public class BBSReplyProvider
	{
        #region 增加一条数据记录

		/// <summary>
		/// 增加一条数据记录
		/// </summary>
		/// <param name="bid">信息id</param>
		/// <param name="content">回复内容</param>
		/// <param name="adddate">添加日期</param>
		/// <param name="uid">回复人id</param>
		/// <param name="uip">回复人IP</param>
		/// <param name="isaudited">是否通过审核</param>
		/// <returns>true/false</returns>
		public static bool Add(long bid,string content,
							   DateTime adddate,long uid,
							   string uip,bool isaudited)
		{

			// The order here must match the values array below, because SqlHelper.SetValues pairs
			// the two by index. A count mismatch throws inside the helper's try block and comes
			// back as false.
			SqlParameter[] paras=new SqlParameter[]{
								  new SqlParameter("@bid",SqlDbType.BigInt),
								  new SqlParameter("@rcontent",SqlDbType.NText),
								  new SqlParameter("@adddate",SqlDbType.DateTime),
								  new SqlParameter("@uid",SqlDbType.BigInt),
								  new SqlParameter("@uip",SqlDbType.NVarChar,50),
								  new SqlParameter("@isaudited",SqlDbType.Bit)	
													      };

			// Every value goes in as a string: adddate is rendered in the current culture's date
			// format and isaudited as "True" or "False". SqlClient converts each one to its
			// declared SqlDbType when the command runs.
			string[] values=new string[]{bid.ToString(),content,adddate.ToString(),
                                          uid.ToString(),uip,isaudited.ToString()};
		    // The result is true only if the affected-row count is exactly 1. A count of 0, a
		    // count above 1, or any exception gives false.
		    return SqlHelper.ExecuteNonQuery("BBS_Reply_Add",paras,values);
		}

		#endregion
			
 
		#region 删除一条数据记录

		/// <summary>
		/// 删除一条数据记录
		/// </summary>
		/// <param name="rid">回复id</param>
		/// <returns>true/false</returns>
		public static bool Delete(long rid)
		{
			// New parameter objects are built on every call, because a SqlParameter can belong to
			// only one command's parameter collection at a time.
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@rid",SqlDbType.BigInt)};

			string[] values=new string[]{rid.ToString()};
			// Deleting a rid that matches no row affects 0 rows, so the method returns false.
			return SqlHelper.ExecuteNonQuery("BBS_Reply_Delete",paras,values);	
		}
        #endregion

        #region 获取论坛所有回复数据表记录

		/// <summary>
		/// 获取论坛所有回复数据表记录
		/// </summary>
		/// <returns>datatable</returns>
        public static DataTable GetAll(int sin, int ein)
		{
            // Example: sin=20 and ein=10 yield rows 21 to 30 of the procedure's result. If the
            // helper fails it returns null, so the .Tables[0] access throws NullReferenceException
            // here rather than returning null.
            return SqlHelper.ExecuteDataAdapter("BBS_Reply_GetAll", sin, ein).Tables[0];

		}
        #endregion

        #region 获取论坛所有回复数据记录数

		/// <summary>
        /// 获取论坛所有回复数据记录数
		/// </summary>
		/// <returns>datatable</returns>
        public static DataTable GetAllCounts()
		{
            // Unlike the paged reads, a failure here comes back as null rather than an exception.
            // The table holds whatever columns the procedure returns.
            return SqlHelper.ExecuteDataSet("BBS_Reply_GetAllCounts", "getallCounts");

		}
        #endregion
 
		#region 获取一条数据记录

		/// <summary>
		/// 获取一条数据记录
		/// </summary>
		/// <param name="rid">回复id</param>
		/// <returns>datatable</returns>
		public static DataTable GetSingle(long rid)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@rid",SqlDbType.BigInt)};

			string[] values=new string[]{rid.ToString()};
			// The name getsingle only labels the DataTable inside a DataSet created for this call.
			return SqlHelper.ExecuteDataSet("BBS_Reply_GetSingle","getsingle",paras,values);

		}
        #endregion
 
		#region 修改一条数据记录

		/// <summary>
		/// 修改一条数据记录
		/// </summary>
		/// <param name="bid">信息id</param>
		/// <param name="content">回复内容</param>
		/// <param name="adddate">添加日期</param>
		/// <param name="uid">回复人id</param>
		/// <param name="uip">回复人IP</param>
		/// <param name="isaudited">是否通过审核</param>
		/// <param name="rid">回复id</param>
		/// <returns>true/false</returns>
		public static bool Update(long bid,string content,DateTime adddate,
								  long uid,string uip,bool isaudited,
								  long rid)
		{
			SqlParameter[] paras=new SqlParameter[]{
								 new SqlParameter("@bid",SqlDbType.BigInt),
								 new SqlParameter("@rcontent",SqlDbType.NText),
								 new SqlParameter("@adddate",SqlDbType.DateTime),
								 new SqlParameter("@uid",SqlDbType.BigInt),
								 new SqlParameter("@uip",SqlDbType.NVarChar,50),
								 new SqlParameter("@isaudited",SqlDbType.Bit),
								 new SqlParameter("@rid",SqlDbType.BigInt)	
													  };

			// rid comes last in both arrays, matching the last parameter. The other six values
			// keep the same order as in Add.
			string[] values=new string[]{bid.ToString(),content,adddate.ToString(),
                                          uid.ToString(),uip,isaudited.ToString(),
                                        rid.ToString()};
			// As with Add, the result is true only when exactly one row is affected.
			return SqlHelper.ExecuteNonQuery("BBS_Reply_update",paras,values);

		}
        #endregion


        #region 根据是否通过审核获取信息

		/// <summary>
		/// 根据是否通过审核获取信息
		/// </summary>
		/// <param name="isaudited">是否通过审核</param>
		/// <returns>数据表</returns>
        public static DataTable GetByAudited(bool isaudited, int sin, int ein)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@isaudited",SqlDbType.Bit)};

			string[] values=new string[]{isaudited.ToString()};
            // A string[] is passed to the helper's object[] parameter. Paging works as in GetAll,
            // and a failed call throws at .Tables[0].
            return SqlHelper.ExecuteDataAdapter("BBS_Reply_GetByAudited", paras, values, sin, ein).Tables[0];
		}

        #endregion

        #region 根据是否通过审核获取信息数

		/// <summary>
		/// 根据是否通过审核获取信息
		/// </summary>
		/// <param name="isaudited">是否通过审核</param>
		/// <returns>数据表</returns>
        public static DataTable GetCountsOfAudited(bool isaudited)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@isaudited",SqlDbType.Bit)};

			string[] values=new string[]{isaudited.ToString()};
            // Returns the result of BBS_Reply_GetCountsByAudited as a table, or null if the call
            // threw.
            return SqlHelper.ExecuteDataSet("BBS_Reply_GetCountsByAudited", "getcbya", paras, values);
		}

        #endregion
        #region 根据信息ID获取所有回复信息

		/// <summary>
		/// 根据信息ID获取所有回复信息
		/// </summary>
		/// <param name="bid">信息id</param>
		/// <returns>数据表</returns>
        public static DataTable GetByBid( long bid, int sin, int ein)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@bid",SqlDbType.BigInt)};

			string[] values=new string[]{bid.ToString()};
			// Same paging rule as GetAll: the first sin rows for this bid are skipped and at most
			// ein rows are returned.
			return SqlHelper.ExecuteDataAdapter("BBS_Reply_GetByBid",paras,values, sin, ein).Tables[0];
		}

        #endregion
        #region 根据信息ID获取所有回复信息

		/// <summary>
		/// 根据信息ID获取所有回复信息
		/// </summary>
		/// <param name="bid">信息id</param>
		/// <returns>数据表</returns>
        public static DataTable GetByBidDT(long bid)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@bid",SqlDbType.BigInt)};

			string[] values=new string[]{bid.ToString()};
			// Calls a separate procedure, BBS_Reply_GetByBidASC, with no paging, so every row it
			// returns is loaded. Returns null on failure.
			return SqlHelper.ExecuteDataSet("BBS_Reply_GetByBidASC","GetByBid",paras,values);
		}

        #endregion
 
		#region 根据信息ID获取所有回复信息数

		/// <summary>
		/// 获取回复信息数
		/// </summary>
		/// <param name="bid">信息id</param>
		/// <returns>数据表</returns>
        public static DataTable GetCountsOfBid(long bid)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@bid",SqlDbType.BigInt)
												   };

			string[] values=new string[]{bid.ToString()
                                        };
			// Unpaged count read for one bid. Returns null if the call threw.
			return SqlHelper.ExecuteDataSet("BBS_Reply_GetCountsOfBid","GetCountsOfBid",paras,values);
		}
        #endregion




        #region 获得指定UID的总数

		/// <summary>
		/// 获取回复信息数
		/// </summary>
        /// <param name="uid">user id</param>
		/// <returns>数据表</returns>
        public static DataTable GetCountsOfUid(long uid)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@uid",SqlDbType.BigInt)
												   };

			string[] values=new string[]{uid.ToString()
                                        };

			// Same pattern as GetCountsOfBid, keyed by @uid instead of @bid.
			return SqlHelper.ExecuteDataSet("BBS_Reply_GetCountsOfUid","GetCountsOfUid",paras,values);
		}
        #endregion




		#region 修改回复信息的审核情况

		/// <summary>
		/// 修改回复信息的审核情况
		/// </summary>
		/// <param name="bid">信息ID</param>
        /// <param name="isaudited">是否通过审核</param>
		/// <returns>true/false</returns>
		public static bool AuditedInfo(long bid,bool isaudited)
		{
			SqlParameter[] paras=new SqlParameter[]{new SqlParameter("@bid",SqlDbType.BigInt),
                                       new SqlParameter("@isaudited",SqlDbType.Bit)
												   };

			string[] values=new string[]{bid.ToString(),
                                        isaudited.ToString()};

			// Passes a bid, not a reply id. If the procedure changes more than one row, the result
			// is false even though no error occurred.
			return SqlHelper.ExecuteNonQuery("BBS_Reply_AuditedInfo",paras,values);
		}
        #endregion



    }
}
