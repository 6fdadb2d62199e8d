-- Members: the Users table and the UserProvider procedures
DROP TABLE IF EXISTS Users;
CREATE TABLE Users (
  UserID BIGINT AUTO_INCREMENT PRIMARY KEY,
  LoginAcc VARCHAR(100) NOT NULL,
  LoginPwd VARCHAR(100) NOT NULL DEFAULT '',
  RealName VARCHAR(100) NOT NULL DEFAULT '',
  Tel VARCHAR(100) NOT NULL DEFAULT '',
  Mobile VARCHAR(100) NOT NULL DEFAULT '',
  Email VARCHAR(100) NOT NULL DEFAULT '',
  QQ VARCHAR(100) NOT NULL DEFAULT '',
  Msn VARCHAR(100) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  LoginCounts BIGINT NOT NULL DEFAULT 0,
  LastLoginDate VARCHAR(50) NOT NULL DEFAULT '',
  LastLoginIP VARCHAR(50) NOT NULL DEFAULT '',
  IsAudited BOOL NOT NULL DEFAULT 1,
  AgentScore INT NOT NULL DEFAULT 0,
  AgentDegree BOOL NOT NULL DEFAULT 0,
  IsAgent BOOL NOT NULL DEFAULT 0,
  UNIQUE KEY ux_users_loginacc (LoginAcc)
);

DELIMITER ;;

CREATE OR REPLACE PROCEDURE Users_Add(p_loginacc VARCHAR(100), p_loginpwd VARCHAR(100), p_realname VARCHAR(100),
  p_tel VARCHAR(100), p_mobile VARCHAR(100), p_email VARCHAR(100), p_qq VARCHAR(100), p_msn VARCHAR(100),
  p_adddate DATETIME, p_logincounts BIGINT, p_lastlogindate VARCHAR(50), p_lastloginip VARCHAR(50),
  p_isaudited TINYINT(1), p_agentscore INT, p_agentdegree TINYINT(1), p_isagent TINYINT(1))
BEGIN
  INSERT INTO Users (LoginAcc, LoginPwd, RealName, Tel, Mobile, Email, QQ, Msn, AddDate, LoginCounts,
    LastLoginDate, LastLoginIP, IsAudited, AgentScore, AgentDegree, IsAgent)
  VALUES (p_loginacc, p_loginpwd, IFNULL(p_realname,''), IFNULL(p_tel,''), IFNULL(p_mobile,''), IFNULL(p_email,''),
    IFNULL(p_qq,''), IFNULL(p_msn,''), IFNULL(p_adddate, NOW()), IFNULL(p_logincounts,0), IFNULL(p_lastlogindate,''),
    IFNULL(p_lastloginip,''), IFNULL(p_isaudited,1), IFNULL(p_agentscore,0), IFNULL(p_agentdegree,0), IFNULL(p_isagent,0));
END;;

CREATE OR REPLACE PROCEDURE Users_Delete(p_userid BIGINT)
BEGIN
  DELETE FROM Users WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_Update(p_loginacc VARCHAR(100), p_loginpwd VARCHAR(100), p_realname VARCHAR(100),
  p_tel VARCHAR(100), p_mobile VARCHAR(100), p_email VARCHAR(100), p_qq VARCHAR(100), p_msn VARCHAR(100),
  p_adddate DATETIME, p_logincounts BIGINT, p_lastlogindate VARCHAR(50), p_lastloginip VARCHAR(50),
  p_isaudited TINYINT(1), p_agentscore INT, p_agentdegree TINYINT(1), p_isagent TINYINT(1), p_userid BIGINT)
BEGIN
  UPDATE Users SET LoginAcc = p_loginacc, LoginPwd = p_loginpwd, RealName = IFNULL(p_realname,''), Tel = IFNULL(p_tel,''),
    Mobile = IFNULL(p_mobile,''), Email = IFNULL(p_email,''), QQ = IFNULL(p_qq,''), Msn = IFNULL(p_msn,''),
    AddDate = p_adddate, LoginCounts = p_logincounts, LastLoginDate = IFNULL(p_lastlogindate,''),
    LastLoginIP = IFNULL(p_lastloginip,''), IsAudited = p_isaudited, AgentScore = p_agentscore,
    AgentDegree = p_agentdegree, IsAgent = p_isagent
  WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_GetAll()
BEGIN
  SELECT * FROM Users ORDER BY UserID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM Users;
END;;

CREATE OR REPLACE PROCEDURE Users_GetCountsOfToday()
BEGIN
  SELECT COUNT(*) FROM Users WHERE AddDate >= CURDATE();
END;;

CREATE OR REPLACE PROCEDURE Users_GetByIsAudited(p_isaud TINYINT(1))
BEGIN
  SELECT * FROM Users WHERE IsAudited = p_isaud ORDER BY UserID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_SearchUser(p_loginacc VARCHAR(100))
BEGIN
  SELECT * FROM Users WHERE LoginAcc LIKE CONCAT('%', p_loginacc, '%') ORDER BY UserID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_GetCountsOfSearchUser(p_loginacc VARCHAR(100))
BEGIN
  SELECT COUNT(*) FROM Users WHERE LoginAcc LIKE CONCAT('%', p_loginacc, '%');
END;;

