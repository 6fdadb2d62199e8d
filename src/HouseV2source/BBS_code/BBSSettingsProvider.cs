/*
 * Writes and reads the board settings through two stored procedures: Update sends five flags and a
 * per-post score, and GetSetting returns the stored settings as a table.
 */
using System.Data.SqlClient;
using System.Data;

public class BBSSettingsProvider
{
    /// <summary>
    /// Each value is turned into text in the same order as the parameter array, so the two arrays
    /// must stay in step; booleans become "True" or "False".
    /// </summary>
    public static bool Update( bool isauditedpost,bool islogin,bool isalowuser,int scoreofonepost,bool isclosed)
    {
        SqlParameter[] param = new SqlParameter[5]{
                                                       new SqlParameter("@isauditedpost",SqlDbType.Bit),
                                                       new SqlParameter("@isloginpost",SqlDbType.Bit),
                                                       new SqlParameter("@isalowuser",SqlDbType.Bit),
                                                       new SqlParameter("@scoreofonepost",SqlDbType.Int),
                                                       new SqlParameter("@isclosed",SqlDbType.Bit)
                                                   };
        return SqlHelper.ExecuteNonQuery("BBS_Settings_Update", param,
            new string[] {isauditedpost.ToString(),islogin.ToString(),isalowuser.ToString(),scoreofonepost.ToString(),isclosed.ToString()});
    }
    public static DataTable GetSetting()
    {
        return SqlHelper.ExecuteDataSet("BBS_Settings_Get", "getsett");
    }
}
