/*
 * Wraps database stored procedures for news items in static calls that share no state and need no
 * call order. Most methods build an array of typed SqlParameter objects, pair it with a value
 * array in the same order, and pass both with a procedure name to SqlHelper. Add, Update, Delete
 * and the audit, finish and click updates return the helper's bool. Reads come back in three
 * shapes: an open SqlDataReader, a DataTable from ExecuteDataSet, or the first table of a paged
 * ExecuteDataAdapter call that receives sin and ein. Many reads come in pairs: a reader and a DT
 * variant on the same procedure, or a count method beside a paged list.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public class NewsProvider{
	/// <summary>
	/// 添加资讯。有资讯标题、内容、栏目id、分类id、点击数、添加时间、是否审核、是否推荐、用户名、用户ip、
	/// 用户email、是否完成（无语法错误）条。
	/// </summary>
	public static bool Add(string title,string content,int cid,int sid,long clicked
		,DateTime addDate,bool isaudited,bool isrecom,long userid,string userip,string useremail
		,bool isfinish,int commcounts,int score
		,bool isauto,string spic,string bpic,string tc,bool isheadline){
				
		// The 19 parameters here line up one-for-one with the 19 values passed below. Adding,
		// removing or reordering an entry means making the same change at the same index in the
		// value array. The parameter names must match what News_Add declares.
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@title",SqlDbType.NVarChar,50)
			,new SqlParameter("@content",SqlDbType.NText)
			,new SqlParameter("@classid",SqlDbType.Int)
			,new SqlParameter("@subclassid",SqlDbType.Int)
			,new SqlParameter("@clicked",SqlDbType.BigInt)
			,new SqlParameter("@adddate",SqlDbType.DateTime)
			,new SqlParameter("@isaudited",SqlDbType.Bit)
			,new SqlParameter("@isrecom",SqlDbType.Bit)
			,new SqlParameter("@userid",SqlDbType.BigInt)
			,new SqlParameter("@userip",SqlDbType.NVarChar,18)
			,new SqlParameter("@useremail",SqlDbType.NVarChar,50)
			,new SqlParameter("@isfinish",SqlDbType.Bit)
			,new SqlParameter("@commcounts",SqlDbType.Int)
			,new SqlParameter("@score",SqlDbType.Int)
			,new SqlParameter("@isautosendmail",SqlDbType.Bit)
			,new SqlParameter("@spic",SqlDbType.NVarChar,255)
			,new SqlParameter("@bpic",SqlDbType.NVarChar,255)
			,new SqlParameter("@titlecolor",SqlDbType.NVarChar,10)
			,new SqlParameter("@isheadline",SqlDbType.Bit)
		};
		// Each value sits at the index of its parameter: cid goes to @classid, sid to @subclassid,
		// isauto to @isautosendmail and tc to @titlecolor. Some values go in as their own type and
		// others as strings; a bool's ToString() gives "True" or "False". For example, index 11 is
		// isfinish.ToString(), which pairs with @isfinish.
		return SqlHelper.ExecuteNonQuery("News_Add",parms,
		new object[]{title,content,cid,sid,clicked,addDate,isaudited,isrecom,userid.ToString(),userip,useremail,isfinish.ToString(),commcounts.ToString()
		,score.ToString(),isauto.ToString(),spic,bpic,tc,isheadline.ToString()});
	}

	/// <summary>
	/// 删除首页新闻
	/// </summary>
	/// <param name="nid">资讯id</param>
	public static bool Delete(long nid){
		// The only parameter is the id, declared as BigInt to match the long argument.
		SqlParameter[] parm=new SqlParameter[]{
			new SqlParameter("@newsid",SqlDbType.BigInt)
		};
		// The id is sent as its decimal string, so nid 42 becomes "42" for @newsid.
		return SqlHelper.ExecuteNonQuery("News_Delete",parm,new string[]{nid.ToString()});
	}



	/// <summary>
	/// 修改首页新闻
	/// </summary>
	/// <param name="title">资讯标题</param>
	/// <param name="content">资讯内容</param>
	/// <param name="cid">栏目id</param>
	/// <param name="sid">分类id</param>
	/// <param name="clicked">点击数</param>
	/// <param name="addDate">添加时间</param>
	/// <param name="isaudited">是否审核</param>
	/// <param name="isrecom">是否推荐</param>
	/// <param name="userid">用户id</param>
	/// <param name="userip">用户ip</param>
	/// <param name="useremail">用户email</param>
	/// <param name="isfinish">是否完成</param>
	/// <param name="commcounts">评论条数</param>
	public static bool Update(string title,string content,int cid,int sid,long clicked
		,DateTime addDate,bool isaudited,bool isrecom,long userid,string userip,string useremail
		,bool isfinish,int commcounts,int score ,bool isauto,string spic,string bpic,string tc,
		bool isheadline, long newsid){
				
		// This repeats Add's 19 parameters in the same order, with @newsid appended as the 20th.
		// The appended @newsid selects the row to change, and it must stay last because newsid is
		// the last value below.
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@title",SqlDbType.NVarChar,50)
			,new SqlParameter("@content",SqlDbType.NText)
			,new SqlParameter("@classid",SqlDbType.Int)
			,new SqlParameter("@subclassid",SqlDbType.Int)
			,new SqlParameter("@clicked",SqlDbType.BigInt)
			,new SqlParameter("@adddate",SqlDbType.DateTime)
			,new SqlParameter("@isaudited",SqlDbType.Bit)
			,new SqlParameter("@isrecom",SqlDbType.Bit)
			,new SqlParameter("@userid",SqlDbType.BigInt)
			,new SqlParameter("@userip",SqlDbType.NVarChar,18)
			,new SqlParameter("@useremail",SqlDbType.NVarChar,50)
			,new SqlParameter("@isfinish",SqlDbType.Bit)
			,new SqlParameter("@commcounts",SqlDbType.Int)
			,new SqlParameter("@score",SqlDbType.Int)
			,new SqlParameter("@isautosendmail",SqlDbType.Bit)
			,new SqlParameter("@spic",SqlDbType.NVarChar,255)
			,new SqlParameter("@bpic",SqlDbType.NVarChar,255)
			,new SqlParameter("@titlecolor",SqlDbType.NVarChar,10)
			,new SqlParameter("@isheadline",SqlDbType.Bit)
			,new SqlParameter("@newsid",SqlDbType.BigInt)
		};
		// The values follow Add's mapping, with newsid passed as a long at index 19 to match
		// @newsid.
		return SqlHelper.ExecuteNonQuery("News_Update",parms,
		new object[]{title,content,cid,sid,clicked,addDate,isaudited,isrecom,userid.ToString(),userip,useremail,isfinish.ToString(),commcounts.ToString()
		,score.ToString(),isauto.ToString(),spic,bpic,tc,isheadline.ToString(),newsid});
	}

	/// <summary>
	/// 获取所有资讯
	/// </summary>
	public static DataTable GetAll(int sin,int ein){
		// No parameter array is built here; sin and ein go straight to the helper. Only Tables[0]
		// of the returned DataSet is used, so indexing throws if the set holds no table.
		return SqlHelper.ExecuteDataAdapter("News_GetAll",sin,ein).Tables[0];
	}

    /// <summary>
    /// 获取所有资讯条数
    /// </summary>
    public static DataTable GetCountsOfAll()
    {
        // The count comes back as a DataTable rather than a number, so callers read it from the
        // table's cells. The second string argument is shared with GetCountsOfToday.
        return SqlHelper.ExecuteDataSet("News_GetCountsOfAll", "getcounsall");
    }


    /// <summary>
    /// 获取今日资讯条数
    /// </summary>
    public static DataTable GetCountsOfToday()
    {
        // This differs from GetCountsOfAll only in the procedure it calls.
        return SqlHelper.ExecuteDataSet("News_GetCountsOfToday", "getcounsall");
    }


    /// <summary>
    /// 获取单个资讯
    /// </summary>
    /// <param name="nid">资讯id</param>
    public static SqlDataReader GetSingle(long nid){
		// The reader-returning methods build the same kind of parameter array as the DataTable
		// ones; only the helper they call differs.
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@newsid",SqlDbType.BigInt)
		};
		// The caller owns the returned SqlDataReader and must close it, because an open reader
		// keeps its connection busy.
		return SqlHelper.ExecuteDataReader("News_GetSingle",parms,new string[]{nid.ToString()});
	}

    /// <summary>
    /// 获取单个资讯
    /// </summary>
    /// <param name="nid">资讯id</param>
    public static DataTable GetSingleDT(long nid)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@newsid",SqlDbType.BigInt)
		};
        // This calls the same procedure as GetSingle but materialises the row into a DataTable, so
        // no reader has to be closed.
        return SqlHelper.ExecuteDataSet("News_GetSingle", "GetSingleDT", parms, new string[] { nid.ToString() });
    }

	/// <summary>
	/// 获取单个用户自己发布的资讯
	/// </summary>
	/// <param name="nid">资讯id</param>
	public static SqlDataReader GetSingleOfShowForUser(long nid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@newsid",SqlDbType.BigInt)
		};
		// The procedure differs from GetSingle's, but it takes the same single @newsid parameter.
		return SqlHelper.ExecuteDataReader("News_GetSingleOfShowForUser",parms,new string[]{nid.ToString()});
	}
	/// <summary>
	/// 根据是否推荐属性获取资讯
	/// </summary>
	/// <param name="isre">是否推荐</param>
	public static DataTable GetByIsRecom(bool isre,int sin,int ein){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@isrecom",SqlDbType.Bit)
		};
		// The bool reaches @isrecom as "True" or "False", and the sin and ein paging values follow
		// the value array. As in GetAll, only the first table is returned.
		return SqlHelper.ExecuteDataAdapter("News_GetByIsRecom",parms,new string[]{isre.ToString()},sin,ein).Tables[0];	
	}

    /// <summary>
    /// 获取部分推荐新闻
    /// </summary>
    /// <param name="counts">数量</param>
    public static DataTable GetSomeNewsByRecom(int counts)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int)
		};
        // This call is identical to the one in GetSomeNewsByRecomDT, same procedure and arguments,
        // so the two methods return the same data.
        return SqlHelper.ExecuteDataSet("News_GetSomeByIsRecom", "getsomenrdt", parms, new string[] { counts.ToString() });	
    }

    /// <summary>
    /// 获取部分推荐新闻
    /// </summary>
    /// <param name="counts">数量</param>
    public static DataTable GetSomeNewsByRecomDT(int counts)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int)
		};
        // The procedure name, table string, parameter and value match GetSomeNewsByRecom exactly.
        return SqlHelper.ExecuteDataSet("News_GetSomeByIsRecom", "getsomenrdt", parms, new string[] { counts.ToString() });
    }

    /// <summary>
    /// 根据分类id获取部分推荐资讯
    /// </summary>
    /// <param name="counts">条数</param>
    /// <param name="sid">分类id</param>
    public static SqlDataReader GetSomeNewsByRecomAndSid(int counts, int sid)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int),
            new SqlParameter("@subclassid",SqlDbType.Int)
		};
        // The two values are counts then sid, the same order as @counts then @subclassid. The
        // returned reader must be closed by the caller.
        return SqlHelper.ExecuteDataReader("News_GetSomeBySubClassIDIsRecom", parms, new string[] { counts.ToString(), sid.ToString() });	
    }

    /// <summary>
    /// 根据分类id获取部分推荐资讯
    /// </summary>
    /// <param name="counts">条数</param>
    /// <param name="sid">分类id</param>
    public static DataTable GetSomeNewsByRecomAndSidDT(int counts, int sid)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int),
            new SqlParameter("@subclassid",SqlDbType.Int)
		};
        // This is the DataTable counterpart of GetSomeNewsByRecomAndSid and uses the same
        // procedure.
        return SqlHelper.ExecuteDataSet("News_GetSomeBySubClassIDIsRecom", "isrdt", parms, new string[] { counts.ToString(), sid.ToString() });
    }

    /// <summary>
    /// 根据栏目id获取部分推荐资讯
    /// </summary>
    /// <param name="counts">条数</param>
    /// <param name="cid">栏目id</param>
    public static DataTable GetSomeNewsByRecomAndCid(int counts, int cid)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int),
            new SqlParameter("@classid",SqlDbType.Int)
		};
        // This procedure names its column parameter @classid, while others in this class use @cid.
        // Each name has to match what its own procedure declares.
        return SqlHelper.ExecuteDataSet("News_GetSomeByClassIDIsRecom", "GetSomeNewsByRecomAndCid", parms, new string[] { counts.ToString(), cid.ToString() });
    }

	/// <summary>
	/// 获取推荐和未推荐的资讯条数
	/// </summary>
	/// <param name="isrecom">是否推荐</param>
	public static DataTable GetCountsOfByIsRecom(bool isrecom){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@isrecom",SqlDbType.Bit)
		};
		// The second string argument "getcres" is also used by GetCountsOfByIsAudited.
		return SqlHelper.ExecuteDataSet("News_GetCountsOfByIsRecom","getcres",parms,new string[]{isrecom.ToString()});
	}

	/// <summary>
	/// 获取审核和未审核的资讯条数
	/// </summary>
	/// <param name="isaud">是否审核</param>
	public static DataTable GetCountsOfByIsAudited(bool isaud){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@isaudited",SqlDbType.Bit)
		};
		// The bool is passed as "True" or "False" to @isaudited, and the count is returned inside
		// a DataTable.
		return SqlHelper.ExecuteDataSet("News_GetCountsOfByIsAudited","getcres",parms,new string[]{isaud.ToString()});
	}

	/// <summary>
	/// 根据是否审核获取资讯
	/// </summary>
	/// <param name="isaud">是否审核</param>
	public static DataTable GetByIsAudited(bool isaud,int sin,int ein){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@isaudited",SqlDbType.Bit)
		};
		// This is the paged list that goes with GetCountsOfByIsAudited: the same @isaudited filter
		// plus sin and ein.
		return SqlHelper.ExecuteDataAdapter("News_GetByIsAudited",parms,new string[]{isaud.ToString()},sin,ein).Tables[0];	
	}

	/// <summary>
	/// 根据用户获取资讯
	/// </summary>
	/// <param name="uid">用户id</param>
	public static DataTable GetByUser(long uid,int sin,int ein){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@userid",SqlDbType.BigInt)
		};
		// The user id travels as a string into a BigInt parameter. Only the first table of the
		// paged result is returned.
		return SqlHelper.ExecuteDataAdapter("News_GetByUser",parms,new string[]{uid.ToString()},sin,ein).Tables[0];
	}
	/// <summary>
	/// 根据用户获取资讯(为前台显示的)
	/// </summary>
	/// <param name="uid">用户id</param>
	public static DataTable GetByUserShowForUser(long uid,int sin,int ein){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@userid",SqlDbType.BigInt)
		};
		// This has the same shape as GetByUser but calls a different procedure.
		return SqlHelper.ExecuteDataAdapter("News_GetByUserShowForUser",parms,new string[]{uid.ToString()},sin,ein).Tables[0];
	}

	/// <summary>
	/// 获取用户发布的资讯条数
	/// </summary>
	/// <param name="uid">用户id</param>
	public static DataTable GetCountsOfByUser(long uid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@userid",SqlDbType.BigInt)
		};
		// Any paging of GetByUser results can take its total from this count, which shares the
		// same @userid filter.
		return SqlHelper.ExecuteDataSet("News_GetCountsOfByUser","getcbyus",parms,new string[]{uid.ToString()});
	}
	/// <summary>
	/// 审核或取消审核资讯
	/// </summary>
	/// <param name="nid">资讯id</param>
	/// <param name="isa">是否审核</param>
	public static bool AuditedNews(long nid,bool isa){
		SqlParameter[]parms=new SqlParameter[]{
			new SqlParameter("@newsid",SqlDbType.BigInt),
			new SqlParameter("@isau",SqlDbType.Bit)
		};
		
		// The values go in as a long and a bool, not strings. Their order, nid then isa, matches
		// @newsid then @isau.
		return SqlHelper.ExecuteNonQuery("News_AuditedNews",parms,new object[]{nid,isa});
	}
	/// <summary>
	/// 获取部分热门新闻
	/// </summary>
	/// <param name="counts">数量</param>
	public static SqlDataReader GetSomeNewsByHot(int counts){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int)
		};
		// This is a reader variant, so the caller must close what it returns. The DataTable twin
		// below uses the same procedure.
		return SqlHelper.ExecuteDataReader("News_GetSomeNewsByHot",parms,new string[]{counts.ToString()});
	}

    /// <summary>
    /// 获取部分热门新闻
    /// </summary>
    /// <param name="counts">数量</param>
    public static DataTable GetSomeNewsByHotDT(int counts)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int)
		};
        // This calls the same procedure as GetSomeNewsByHot but buffers the rows into a DataTable.
        return SqlHelper.ExecuteDataSet("News_GetSomeNewsByHot", "gethot", parms, new string[] { counts.ToString() });
    }

	/// <summary>
	/// 根据分类id获取部分热门资讯
	/// </summary>
	/// <param name="counts">条数</param>
	/// <param name="sid">分类id</param>
	public static DataTable GetSomeNewsByHotAndSid(int counts,int sid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@subclassid",SqlDbType.Int)
		};
		// The filter is named @subclassid here, while GetSomeBySid uses @sid for the same kind of
		// id.
		return SqlHelper.ExecuteDataSet("News_GetSomeNewsByHotAndSid","GetSomeNewsByHotAndSid",parms,new string[]{counts.ToString(),sid.ToString()});	
	}

	/// <summary>
	/// 根据栏目id获取部分热门资讯
	/// </summary>
	/// <param name="counts">条数</param>
	/// <param name="cid">栏目id</param>
	public static DataTable GetSomeNewsByHotAndCid(int counts,int cid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@classid",SqlDbType.Int)
		};
		// The filter is named @classid here, while GetSomeByCid uses @cid.
		return SqlHelper.ExecuteDataSet("News_GetSomeNewsByHotAndCid","GetSomeNewsByHotAndCid",parms,new string[]{counts.ToString(),cid.ToString()});	
	}
	/// <summary>
	/// 获取部分资讯
	/// </summary>
	/// <param name="counts">数量</param>
	public static SqlDataReader GetSomeNews(int counts){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int)
		};
		// Only @counts is sent. The caller must close the returned reader.
		return SqlHelper.ExecuteDataReader("News_GetSomeNews",parms,new string[]{counts.ToString()});			
	}

    /// <summary>
    /// 获取部分新闻
    /// </summary>
    /// <param name="counts">数量</param>
    public static DataTable GetSomeNewsDT(int counts)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int)
		};
        // This is the DataTable twin of GetSomeNews and calls the same procedure.
        return SqlHelper.ExecuteDataSet("News_GetSomeNews", "dtdt", parms, new string[] { counts.ToString() });
    }

	/// <summary>
	/// 获取部分今日资讯
	/// </summary>
	/// <param name="counts">数量</param>
	public static SqlDataReader GetTodaynews(int counts,int lpid,int sellid,int rentid
	,int ask1,int ask2,int tk,int jc,int fs,int jj){
		// All ten arguments are ints and become Int parameters in the declared order. The names
		// are used as they stand.
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int)
			,new SqlParameter("@lpid",SqlDbType.Int)
			,new SqlParameter("@sellid",SqlDbType.Int)
			,new SqlParameter("@rentid",SqlDbType.Int)
			,new SqlParameter("@ask1",SqlDbType.Int)
			,new SqlParameter("@ask2",SqlDbType.Int)
			,new SqlParameter("@tk",SqlDbType.Int)
			,new SqlParameter("@jc",SqlDbType.Int)
			,new SqlParameter("@fs",SqlDbType.Int)
			,new SqlParameter("@jj",SqlDbType.Int)
		};
		// Each value is converted with ToString() and placed in the same order as the parameter
		// array. Swapping two arguments therefore swaps what the procedure receives, because all
		// ten share one type and the compiler cannot catch it.
		return SqlHelper.ExecuteDataReader("News_GetTodaynews",parms,new string[]{counts.ToString(),lpid.ToString(),sellid.ToString()
		,rentid.ToString(),ask1.ToString(),ask2.ToString(),
		tk.ToString(),jc.ToString(),fs.ToString(),jj.ToString()});
	}

	/// <summary>
	/// 根据已完成获取部分资讯
	/// </summary>
	/// <param name="counts">数量</param>
	public static SqlDataReader GetByFinished(int counts){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int)
		};
		// Only a row limit is passed, and the result comes back as an open reader.
		return SqlHelper.ExecuteDataReader("News_GetByFinished",parms,new string[]{counts.ToString()});			
	}

	/// <summary>
	/// 获取指定栏目的资讯条数
	/// </summary>
	/// <param name="cid">栏目id</param>
	public static DataTable GetCountsOfByCid(int cid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@cid",SqlDbType.Int)
		};
		// The column id uses the @cid name, which matches GetSomeByCid and GetByCid.
		return SqlHelper.ExecuteDataSet("News_GetCountsOfByCid","GetCountsOfByCid",parms,new string[]{cid.ToString()});	
	}

	/// <summary>
	/// 根据指定栏目获取部分资讯
	/// </summary>
	/// <param name="counts">数量</param>
	/// <param name="cid">栏目id</param>
	public static SqlDataReader GetSomeByCid(int counts,int cid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@cid",SqlDbType.Int)
		};
		// The values are counts then cid, matching @counts then @cid. The caller must close the
		// reader.
		return SqlHelper.ExecuteDataReader("News_GetSomeByCid",parms,new string[]{counts.ToString(),cid.ToString()});			
	}

    /// <summary>
    /// 根据指定栏目获取部分资讯
    /// </summary>
    /// <param name="counts">数量</param>
    /// <param name="cid">栏目id</param>
    public static DataTable GetSomeByCidDT(int counts, int cid)
    {
        SqlParameter[] parms = new SqlParameter[]
		{
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@cid",SqlDbType.Int)
		};
        // This calls the same procedure as GetSomeByCid but returns a DataTable.
        return SqlHelper.ExecuteDataSet("News_GetSomeByCid", "GetSomeByCidDT", parms, new string[] { counts.ToString(), cid.ToString() });
    }

	/// <summary>
	/// 根据指定分类获取部分资讯
	/// </summary>
	/// <param name="counts">数量</param>
	/// <param name="sid">分类id</param>
	public static DataTable GetSomeBySid(int counts,int sid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@sid",SqlDbType.Int)
		};
		// The values are counts then sid, paired with @counts then @sid.
		return SqlHelper.ExecuteDataSet("News_GetSomeBySid","getsombysid",parms,new string[]{counts.ToString(),sid.ToString()});			
	}

	/// <summary>
	/// 获取部分相关资讯
	/// </summary>
	/// <param name="lpname">楼盘名称</param>
	public static SqlDataReader GetSomeByRelate(string lpname){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@lpname",SqlDbType.NVarChar,15)
		};
		// lpname is passed unchanged as the only value, into a parameter declared as NVarChar of
		// size 15.
		return SqlHelper.ExecuteDataReader("News_GetSomeByRelate",parms,new string[]{lpname});			
	}
	/// <summary>
	/// 根据id获取资讯
	/// </summary>
	/// <param name="nid">资讯id</param>
	public static DataTable GetNewsByID(long nid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@newsid",SqlDbType.BigInt)
		};
		// This calls a different procedure from GetSingleDT, though both take one @newsid and
		// return a DataTable.
		return SqlHelper.ExecuteDataSet("News_GetNewsByID","getnewsbyid",parms,new string[]{nid.ToString()});	
	}

	/// <summary>
	/// 根据栏目id获取资讯
	/// </summary>
	/// <param name="cid">栏目id</param>
	public static DataTable GetByCid(int cid,int sin,int ein){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@cid",SqlDbType.Int)
		};
		// This is the paged list that goes with GetCountsOfByCid. Only the first table of the
		// adapter's result is returned.
		return SqlHelper.ExecuteDataAdapter("News_GetByCid",parms,new string[]{cid.ToString()},sin,ein).Tables[0];
	}

	/// <summary>
	/// 根据分类id获取资讯
	/// </summary>
	/// <param name="sid">分类id</param>
	public static DataTable GetBySid(int sid,int sin,int ein){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@sid",SqlDbType.Int)
		};
		// This is the paged list that goes with GetCountsOfBySid. Only the first table of the
		// adapter's result is returned.
		return SqlHelper.ExecuteDataAdapter("News_GetBySid",parms,new string[]{sid.ToString()},sin,ein).Tables[0];
	}

	/// <summary>
	/// 获取指定分类资讯条数
	/// </summary>
	/// <param name="sid">分类id</param>
	public static DataTable GetCountsOfBySid(int sid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@sid",SqlDbType.Int)
		};
		// The count comes back as a DataTable, matching the other count methods.
		return SqlHelper.ExecuteDataSet("News_GetCountsOfBySid","GetCountsOfBySid",parms,new string[]{sid.ToString()});
	}

	/// <summary>
	/// 修改资讯完成情况
	/// </summary>
	/// <param name="nid">资讯id</param>
	/// <param name="isfini">是否完成</param>
	public static bool UpdateIsFinish(long nid,bool isfini){
		// @isfinish comes first and @newsid second, the reverse of the method's argument order.
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@isfinish",SqlDbType.Bit),
			new SqlParameter("@newsid",SqlDbType.BigInt)
		};
		// The values follow the parameter order, isfini then nid, not the argument order. For nid
		// 7 and isfini true, the array is {"True","7"}.
		return SqlHelper.ExecuteNonQuery("News_UpdateIsFinish",parms,new string[]{isfini.ToString(),nid.ToString()});
	}
	/// <summary>
	/// 修改资讯点击数
	/// </summary>
	/// <param name="id">资讯id</param>
	public static bool UpdateClicked(long id){
		// This parameter is named @id, not @newsid as in the other single-item calls.
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@id",SqlDbType.BigInt)			
		};
		// Only the id is passed. The value returned is the helper's bool result.
		return SqlHelper.ExecuteNonQuery("News_UpdateClicked",parms,new string[]{id.ToString()});
	}
	/// <summary>
	/// 获取搜索资讯条数
	/// </summary>
	public static DataTable GetCountsOfSearch(string kw){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@kw",SqlDbType.NVarChar,15)
		};
		// The keyword is passed unchanged into an NVarChar parameter of size 15, the same
		// declaration GetBySearch uses.
		return SqlHelper.ExecuteDataSet("News_GetCountsOfSearch","GetCountsOfSearch",parms,new string[]{kw});	
	}

	/// <summary>
	/// 搜索资讯
	/// </summary>
	public static DataTable GetBySearch(string kw,int sin,int ein){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@kw",SqlDbType.NVarChar,15)
		};
		// This is the paged list that goes with GetCountsOfSearch: the same @kw parameter plus sin
		// and ein, keeping the first table only.
		return SqlHelper.ExecuteDataAdapter("News_GetBySearch",parms,new string[]{kw},sin,ein).Tables[0];
	}
	/// <summary>
	/// 获取部分新闻图片
	/// </summary>
	/// <param name="counts">数量</param>
	public static DataTable GetSomeNewsPic(int counts){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int)
		};
		// This procedure name has no "News_" prefix and is passed exactly as written.
		return SqlHelper.ExecuteDataSet("GetSomeNewsPic","getsomenewspic",parms,new string[]{counts.ToString()});	
	}

	/// <summary>
	/// 获取指定栏目下的部分新闻图片
	/// </summary>
	/// <param name="counts">数量</param>
	/// <param name="cid">栏目id</param>
	public static DataTable GetSomeNewsPicByCid(int counts,int cid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@cid",SqlDbType.Int)
		};
		// This procedure name also has no "News_" prefix. The values are counts then cid.
		return SqlHelper.ExecuteDataSet("GetSomeNewsPicByCid","GetSomeNewsPicByCid",parms,new string[]{counts.ToString(),cid.ToString()});	
	}

	/// <summary>
	/// 获取指定分类下的部分新闻图片
	/// </summary>
	/// <param name="counts">数量</param>
	/// <param name="sid">分类id</param>
	public static DataTable GetSomeNewsPicBySid(int counts,int sid){
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int),
			new SqlParameter("@sid",SqlDbType.Int)
		};
		// The name carries no prefix either, and it pairs @counts then @sid with counts then sid.
		return SqlHelper.ExecuteDataSet("GetSomeNewsPicBySid","GetSomeNewsPicBySid",parms,new string[]{counts.ToString(),sid.ToString()});	
	}

	/// <summary>
	/// 获取头条
	/// </summary>
	public static DataTable GetHeadLine(int counts)
	{		
		SqlParameter[] parms=new SqlParameter[]{
			new SqlParameter("@counts",SqlDbType.Int)
		};
		// Only the row limit is sent, and the rows come back as a DataTable.
		return SqlHelper.ExecuteDataSet("News_GetHeadLine","getheadline",parms,new string[]{counts.ToString()});	
	}
}
