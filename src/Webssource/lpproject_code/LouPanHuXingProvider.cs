/*
 * Wraps the stored procedures for floor-plan picture records, which are keyed by lpid and hxid:
 * adding, updating, deleting, paged listing, counting, and fetching one record or all records for
 * an lpid. Every method builds typed SqlParameter objects and hands them to SqlHelper with a
 * matching array of string values, and the class keeps no state of its own. Writes return the
 * helper's bool result, and reads return a DataTable or an open SqlDataReader.
 */
using System;
using System.Data.SqlClient;
using System.Data;


    public class LouPanHuXingProvider
    {
        /// <summary>
        /// 添加一个户型图
        /// </summary>
        /// <param name="lpid"></param>
        /// <param name="spic"></param>
        /// <param name="bpic"></param>
        /// <param name="uploader"></param>
        /// <param name="adddate"></param>
        /// <param name="userid"></param>
        /// <param name="userip"></param>
        /// <returns></returns>
        public static bool Add(Int64 lpid, String spic, String bpic, String uploader, DateTime adddate, Int64 userid, String userip)
        {
            // The order of these parameters fixes the order of the value array below; @hxspic and
            // @hxbpic receive spic and bpic, each declared with a size of 300 characters.
            SqlParameter [] param = new SqlParameter[]{
                                                          new SqlParameter("@lpid",SqlDbType.BigInt),
                                                          new SqlParameter("@hxspic",SqlDbType.NVarChar,300),
                                                          new SqlParameter("@hxbpic",SqlDbType.NVarChar,300),
                                                          new SqlParameter("@uploader",SqlDbType.NVarChar,50),
                                                          new SqlParameter("@adddate",SqlDbType.DateTime),
                                                          new SqlParameter("@userid",SqlDbType.BigInt),
                                                          new SqlParameter("@userip",SqlDbType.NVarChar,20)
                                                      };
            // Numbers and the date are turned into text first; adddate.ToString() uses the current
            // culture's default date format, so this text depends on the culture settings of the
            // running process.
            return SqlHelper.ExecuteNonQuery("LouPan_HuXing_Add", param, new string[] { lpid.ToString(), spic, bpic, uploader, adddate.ToString(), userid.ToString(), userip });
        }
        /// <summary>
        /// 修改一个户型图
        /// </summary>
        /// <param name="lpid"></param>
        /// <param name="spic"></param>
        /// <param name="bpic"></param>
        /// <param name="uploader"></param>
        /// <param name="adddate"></param>
        /// <param name="userid"></param>
        /// <param name="userip"></param>
        /// <param name="hxid"></param>
        /// <returns></returns>
        public static bool Update(Int64 lpid, String spic, String bpic, String uploader, DateTime adddate, Int64 userid,
            String userip,Int64 hxid)
        {
            // These are the same seven parameters as in Add, plus @hxid at the end, which picks
            // the record to change; its value must also come last in the string array.
            SqlParameter[] param = new SqlParameter[]{
                                                          new SqlParameter("@lpid",SqlDbType.BigInt),
                                                          new SqlParameter("@hxspic",SqlDbType.NVarChar,300),
                                                          new SqlParameter("@hxbpic",SqlDbType.NVarChar,300),
                                                          new SqlParameter("@uploader",SqlDbType.NVarChar,50),
                                                          new SqlParameter("@adddate",SqlDbType.DateTime),
                                                          new SqlParameter("@userid",SqlDbType.BigInt),
                                                          new SqlParameter("@userip",SqlDbType.NVarChar,20),
                                                          new SqlParameter("@hxid",SqlDbType.BigInt)
                                                      };
            return SqlHelper.ExecuteNonQuery("LouPan_HuXing_Update", param,
                new string[] { lpid.ToString(), spic, bpic, uploader, adddate.ToString(), userid.ToString(), userip,hxid.ToString() });
        }
        /// <summary>
        /// 删除一个户型图
        /// </summary>
        /// <param name="hxid"></param>
        /// <returns></returns>
        public static bool Delete(Int64 hxid)
        {
            SqlParameter[] param = new SqlParameter[]{
                                                          new SqlParameter("@hxid",SqlDbType.BigInt)
                                                      };
            // The record is chosen by hxid alone.
            return SqlHelper.ExecuteNonQuery("LouPan_HuXing_Delete",param,new string[]{hxid.ToString()});
        }
        /// <summary>
        /// 获取所有的户型图，分页
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAll(int sin,int ein)
        {
            // sin and ein are passed straight to the helper with no parameter array, and only the
            // first table of the returned DataSet is used, so any further result sets are ignored.
            return SqlHelper.ExecuteDataAdapter("LouPan_HuXing_GetAll",sin,ein).Tables[0];
        }
        /// <summary>
        /// 户型总数
        /// </summary>
        public static DataTable GetCountsOfAll()
        {
            // The total comes back as a DataTable rather than a number, so callers read it from
            // the table.
            return SqlHelper.ExecuteDataSet("LouPan_HuXing_GetCountsOfAll", "getaph");
        }
        /// <summary>
        /// 获取单个户型图
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SqlDataReader GetSingle(Int64 id)
        {
            SqlParameter[] param = new SqlParameter[]{
                                                          new SqlParameter("@hxid",SqlDbType.BigInt)
                                                      };
            // Returns a live SqlDataReader, so the caller must read it and then close or dispose
            // it, because nothing here does that.
            return SqlHelper.ExecuteDataReader("LouPan_HuXing_GetSingle", param, new string[]{id.ToString()});
        }
        /// <summary>
        /// 根据楼盘获取户型图
        /// </summary>
        /// <param name="lpid"></param>
        /// <returns></returns>
        public static SqlDataReader GetByLPID(Int64 lpid)
        {
            SqlParameter[] param = new SqlParameter[] { 
                                                            new SqlParameter("@lpid",SqlDbType.BigInt)
                                                      };
            // Works like GetSingle but filters by lpid, so the reader may hold many rows, or none
            // for an lpid that has no pictures.
            return SqlHelper.ExecuteDataReader("LouPan_HuXing_GetByLPID", param, new string[] { lpid.ToString() });
        }
    }
