/*
 * Wraps the forum-post stored procedures whose names begin with BBS_ in static methods, one
 * procedure call per method, with no shared state between calls. Each method builds a SqlParameter
 * array that declares only names, types and sizes, then passes it to SqlHelper together with the
 * argument values, which are turned into strings. Write methods return the bool from
 * ExecuteNonQuery. List and count methods return a DataTable, taken either from ExecuteDataSet or
 * as the first table of ExecuteDataAdapter's result. Single-post lookups can also hand back an
 * open SqlDataReader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
/// <summary>
/// BBS 供应器 的摘要说明
/// </summary>
public class BBSProvider
{
 /// <summary>
 /// Inserts a post through BBS_Add. The eighteen values in the call sit at the same positions as
 /// their parameters in the array, so adding, removing or moving one parameter means moving its
 /// value in the call too, or a value is paired with the wrong name and type.
 /// </summary>
 public static bool Add(string title, string content, DateTime adddate, long uid, string uip, int clicked, bool isrecom, bool isaudited, bool istop, bool istopall, bool islock, string from, int cid, int sid, int replycounts, DateTime lastreplydate, string titcolor, string lastreplyuser)
 {
  // The parameters carry no values here, only a name, a type and sometimes a size, for example 255
  // for the title and 20 for the from text, which is sent as @bfrom.
  SqlParameter[] para = new SqlParameter[18]{
   new SqlParameter("@title",SqlDbType.NVarChar,255),
   new SqlParameter("@content",SqlDbType.NText),
   new SqlParameter("@adddate",SqlDbType.DateTime),
   new SqlParameter("@uid",SqlDbType.BigInt),
   new SqlParameter("@uip",SqlDbType.NVarChar,50),
   new SqlParameter("@clicked",SqlDbType.Int),
   new SqlParameter("@isrecom",SqlDbType.Bit),
   new SqlParameter("@isaudited",SqlDbType.Bit),
   new SqlParameter("@istop",SqlDbType.Bit),
   new SqlParameter("@istop_all",SqlDbType.Bit),
   new SqlParameter("@islock",SqlDbType.Bit),
   new SqlParameter("@bfrom",SqlDbType.NVarChar,20),
   new SqlParameter("@cid",SqlDbType.Int),
   new SqlParameter("@sid",SqlDbType.Int),
   new SqlParameter("@replycounts",SqlDbType.Int),
   new SqlParameter("@lastreplydate",SqlDbType.DateTime),
   new SqlParameter("@titlecolor",SqlDbType.NVarChar,10),
   new SqlParameter("@lastreplyuser",SqlDbType.NVarChar,200)
  };
  // Every non-string argument goes through ToString, so booleans arrive as "True" or "False" and
  // both dates as text in the current culture's format; turning them back into Bit and DateTime is
  // left to SqlHelper and the declared types.
  return SqlHelper.ExecuteNonQuery("BBS_Add", para, title, content, adddate.ToString(), uid.ToString(), uip, clicked.ToString(), isrecom.ToString(), isaudited.ToString(), istop.ToString(), istopall.ToString(), islock.ToString(),from,cid.ToString(),sid.ToString(),replycounts.ToString(),lastreplydate.ToString(),titcolor,lastreplyuser);
 }
 /// <summary>
 /// Uses the same field list and order as Add, with the post id bid appended last as the nineteenth
 /// parameter, and sends them to BBS_Update.
 /// </summary>
 public static bool Update(string title, string content, DateTime adddate, long uid, string uip, int clicked, bool isrecom, bool isaudited, bool istop, bool istopall, bool islock, string from, int cid, int sid, int replycounts, DateTime lastreplydate, string titcolor, string lastreplyuser,long bid)
 {
  SqlParameter[] para = new SqlParameter[19]{
   new SqlParameter("@title",SqlDbType.NVarChar,255),
   new SqlParameter("@content",SqlDbType.NText),
   new SqlParameter("@adddate",SqlDbType.DateTime),
   new SqlParameter("@uid",SqlDbType.BigInt),
   new SqlParameter("@uip",SqlDbType.NVarChar,50),
   new SqlParameter("@clicked",SqlDbType.Int),
   new SqlParameter("@isrecom",SqlDbType.Bit),
   new SqlParameter("@isaudited",SqlDbType.Bit),
   new SqlParameter("@istop",SqlDbType.Bit),
   new SqlParameter("@istop_all",SqlDbType.Bit),
   new SqlParameter("@islock",SqlDbType.Bit),
   new SqlParameter("@bfrom",SqlDbType.NVarChar,20),
   new SqlParameter("@cid",SqlDbType.Int),
   new SqlParameter("@sid",SqlDbType.Int),
   new SqlParameter("@replycounts",SqlDbType.Int),
   new SqlParameter("@lastreplydate",SqlDbType.DateTime),
   new SqlParameter("@titlecolor",SqlDbType.NVarChar,10),
   new SqlParameter("@lastreplyuser",SqlDbType.NVarChar,200),
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteNonQuery("BBS_Update", para, title, content, adddate.ToString(), uid.ToString(), uip, clicked.ToString(), isrecom.ToString(), isaudited.ToString(), istop.ToString(), istopall.ToString(), islock.ToString(), from, cid.ToString(), sid.ToString(), replycounts.ToString(), lastreplydate.ToString(), titcolor, lastreplyuser,bid.ToString());
 }
 /// <summary>
 /// Removes one post by id through BBS_Delete; the result is whatever bool ExecuteNonQuery reports.
 /// </summary>
 public static bool Delete(long bid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteNonQuery("BBS_Delete", para, bid.ToString());
 }
 /// <summary>
 /// sin and ein go straight to ExecuteDataAdapter with no SqlParameter array. Only Tables[0] of the
 /// returned DataSet is kept, so any further result sets are dropped.
 /// </summary>
 public static DataTable GetAll(int sin,int ein )
 {
  return SqlHelper.ExecuteDataAdapter("BBS_GetAll", sin, ein).Tables[0];
 }
 /// <summary>
 /// Returns the table produced by BBS_GetCountsOfAll as it is; no number is read out of it here.
 /// The second string argument is a name passed alongside the procedure.
 /// </summary>
 public static DataTable GetCountsOfAll()
 {
  return SqlHelper.ExecuteDataSet("BBS_GetCountsOfAll", "GetCountsOfAll");
 }
 public static DataTable GetCountsOfAudited(bool isaudited)
 {
  SqlParameter[] para = new SqlParameter[1]
  {
   new SqlParameter("@isaudited",SqlDbType.Bit)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetCountsOfAudited", "GetCountsOfAudited",para, isaudited.ToString());
 }
 /// <summary>
 /// This ExecuteDataAdapter overload takes the parameter array, then the values as an object array,
 /// then sin and ein. The audit flag inside that array is still the text "True" or "False".
 /// </summary>
 public static DataTable GetByAudited(bool isaudited, int sin, int ein)
 {
  SqlParameter[] para = new SqlParameter[1]
  {
   new SqlParameter("@isaudited",SqlDbType.Bit)
  };
  return SqlHelper.ExecuteDataAdapter("BBS_GetByAudited", para, new object[] { isaudited.ToString() }, sin, ein).Tables[0];
 }
 /// <summary>
 /// Runs the same BBS_GetRecom procedure as GetRecom, but through the adapter with sin and ein,
 /// keeping the first table.
 /// </summary>
 public static DataTable GetbyRecom( int sin, int ein)
 {
  return SqlHelper.ExecuteDataAdapter("BBS_GetRecom", sin, ein).Tables[0];
 }
 public static DataTable GetCountsOfRecom()
 {
  return SqlHelper.ExecuteDataSet("BBS_GetCountsOfRecom","getcounbyrecom");
 }
 public static DataTable GetCountsOfCid(int cid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@cid",SqlDbType.Int)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetCountsOfCid", "GetCountsOfCid", para, cid.ToString());
 }
 /// <summary>
 /// Only cid is sent as a parameter, next to the sin and ein range.
 /// </summary>
 public static DataTable GetByCidAudited(int cid, int sin, int ein)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@cid",SqlDbType.Int)
  };
  return SqlHelper.ExecuteDataAdapter("BBS_GetByCidByAudited", para, new object[] { cid.ToString() }, sin, ein).Tables[0];
 }
 public static DataTable GetCountsOfSid(int sid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@sid",SqlDbType.Int)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetCountsOfSid", "GetCountsOfSid", para, sid.ToString());
 }
 public static DataTable GetBySidAudited(int cid,int sin,int ein)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@sid",SqlDbType.Int)
  };
  return SqlHelper.ExecuteDataAdapter("BBS_GetBySidByAudited", para, new object[] { cid.ToString() },sin,ein).Tables[0];
 }
 public static DataTable GetRecom()
 {
  return SqlHelper.ExecuteDataSet("BBS_GetRecom", "getrecom");
 }
 /// <summary>
 /// Returns an open SqlDataReader from BBS_GetSingle, which the caller must read and then close.
 /// GetSingleDT runs the same procedure and returns a DataTable instead.
 /// </summary>
 public static SqlDataReader GetSingle(long bid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteDataReader("BBS_GetSingle", para,bid.ToString());
 }
 public static DataTable GetSingleDT(long bid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetSingle", "getsingle", para, bid.ToString());
 }
 public static SqlDataReader GetSingleAudited(long bid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteDataReader("BBS_GetSingleByAudited", para, bid.ToString());
 }
 public static DataTable GetSomeByCidAudtied(int counts,int cid)
 {
  SqlParameter[] para = new SqlParameter[2]{
   new SqlParameter("@counts",SqlDbType.Int),
   new SqlParameter("@cid",SqlDbType.Int)
   
  };
  return SqlHelper.ExecuteDataSet("BBS_GetSomeByCidAudited","getsca",para,counts.ToString(),cid.ToString());
 }
 public static DataTable GetSomeBySidAudtied(int counts, int sid)
 {
  SqlParameter[] para = new SqlParameter[2]{
   new SqlParameter("@counts",SqlDbType.Int),
   new SqlParameter("@sid",SqlDbType.Int)
   
  };
  return SqlHelper.ExecuteDataSet("BBS_GetSomeBySidAudited", "getssa", para, counts.ToString(), sid.ToString());
 }
 public static DataTable GetSomeRecom(int counts)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@counts",SqlDbType.Int)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetSomeRecom", "getsomerecom", para, counts.ToString());
 }
 public static DataTable GetSome()
 {
  return SqlHelper.ExecuteDataSet("BBS_GetSome","GetSome");
 }
 public static DataTable GetTop()
 {
  return SqlHelper.ExecuteDataSet("BBS_GetTop", "gettop");
 }
 public static DataTable GetTopByCid(int cid)
 {
  SqlParameter[] para = new SqlParameter[1]
  {
   new SqlParameter("@cid",SqlDbType.Int)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetTopByCid", "GetTopByCid", para,cid.ToString());
 }
 public static DataTable GetTopBySid(int sid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@sid",SqlDbType.Int)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetTopBySid", "GetTopBySid", para, sid.ToString());
 }
 public static DataTable GetTopAll()
 {
  return SqlHelper.ExecuteDataSet("BBS_GetTopAll","gettopall");
 }
 /// <summary>
 /// Like the other count methods, this returns a DataTable rather than a number.
 /// </summary>
 public static DataTable GetCountsOfUid (long uid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@uid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteDataSet("BBS_GetCountsOfUid", "GetCountsOfUid", para, uid.ToString());
 }
 /// <summary>
 /// Only the post id is sent. No click count is passed from here, so any change to it is left to
 /// BBS_UpdateClick.
 /// </summary>
 public static bool UpdateClicked(long bid)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteNonQuery("BBS_UpdateClick", para, bid.ToString());
 }
 /// <summary>
 /// Sets the last reply date and user of one post; the date goes over as current-culture text.
 /// </summary>
 public static bool UpdateLastReply(DateTime lastDate,string lastuser,long bid)
 {
  SqlParameter[] para = new SqlParameter[3]{
   new SqlParameter("@lastreplydate",SqlDbType.DateTime),
   new SqlParameter("@lastreplyuser",SqlDbType.NVarChar,200),
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteNonQuery("BBS_UpdateLastReply", para, lastDate.ToString(), lastuser, bid.ToString());
 }
 /// <summary>
 /// Here bid comes first and the flag second, unlike Update, where bid is last.
 /// </summary>
 public static bool AuditedInfo(long bid,bool isaudited)
 {
  SqlParameter[] para = new SqlParameter[2]{
   new SqlParameter("@bid",SqlDbType.BigInt),
   new SqlParameter("@isaudited",SqlDbType.Bit)
  };
  return SqlHelper.ExecuteNonQuery("BBS_AuditedInfo", para, bid.ToString(), isaudited.ToString());
 }
 public static DataTable GetByUid(long uid ,int sin, int ein)
 {
  SqlParameter[] para = new SqlParameter[1]{
   new SqlParameter("@uid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteDataAdapter("BBS_GetByUid", para, new object[] { uid.ToString() }, sin, ein).Tables[0];
 }
 public static bool UpdateSome(string from,string content,long bid)
 {
  SqlParameter[] para = new SqlParameter[3]{
   new SqlParameter("@from",SqlDbType.NVarChar,20),
   new SqlParameter("@content",SqlDbType.NText),
   new SqlParameter("@bid",SqlDbType.BigInt)
  };
  return SqlHelper.ExecuteNonQuery("BBS_UpdateSome", para,from,content,bid.ToString());

 }
}