CREATE OR REPLACE PROCEDURE Users_GetCountsOfByIsAudited(p_isaud TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Users WHERE IsAudited = p_isaud;
END;;

CREATE OR REPLACE PROCEDURE Users_AuditedUser(p_userid BIGINT, p_isau TINYINT(1))
BEGIN
  UPDATE Users SET IsAudited = p_isau WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_GetSingle(p_userid BIGINT)
BEGIN
  SELECT * FROM Users WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_GetSingleShop(p_userid BIGINT)
BEGIN
  SELECT * FROM Users WHERE UserID = p_userid AND IsAgent = 1;
END;;

CREATE OR REPLACE PROCEDURE Users_GetSingleUser(p_userid BIGINT)
BEGIN
  SELECT * FROM Users WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_GetByIsAgent(p_isagent TINYINT(1))
BEGIN
  SELECT * FROM Users WHERE IsAgent = p_isagent ORDER BY UserID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_GetCountsOfByIsAgent(p_isagent TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Users WHERE IsAgent = p_isagent;
END;;

CREATE OR REPLACE PROCEDURE Users_GetByLoginCounts()
BEGIN
  SELECT * FROM Users ORDER BY LoginCounts DESC, UserID DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE Users_GetByAgentScore()
BEGIN
  SELECT * FROM Users ORDER BY AgentScore DESC, UserID DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE Users_UpdatePassword(p_acc VARCHAR(100), p_pwd VARCHAR(100))
BEGIN
  UPDATE Users SET LoginPwd = p_pwd WHERE LoginAcc = p_acc;
END;;

CREATE OR REPLACE PROCEDURE Users_ValidateUser(p_acc VARCHAR(100), p_pwd VARCHAR(100))
BEGIN
  SELECT * FROM Users WHERE LoginAcc = p_acc AND LoginPwd = p_pwd;
END;;

CREATE OR REPLACE PROCEDURE Users_GetByDegree(p_degree TINYINT(1))
BEGIN
  SELECT * FROM Users WHERE AgentDegree = p_degree ORDER BY UserID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_GetCountsOfByDegree(p_degree TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Users WHERE AgentDegree = p_degree;
END;;

-- readers take column 0 as IsAgent
CREATE OR REPLACE PROCEDURE Users_GetUserType(p_acc VARCHAR(100))
BEGIN
  SELECT IsAgent, AgentDegree, UserID, RealName FROM Users WHERE LoginAcc = p_acc;
END;;

CREATE OR REPLACE PROCEDURE Users_GetUserTypeByUid(p_userid BIGINT)
BEGIN
  SELECT IsAgent, RealName, AgentDegree, LoginAcc FROM Users WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_UpdateLastLogin(p_lastlogindate VARCHAR(50), p_lastloginip VARCHAR(50), p_loginacc VARCHAR(100))
BEGIN
  UPDATE Users SET LastLoginDate = p_lastlogindate, LastLoginIP = p_lastloginip WHERE LoginAcc = p_loginacc;
END;;

CREATE OR REPLACE PROCEDURE Users_UpdateLoginCounts(p_loginacc VARCHAR(100))
BEGIN
  UPDATE Users SET LoginCounts = LoginCounts + 1 WHERE LoginAcc = p_loginacc;
END;;

CREATE OR REPLACE PROCEDURE Users_GetUserNameBYID(p_userid BIGINT)
BEGIN
  SELECT RealName, LoginAcc FROM Users WHERE UserID = p_userid;
END;;

-- readers take column 0 as LoginAcc
CREATE OR REPLACE PROCEDURE Users_GetAccByID(p_userid BIGINT)
BEGIN
  SELECT LoginAcc, RealName FROM Users WHERE UserID = p_userid;
END;;

-- always one row: UserID, NULL when the name is free (callers read Rows[0][0])
CREATE OR REPLACE PROCEDURE Users_GetUserIDByName(p_name VARCHAR(100))
BEGIN
  SELECT (SELECT UserID FROM Users WHERE LoginAcc = p_name LIMIT 1) AS UserID;
END;;

CREATE OR REPLACE PROCEDURE Users_UpdateSomeInfo(p_loginacc VARCHAR(100), p_loginpwd VARCHAR(100), p_realname VARCHAR(100),
  p_tel VARCHAR(100), p_mobile VARCHAR(100), p_email VARCHAR(100), p_qq VARCHAR(100), p_msn VARCHAR(100), p_userid BIGINT)
BEGIN
  UPDATE Users SET LoginAcc = p_loginacc, LoginPwd = p_loginpwd, RealName = IFNULL(p_realname,''), Tel = IFNULL(p_tel,''),
    Mobile = IFNULL(p_mobile,''), Email = IFNULL(p_email,''), QQ = IFNULL(p_qq,''), Msn = IFNULL(p_msn,'')
  WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_GetPwdByMail(p_email VARCHAR(100))
BEGIN
  SELECT LoginPwd, LoginAcc, RealName FROM Users WHERE Email = p_email ORDER BY UserID DESC LIMIT 1;
END;;

CREATE OR REPLACE PROCEDURE Users_GetEmailAndIDByAcc(p_loginacc VARCHAR(100))
BEGIN
  SELECT Email, UserID FROM Users WHERE LoginAcc = p_loginacc;
END;;

-- column 0: AgentDegree (gold member)
CREATE OR REPLACE PROCEDURE Users_GetUserDegree(p_loginacc VARCHAR(100))
BEGIN
  SELECT AgentDegree, AgentScore FROM Users WHERE LoginAcc = p_loginacc;
END;;

CREATE OR REPLACE PROCEDURE Users_GetUserScore(p_userid BIGINT)
BEGIN
  SELECT AgentScore FROM Users WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_UpdateUserScores(p_userid BIGINT, p_lastscore INT)
BEGIN
  UPDATE Users SET AgentScore = p_lastscore WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_UpdateUserType(p_userid BIGINT, p_isgold TINYINT(1))
BEGIN
  UPDATE Users SET AgentDegree = p_isgold WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_GetAccAndRegDateByID(p_userid BIGINT)
BEGIN
  SELECT LoginAcc, AddDate FROM Users WHERE UserID = p_userid;
END;;

DELIMITER ;
