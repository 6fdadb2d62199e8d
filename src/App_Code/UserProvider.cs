/*
 * Gives the pages one static method per member-related stored procedure, each with a Users_
 * prefix, all called through SqlHelper. Writes return the bool from ExecuteNonQuery. Reads come
 * back in one of three shapes: an open SqlDataReader, a DataTable from ExecuteDataSet, or the
 * first table of the DataSet from ExecuteDataAdapter for the lists that take sin and ein. Each
 * method declares its SqlParameter array and passes the values in the same order, so the two lists
 * must always be changed together. Several procedures have twin methods, one returning a reader
 * and one a DataTable, and each filtered list has a matching GetCountsOf method.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
/// <summary>
/// UserProvider 的摘要说明
/// </summary>
public class UserProvider
{
	/// <summary>
	/// Every member is static, so the constructor does nothing and no instance state exists.
	/// </summary>
	public UserProvider()
	{
	}
    #region 增加新用户
    /// <summary>
    /// 增加新用户
    /// </summary>
    public static bool Add(UserObject obj)
    {
        // Sixteen parameters, matched one for one by the sixteen UserObject values below. There is
        // no @userid here, unlike Update. @lastlogindate is declared NVarChar while @adddate is
        // DateTime, so the two dates travel differently.
        SqlParameter[] para = {
                              new SqlParameter("@loginacc", SqlDbType.NVarChar, 25),
                              new SqlParameter("@loginpwd", SqlDbType.NVarChar, 15),
                              new SqlParameter("@realname", SqlDbType.NVarChar, 10),
                              new SqlParameter("@tel", SqlDbType.NVarChar, 15),
                              new SqlParameter("@mobile", SqlDbType.NVarChar, 15),
                              new SqlParameter("@email", SqlDbType.NVarChar, 25),
                              new SqlParameter("@qq", SqlDbType.NVarChar, 20),
                              new SqlParameter("@msn", SqlDbType.NVarChar, 25),
                              new SqlParameter("@adddate", SqlDbType.DateTime),
                              new SqlParameter("@logincounts", SqlDbType.BigInt),
                              new SqlParameter("@lastlogindate", SqlDbType.NVarChar, 25),
                              new SqlParameter("@lastloginip", SqlDbType.NVarChar, 20),
                              new SqlParameter("@isaudited", SqlDbType.Bit),
                              new SqlParameter("@agentscore", SqlDbType.Int),
                              new SqlParameter("@agentdegree", SqlDbType.Bit),
                              new SqlParameter("@isagent", SqlDbType.Bit)
                              };
        // Values are passed as the UserObject properties themselves. Delete, GetSingle and others
        // instead turn longs and bools into text first.
        return SqlHelper.ExecuteNonQuery("Users_Add", para, obj.LoginAcc, obj.LoginPwd, obj.RealName, obj.Tel, obj.Mobile, obj.Email, obj.QQ, obj.Msn, obj.AddDate, obj.LoginCounts, obj.LastLoginDate, obj.LastLoginIP, obj.IsAudited, obj.AgentScore, obj.AgentDegree, obj.IsAgent);
    }
    #endregion
    #region 删除用户
    /// <summary>
    /// 删除用户
    /// </summary>
    public static bool Delete(long userid)
    {
        SqlParameter[] para ={
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // The id goes over as its decimal text for a BigInt parameter. For example, 42 becomes
        // "42".
        return SqlHelper.ExecuteNonQuery("Users_Delete", para, userid.ToString());
    }
    #endregion
    #region 更新用户
    /// <summary>
    /// 更新用户
    /// </summary>
    public static bool Update(UserObject obj)
    {
        // These are the same sixteen parameters as Add, with @userid appended last. It takes
        // obj.UserID as the seventeenth value, so the value list must keep exactly this order.
        SqlParameter[] para = {
                              new SqlParameter("@loginacc", SqlDbType.NVarChar, 25),
                              new SqlParameter("@loginpwd", SqlDbType.NVarChar, 15),
                              new SqlParameter("@realname", SqlDbType.NVarChar, 10),
                              new SqlParameter("@tel", SqlDbType.NVarChar, 15),
                              new SqlParameter("@mobile", SqlDbType.NVarChar, 15),
                              new SqlParameter("@email", SqlDbType.NVarChar, 25),
                              new SqlParameter("@qq", SqlDbType.NVarChar, 20),
                              new SqlParameter("@msn", SqlDbType.NVarChar, 25),
                              new SqlParameter("@adddate", SqlDbType.DateTime),
                              new SqlParameter("@logincounts", SqlDbType.BigInt),
                              new SqlParameter("@lastlogindate", SqlDbType.NVarChar, 25),
                              new SqlParameter("@lastloginip", SqlDbType.NVarChar, 20),
                              new SqlParameter("@isaudited", SqlDbType.Bit),
                              new SqlParameter("@agentscore", SqlDbType.Int),
                              new SqlParameter("@agentdegree", SqlDbType.Bit),
                              new SqlParameter("@isagent", SqlDbType.Bit),
                              new SqlParameter("@userid", SqlDbType.BigInt)
                              };
        return SqlHelper.ExecuteNonQuery("Users_Update", para, obj.LoginAcc, obj.LoginPwd, obj.RealName, obj.Tel, obj.Mobile, obj.Email, obj.QQ, obj.Msn, obj.AddDate, obj.LoginCounts, obj.LastLoginDate, obj.LastLoginIP, obj.IsAudited, obj.AgentScore, obj.AgentDegree, obj.IsAgent, obj.UserID);
    }
    #endregion
    #region 获得所有用户
    /// <summary>
    /// 获得所有用户
    /// </summary>
    public static DataTable GetAllUsers(int sin,int ein)
    {
        // No parameter array is built here, and sin and ein are passed straight on. Only Tables[0]
        // of the returned DataSet is used, so the result must contain at least one table.
        return SqlHelper.ExecuteDataAdapter("Users_GetAll", sin,ein).Tables[0];
    }
    #endregion
    #region 获得会员总数
    /// <summary>
    /// 获得会员总数
    /// </summary>
    public static DataTable GetCountsOfAll()
    {
        // No inputs are sent. The second argument is passed through unchanged, and
        // GetCountsOfToday reuses the same string.
        return SqlHelper.ExecuteDataSet("Users_GetCountsOfAll", "getcountsofall");
    }
    #endregion
    #region 获得今天注册的会员总数
    /// <summary>
    /// 获得今天注册的会员总数
    /// </summary>
    public static DataTable GetCountsOfToday()
    {
        return SqlHelper.ExecuteDataSet("Users_GetCountsOfToday", "getcountsofall");
    }
    #endregion
    #region 按审核状态来获取会员
    /// <summary>
    /// 按审核状态来获取会员
    /// </summary>
    public static DataTable GetByIsAudited(bool isaud,int sin,int ein)
    {
        SqlParameter[] para ={
                             new SqlParameter("@isaud",SqlDbType.Bit)
                             };
        // The bool travels as "True" or "False" inside a one-element string array, followed by sin
        // and ein. Every paged call in this class passes its procedure values this way.
        return SqlHelper.ExecuteDataAdapter("Users_GetByIsAudited", para, new string[] { isaud.ToString() }, sin, ein).Tables[0];
    }
    #endregion
    #region 按用户名来查询
    /// <summary>
    /// 按用户名来查询
    /// </summary>
    public static DataTable SearchUser(string loginacc)
    {
        // Declared with length 15, while @loginacc is 25 in Add, Update and the login methods.
        SqlParameter[] para ={
                             new SqlParameter("@loginacc",SqlDbType.NVarChar,15)
                             };
        return SqlHelper.ExecuteDataSet("Users_SearchUser", "searchuser", para, loginacc);
    }
    #endregion
    #region 按审核情况获得会员总数
    /// <summary>
    /// 按审核情况获得会员总数
    /// </summary>
    public static DataTable GetCountsOfbyIsAudited(bool isaud)
    {
        SqlParameter[] para ={
                             new SqlParameter("@isaud",SqlDbType.Bit)
                             };
        // This is the count counterpart of GetByIsAudited. It passes the same bool-as-text value
        // under @isaud, so a page and its total can be asked for with one flag.
        return SqlHelper.ExecuteDataSet("Users_GetCountsOfByIsAudited", "getcounbyaud", para, isaud.ToString());
    }
    #endregion
    #region 审核会员
    public static bool AuditedUser(long uid,bool isa)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt),
                             new SqlParameter("@isau",SqlDbType.Bit)
                             };
        return SqlHelper.ExecuteNonQuery("Users_AuditedUser", para, uid, isa);
    }
    #endregion
    #region 获取单个会员
    /// <summary>
    /// 获取单个会员
    /// </summary>
    public static DataTable GetSingle(long userid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        // Shares Users_GetSingle and its single @userid input with GetSingleDR. The only
        // difference is that this one returns a DataTable instead of a reader.
        return SqlHelper.ExecuteDataSet("Users_GetSingle", "getsingle", para, userid.ToString());
    }
    #endregion
    #region 获取单个会员
    /// <summary>
    /// 获取单个会员
    /// </summary>
    public static SqlDataReader GetSingleDR(long userid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        // The reader is returned open, like every SqlDataReader method in this class. The caller
        // must close or dispose it after reading.
        return SqlHelper.ExecuteDataReader("Users_GetSingle", para, userid.ToString());
    }
    #endregion
    #region 取得单个商家
    /// <summary>
    /// 取得单个商家
    /// </summary>
    public static SqlDataReader GetSingleShop(long userid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        // Takes the same single @userid input as GetSingle but calls Users_GetSingleShop.
        return SqlHelper.ExecuteDataReader("Users_GetSingleShop", para, userid.ToString());
    }
    #endregion
    #region 获得特定的用户资料
    /// <summary>
    /// 获得特定的用户资料
    /// </summary>
    public static SqlDataReader GetSingleUser(long sid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        // The argument is named sid, but it fills @userid as its decimal text.
        return SqlHelper.ExecuteDataReader("Users_GetSingleUser", para, sid.ToString());
    }
    #endregion
    #region 按是否是代理来取得资料
    /// <summary>
    /// 按是否是代理来取得资料
    /// </summary>
    public static DataTable GetByIsAgent(bool isagent, int sin, int ein)
    {
        SqlParameter[] para ={
                             new SqlParameter("@isagent",SqlDbType.Bit)
                             };
        // Uses the same paged pattern as GetByIsAudited, with isagent sent as "True" or "False"
        // and sin and ein passed through.
        return SqlHelper.ExecuteDataAdapter("Users_GetByIsAgent", para, new string[] { isagent.ToString() }, sin, ein).Tables[0];
    }
    #endregion
    #region 按代理情况来获得代理会员总数
    /// <summary>
    /// 按代理情况来获得代理会员总数
    /// </summary>
    public static DataTable GetCountsOfByIsAgent(bool isagent)
    {
        SqlParameter[] para ={
                             new SqlParameter("@isagent",SqlDbType.Bit)
                             };
        // Count counterpart of GetByIsAgent, using the same flag text under @isagent.
        return SqlHelper.ExecuteDataSet("Users_GetCountsOfByIsAgent", "getcounbyisagent", para, isagent.ToString());
    }
    #endregion
    #region 按会员登陆次数来排行
    /// <summary>
    /// 按会员登陆次数来排行
    /// </summary>
    public static DataTable GetByLoginCounts()
    {
        // No parameters are sent. The procedure's result comes back as one DataTable.
        return SqlHelper.ExecuteDataSet("Users_GetByLoginCounts", "getbylogincount");
    }
    #endregion
    #region 按会员代理积分来排序
    /// <summary>
    /// 按会员代理积分来排序
    /// </summary>
    public static DataTable GetByAgentScore()
    {
        return SqlHelper.ExecuteDataSet("Users_GetByAgentScore","getbyagentscore");
    }
    #endregion
    #region 更新用户登陆密码
    /// <summary>
    /// 更新用户登陆密码
    /// </summary>
    public static bool UpdatePwd(string acc,string newpwd)
    {
        // The parameters are named @acc and @pwd here, not @loginacc and @loginpwd as in Add and
        // Update. Their lengths are the same 25 and 15.
        SqlParameter[] para ={
                             new SqlParameter("@acc",SqlDbType.NVarChar,25),
                             new SqlParameter("@pwd",SqlDbType.NVarChar,15)
                             };
        return SqlHelper.ExecuteNonQuery("Users_UpdatePassword", para, acc, newpwd);
    }
    #endregion
    #region 验证用户登录
    /// <summary>
    /// 验证用户登录
    /// </summary>
    public static DataTable ValidateUser(string acc, string pwd)
    {
        SqlParameter[] para ={
                             new SqlParameter("@acc", SqlDbType.NVarChar, 25),
                             new SqlParameter("@pwd", SqlDbType.NVarChar, 15)
                             };
        // Both values are passed exactly as given, account first. The procedure's rows come back
        // as a table rather than a bool, so the caller decides from them whether the login
        // matched.
        return SqlHelper.ExecuteDataSet("Users_ValidateUser", "validateusr", para, acc, pwd);
    }
    #endregion
    #region 取得VIP会员资料
    /// <summary>
    /// 取得VIP会员资料
    /// </summary>
    public static DataTable GetByDegree(bool degree,int sin,int ein)
    {
        SqlParameter[] para ={
                             new SqlParameter("@degree",SqlDbType.Bit)
                             };
        // The degree flag is sent as "True" or "False" in a one-element array, followed by sin and
        // ein. Only the first table is returned.
        return SqlHelper.ExecuteDataAdapter("Users_GetByDegree", para,new string[] { degree.ToString() },sin,ein).Tables[0];
    }
    /// <summary>
    /// Count counterpart of GetByDegree, taking the same flag as text.
    /// </summary>
    public static DataTable GetCountsOfByDegree(bool degree)
    {
        SqlParameter[] para ={
                             new SqlParameter("@degree",SqlDbType.Bit)
                             };
        return SqlHelper.ExecuteDataSet("Users_GetCountsOfByDegree","getcbydegrre",para,degree.ToString());
    }
    #endregion
    #region 取得用户类型
    /// <summary>
    /// 取得用户类型
    /// </summary>
    public static SqlDataReader GetUserType(string acc)
    {
        SqlParameter[] para ={
                             new SqlParameter("@acc",SqlDbType.NVarChar,25)
                             };
        // The account string goes unchanged into @acc, and an open reader comes back.
        return SqlHelper.ExecuteDataReader("Users_GetUserType", para, acc);
    }
    /// <summary>
    /// uid arrives as a string and is passed unchanged into a BigInt parameter. The methods that
    /// take a long call ToString themselves.
    /// </summary>
    public static SqlDataReader GetUserTypeByUid(string uid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        return SqlHelper.ExecuteDataReader("Users_GetUserTypeByUid", para, uid);
    }
    #endregion
    #region 更新最后登录时间与ip
    /// <summary>
    /// 更新最后登录时间与ip
    /// </summary>
    public static bool UpdateLastLogin(string ldate,string ip, string acc)
    {
        // ldate is already text and goes into an NVarChar parameter. The account comes last, so
        // the order differs from AdminProvider.UpdateLastLogin, and the three values must follow
        // this array.
        SqlParameter[] para ={
                             new SqlParameter("@lastlogindate",SqlDbType.NVarChar,25),
                             new SqlParameter("@lastloginip",SqlDbType.NVarChar,20),
                             new SqlParameter("@loginacc",SqlDbType.NVarChar,25)
                             };
        return SqlHelper.ExecuteNonQuery("Users_UpdateLastLogin", para,ldate, ip, acc);
    }
    #endregion
    #region 更新登录计数器
    /// <summary>
    /// 更新登录计数器
    /// </summary>
    public static bool UpdateLoginCounts(string acc)
    {
        SqlParameter[] para ={
                             new SqlParameter("@loginacc",SqlDbType.NVarChar,25)
                             };
        // Only the account is sent. How the stored count changes is left to
        // Users_UpdateLoginCounts.
        return SqlHelper.ExecuteNonQuery("Users_UpdateLoginCounts", para ,acc);
    }
    #endregion
    #region 取用户登陆账号按id
    /// <summary>
    /// 取用户登陆账号按id
    /// </summary>
    public static SqlDataReader GetUserNameByID(long uid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        // Same input as GetAccByID, the id as decimal text under @userid. The two differ only in
        // which procedure they call.
        return SqlHelper.ExecuteDataReader("Users_GetUserNameBYID", para, uid.ToString());
    }
    #endregion
    #region 取用户登陆账号按id
    /// <summary>
    /// 取用户登陆账号按id
    /// </summary>
    public static SqlDataReader GetAccByID(long uid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        return SqlHelper.ExecuteDataReader("Users_GetAccByID", para, uid.ToString());
    }
    #endregion
    #region 按会员昵称得到id
    /// <summary>
    /// 按会员昵称得到id
    /// </summary>
    public static SqlDataReader GetIDByName(string n)
    {
        SqlParameter[] para ={
                             new SqlParameter("@name",SqlDbType.NVarChar,25)
                             };
        // Twin of GetIDByNameDT. Both call Users_GetUserIDByName, and this one returns an open
        // reader.
        return SqlHelper.ExecuteDataReader("Users_GetUserIDByName", para, n);
    }
    /// <summary>
    /// 按会员昵称得到id
    /// </summary>
    public static DataTable GetIDByNameDT(string n)
    {
        SqlParameter[] para ={
                             new SqlParameter("@name",SqlDbType.NVarChar,25)
                             };
        // Same procedure and input as GetIDByName, returned as a DataTable.
        return SqlHelper.ExecuteDataSet("Users_GetUserIDByName", "getidbyname", para, n);
    }
    #endregion
    #region 修改会员登陆账号与密码
    /// <summary>
    /// 修改会员登陆账号与密码
    /// </summary>
    public static bool UpdateUserSomeInfo(UserObject obj)
    {
        // Nine parameters: the eight account and contact fields of Add, plus @userid last. Dates,
        // counts, audit, score and agent fields are not sent.
        SqlParameter[] para = {
                              new SqlParameter("@loginacc", SqlDbType.NVarChar, 25),
                              new SqlParameter("@loginpwd", SqlDbType.NVarChar, 15),
                              new SqlParameter("@realname", SqlDbType.NVarChar, 10),
                              new SqlParameter("@tel", SqlDbType.NVarChar, 15),
                              new SqlParameter("@mobile", SqlDbType.NVarChar, 15),
                              new SqlParameter("@email", SqlDbType.NVarChar, 25),
                              new SqlParameter("@qq", SqlDbType.NVarChar, 20),
                              new SqlParameter("@msn", SqlDbType.NVarChar, 25),
                              new SqlParameter("@userid", SqlDbType.BigInt)
                              };
        // Values follow the array order, with obj.UserID ninth.
        return SqlHelper.ExecuteNonQuery("Users_UpdateSomeInfo", para, obj.LoginAcc, obj.LoginPwd, obj.RealName, obj.Tel, obj.Mobile, obj.Email, obj.QQ, obj.Msn, obj.UserID);
    }
    #endregion
    #region 按邮箱取得密码
    /// <summary>
    /// 按邮箱取得密码
    /// </summary>
    public static SqlDataReader GetPwdByEmail(string mail)
    {
        SqlParameter[] para ={
                             new SqlParameter("@email",SqlDbType.NVarChar,25)
                             };
        // The address goes unchanged into @email, length 25, and an open reader on
        // Users_GetPwdByMail comes back.
        return SqlHelper.ExecuteDataReader("Users_GetPwdByMail", para, mail);
    }
    #endregion
    #region 按账号取得邮箱
    /// <summary>
    /// 按账号取得邮箱
    /// </summary>
    public static SqlDataReader GetEmailAndIDByAcc(string acc)
    {
        SqlParameter[] para ={
                             new SqlParameter("@loginacc",SqlDbType.NVarChar,25)
                             };
        // The account is the only input, and the reader carries whatever columns
        // Users_GetEmailAndIDByAcc returns.
        return SqlHelper.ExecuteDataReader("Users_GetEmailAndIDByAcc", para, acc);
    }
    #endregion
    #region 按登录账户名取得积分与vip等级
    /// <summary>
    /// 按登录账户名取得积分与vip等级
    /// </summary>
    public static SqlDataReader GetUserDegree(string acc)
    {
        SqlParameter[] para ={
                             new SqlParameter("@loginacc",SqlDbType.NVarChar,25)
                             };
        return SqlHelper.ExecuteDataReader("Users_GetUserDegree", para, acc);
    }
    #endregion
    /// <summary>
    /// Reader form of GetUserScoreDT. Both call Users_GetUserScore with the id as decimal text.
    /// </summary>
    public static SqlDataReader GetUserScore(long uid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        return SqlHelper.ExecuteDataReader("Users_GetUserScore", para, uid.ToString());
    }
    public static DataTable GetUserScoreDT(long uid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)
                             };
        // Same procedure and input as GetUserScore, returned as a DataTable.
        return SqlHelper.ExecuteDataSet("Users_GetUserScore", "getusdt" , para, uid.ToString());
    }

    /// <summary>
    /// 更新用户积分
    /// </summary>
    public static bool UpdateUserScore(long uid, int lastScore)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt),
                             new SqlParameter("@lastscore",SqlDbType.Int)
                             };
        // Both numbers are sent as decimal text. For example, uid 7 and lastScore 120 become "7"
        // and "120" for the BigInt and Int parameters.
        return SqlHelper.ExecuteNonQuery("Users_UpdateUserScores", para, uid.ToString(), lastScore.ToString());
    }

    #region 更新用户vip，与 institutionCompany 权限
    /// <summary>
    /// 更新用户vip，与 institutionCompany 权限
    /// </summary>
    public static bool UpdateUserType(long uid, bool isgold)
    {
        SqlParameter[] para={
                            new SqlParameter("@userid",SqlDbType.BigInt),
                            new SqlParameter("@isgold",SqlDbType.Bit)};
        // isgold is sent as "True" or "False" for a Bit parameter, after the id text.
        return SqlHelper.ExecuteNonQuery("Users_UpdateUserType", para, uid.ToString(), isgold.ToString());
    }
    #endregion
    #region 取得当前情况
    /// <summary>
    /// 取得当前情况
    /// </summary>
    public static DataTable GetAccAndRegDateByID(long uid)
    {
        SqlParameter[] para ={
                             new SqlParameter("@userid",SqlDbType.BigInt)};
        // The id is sent as text, and the result comes back as a DataTable.
        return SqlHelper.ExecuteDataSet("Users_GetAccAndRegDateByID","GetAccAndRegDateByID", para, uid.ToString());
    }
    #endregion
    #region 对找会员总数
    /// <summary>
    /// 对找会员总数
    /// </summary>
    public static DataTable GetCountsOfSearchUser(string kw)
    {
        SqlParameter[] para ={
                            new SqlParameter("@loginacc",SqlDbType.NVarChar,15)
                            };
        // kw is passed unchanged into @loginacc of length 15, the same declaration SearchUser
        // uses.
        return SqlHelper.ExecuteDataSet("Users_GetCountsOfSearchUser","Users_GetCountsOfSearchUser", para, kw);
    }
    #endregion
}
