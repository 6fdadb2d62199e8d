/*
 * Carries one member's account, contact, login and agent fields as plain settable properties.
 */
using System;
/// <summary>
/// 会员实体，UserProvider 的参数
/// </summary>
public class UserObject
{
    public long UserID { get; set; }
    public string LoginAcc { get; set; }
    public string LoginPwd { get; set; }
    public string RealName { get; set; }
    public string Tel { get; set; }
    public string Mobile { get; set; }
    public string Email { get; set; }
    public string QQ { get; set; }
    public string Msn { get; set; }
    public DateTime AddDate { get; set; }
    public long LoginCounts { get; set; }
    /// <summary>
    /// LastLoginDate is a string, unlike AddDate, which is a DateTime; nothing here parses it.
    /// </summary>
    public string LastLoginDate { get; set; }
    public string LastLoginIP { get; set; }
    public bool IsAudited { get; set; }
    public int AgentScore { get; set; }
    /// <summary>
    /// AgentDegree is a bool, unlike AgentScore, which is an int.
    /// </summary>
    public bool AgentDegree { get; set; }
    public bool IsAgent { get; set; }
}
