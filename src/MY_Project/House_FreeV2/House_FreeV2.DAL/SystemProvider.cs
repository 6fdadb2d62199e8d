/*
 * Reads and writes site settings through stored procedures. Update sends eight string values,
 * matched by position to typed parameters, through SqlHelper.ExecuteNonQuery. Reads come back
 * either as DataTables, which are null on failure, or as open SqlDataReaders. Each reader holds
 * its own connection, opened with CommandBehavior.CloseConnection, so the caller must close or
 * dispose it to release that connection. Errors while opening or executing a reader are not caught
 * and reach the caller.
 */
using System.Data;
using System.Data.SqlClient;

namespace BELLETIA.SQLDAL
{
	/// <summary>
	/// 对系统表的数据访问操作类
	/// </summary>
    public class SystemProvider
	{
        #region 更新一条数据记录

        #region 更新一条数据记录

		/// <summary>
		/// 更新一条数据记录
		/// </summary>
        /// <param name="email">系统管理员的email信箱</param>
        /// <param name="mailpwd"> 系统管理员的email密码</param>
        /// <param name="mailsmtp">系统管理员的smtp地址</param>
        /// <param name="mtitle">发送的主题</param>
        /// <param name="mcontent">发送的内容</param>
        /// <param name="affiche">网站公告</param>
        /// <param name="afficheurl">公告链接地址</param>
        /// <param name="todaynewscounts">首页显示今日新闻条数</param>
		/// <returns>true/false</returns>
		public static bool Update(string email,string mailpwd,string mailsmtp,string mtitle,string mcontent,
			string affiche,string afficheurl,int todaynewscounts)
		{
			// affiche and afficheurl are VarChar, so they are sent as non-Unicode text. The other
			// strings are NVarChar with the sizes shown.
			SqlParameter[] paras=new SqlParameter[]{
								   new SqlParameter("@mail",SqlDbType.NVarChar,50),
								   new SqlParameter("@mailpwd",SqlDbType.NVarChar,15),
								   new SqlParameter("@mailsmtp",SqlDbType.NVarChar,100),
								   new SqlParameter("@mailtitle",SqlDbType.NVarChar,200),
								   new SqlParameter("@mailcontent",SqlDbType.NVarChar,500),
                                   new SqlParameter("@affiche",SqlDbType.VarChar,100),
                                   new SqlParameter("@afficheurl",SqlDbType.VarChar,200),
                                   new SqlParameter("@todaynewscounts",SqlDbType.Int)
									      };


			// todaynewscounts goes in as text and is converted back to Int by SqlClient. This
			// order must match paras.
			string[] values=new string[]{email,mailpwd,mailsmtp,mtitle,mcontent,affiche,afficheurl,
                                              todaynewscounts.ToString()
                                              };

			// True only when exactly one row is affected. Any other count, or any exception, gives
			// false.
			return SqlHelper.ExecuteNonQuery("System_Update",paras,values);
		}

		#endregion

        #endregion

        #region 获取所有系统参数

		/// <summary>
		/// 获取所有系统参数
		/// </summary>
		/// <returns>reader</returns>
		public static SqlDataReader GetAll()
		{
			// The returned reader keeps its connection open until the caller closes it.
			return SqlHelper.ExecuteDataReader("System_GetAll");

		}

        #endregion	

        #region 获取链接方式
		/// <summary>
		/// 获取链接方式
		/// </summary>
		/// <returns>reader</returns>
        public static SqlDataReader GetUrlType()
        {
            // Returns an open reader, with the same ownership rule as GetAll.
            return SqlHelper.ExecuteDataReader("System_GetUrlType");
        }
        #endregion

        #region 获取系统服务地址
        /// <summary>
        /// 获取系统服务地址
        /// </summary>
        /// <returns>reader</returns>
        public static SqlDataReader GetServiceEmail() {
            // Returns a reader over System_GetServiceEmail. The caller closes it to free the
            // connection.
            return SqlHelper.ExecuteDataReader("System_GetServiceEmail");
        }

        /// <summary>
        /// 获取系统服务地址
        /// </summary>
        /// <returns>数据表</returns>
        public static DataTable GetServiceEmailDT() {
            // Runs the same procedure as GetServiceEmail but loads the result into a table, so no
            // connection stays open after the method returns. Returns null on failure.
            return SqlHelper.ExecuteDataSet("System_GetServiceEmail", "getsmail");
        }
        #endregion

        #region 获取网站公告
        /// <summary>
        /// 获取网站公告
        /// </summary>
        /// <returns>数据表</returns>
        public static DataTable GetAffiche()
        {
            // Unpaged table read. Returns null if the call threw.
            return SqlHelper.ExecuteDataSet("System_GetAffiche", "getaff");
        }
        #endregion

        #region 获取首页新闻条数

        /// <summary>
        /// 获取首页新闻条数
        /// </summary>
        /// <returns>reader</returns>
        public static SqlDataReader GetTodayNewsCounts()
        {
            // Returns an open reader. Exceptions propagate, and the caller must close the reader.
            return SqlHelper.ExecuteDataReader("System_GetTodayNewsCounts");

        }

        #endregion

    }
}
