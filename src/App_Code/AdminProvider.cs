/*
 * Runs the admin account stored procedures through SqlHelper, one static method per procedure.
 * Each method builds a SqlParameter array describing the procedure's inputs, then passes the
 * procedure name, that array and the raw values to SqlHelper. Updates come back as a bool, and
 * reads come back as an open SqlDataReader. The class keeps no fields, so calls share no state and
 * can be made in any order.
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
/// AdminProvider 的摘要说明
/// </summary>
public class AdminProvider
{
	/// <summary>
	/// Every member is static, so an instance carries nothing and never needs to be created.
	/// </summary>
	public AdminProvider()
	{
	}
    #region 更新管理员登陆密码
    /// <summary>
    /// 更新管理员的登陆密码
    /// </summary>
    public static bool UpdatePwd(string adminacc,string adminpwd)
    {
        // The password value goes in the second slot, which pairs with the parameter declared as
        // @adminapp. Both parameters are NVarChar of length 15, the same shape GetAccInfo uses.
        SqlParameter[] para ={
            new SqlParameter("@adminacc",SqlDbType.NVarChar,15),
            new SqlParameter("@adminapp",SqlDbType.NVarChar,15)
        };
        return SqlHelper.ExecuteNonQuery("Acc_App_UpdatePwd", para,adminacc,adminpwd);
    }
    #endregion
    #region 更新最后一次登陆的信息
    /// <summary>
    /// 更新最后一次登陆的信息
    /// </summary>
    public static bool UpdateLastLogin(string adminacc,DateTime lastlogindate,string lastloginip)
    {
        SqlParameter[] para ={
            new SqlParameter("@adminacc",SqlDbType.NVarChar,15),
            new SqlParameter("@lastlogindate",SqlDbType.DateTime),
            new SqlParameter("@lastloginip",SqlDbType.NVarChar,20)
        };
        // lastlogindate is turned into text with ToString(), so its format follows the current
        // thread culture, even though the parameter is declared DateTime.
        return SqlHelper.ExecuteNonQuery("Acc_App_UpdateLastLogin", para,adminacc,lastlogindate.ToString(),lastloginip);
    }
    #endregion
    #region 取得管理员账户信息
    /// <summary>
    /// 取得管理员账户信息
    /// </summary>
    public static SqlDataReader GetAccInfo(string adminacc,string adminapp)
    {
        SqlParameter[] para ={
            new SqlParameter("@adminacc",SqlDbType.NVarChar,15),
            new SqlParameter("@adminapp",SqlDbType.NVarChar,15)
        };
        // The reader is handed back open. The caller has to read it and then close or dispose it.
        return SqlHelper.ExecuteDataReader("Acc_App_GetAccInfo", para,adminacc,adminapp);
    }
    #endregion
    #region 取得管理员最后一次登陆的信息
    /// <summary>
    /// 取得管理员最后一次登陆的信息
    /// </summary>
    public static SqlDataReader GetLastLogin(string adminacc)
    {
        SqlParameter[] para ={
            new SqlParameter("@adminacc",SqlDbType.NVarChar,15)
        };
        return SqlHelper.ExecuteDataReader("Acc_App_GetLastLogin", para,adminacc);
    }
   #endregion
    #region 取得所有管理员的信息
    /// <summary>
    /// 取得所有管理员的信息
    /// </summary>
    public static SqlDataReader GetAll()
    {
        return SqlHelper.ExecuteDataReader("Acc_App_GetAll");
    }
    #endregion
    #region 更新管理员登陆IP
    /// <summary>
    /// 更新管理员登陆IP
    /// </summary>
    public static bool UpdateIP(string user, string ip, DateTime lastdate)
    {
        // The IP comes before the date here, the reverse of UpdateLastLogin. Each value list must
        // follow its own method's array order.
        SqlParameter[] para ={
            new SqlParameter("@adminacc",SqlDbType.NVarChar,15),
            new SqlParameter("@lastloginip",SqlDbType.NVarChar,20),
            new SqlParameter("@lastlogindate",SqlDbType.DateTime)
        };
        return SqlHelper.ExecuteNonQuery("Acc_App_UpdateIP", para,user,ip,lastdate.ToString());
    }
    #endregion
}
