-- Admin console: the Admin table with the AdminProvider procedures and the seed admin account
-- (admin / admin888), the FeedBack table (FBProvider) and the Links table (LinkProvider).

DROP TABLE IF EXISTS Admin;
CREATE TABLE Admin (
  AdminID INT AUTO_INCREMENT PRIMARY KEY,
  AdminAcc VARCHAR(50) NOT NULL,
  AdminPwd VARCHAR(50) NOT NULL,
  LastLoginIP VARCHAR(50) NOT NULL DEFAULT '',
  LastLoginDate DATETIME NULL,
  UNIQUE KEY ux_admin_acc (AdminAcc)
);
INSERT INTO Admin (AdminAcc, AdminPwd, LastLoginIP, LastLoginDate) VALUES ('admin', 'admin888', '127.0.0.1', NOW());

DROP TABLE IF EXISTS FeedBack;
CREATE TABLE FeedBack (
  FeedBackID BIGINT AUTO_INCREMENT PRIMARY KEY,
  UserEmail VARCHAR(100) NOT NULL DEFAULT '',
  Content TEXT NOT NULL,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS Links;
CREATE TABLE Links (
  LinkID INT AUTO_INCREMENT PRIMARY KEY,
  SiteName VARCHAR(100) NOT NULL DEFAULT '',
  SiteUrl VARCHAR(255) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsAudited BOOL NOT NULL DEFAULT 0,
  Number INT NOT NULL DEFAULT 999
);

DELIMITER ;;

-- AdminProvider
CREATE OR REPLACE PROCEDURE Acc_App_UpdatePwd(p_adminacc VARCHAR(50), p_adminapp VARCHAR(50))
BEGIN
  UPDATE Admin SET AdminPwd = p_adminapp WHERE AdminAcc = p_adminacc;
END;;

CREATE OR REPLACE PROCEDURE Acc_App_UpdateLastLogin(p_adminacc VARCHAR(50), p_lastlogindate DATETIME, p_lastloginip VARCHAR(50))
BEGIN
  UPDATE Admin SET LastLoginDate = p_lastlogindate, LastLoginIP = IFNULL(p_lastloginip,'') WHERE AdminAcc = p_adminacc;
END;;

CREATE OR REPLACE PROCEDURE Acc_App_GetAccInfo(p_adminacc VARCHAR(50), p_adminapp VARCHAR(50))
BEGIN
  SELECT AdminID, AdminAcc, LastLoginIP, LastLoginDate FROM Admin WHERE AdminAcc = p_adminacc AND AdminPwd = p_adminapp;
END;;

CREATE OR REPLACE PROCEDURE Acc_App_GetLastLogin(p_adminacc VARCHAR(50))
BEGIN
  SELECT LastLoginIP, LastLoginDate FROM Admin WHERE AdminAcc = p_adminacc;
END;;

CREATE OR REPLACE PROCEDURE Acc_App_GetAll()
BEGIN
  SELECT AdminID, AdminAcc, LastLoginIP, LastLoginDate FROM Admin ORDER BY AdminID;
END;;

CREATE OR REPLACE PROCEDURE Acc_App_UpdateIP(p_adminacc VARCHAR(50), p_lastloginip VARCHAR(50), p_lastlogindate DATETIME)
BEGIN
  UPDATE Admin SET LastLoginIP = IFNULL(p_lastloginip,''), LastLoginDate = p_lastlogindate WHERE AdminAcc = p_adminacc;
END;;

-- FBProvider
CREATE OR REPLACE PROCEDURE FeedBack_Add(p_useremail VARCHAR(100), p_content TEXT, p_adddate DATETIME)
BEGIN
  INSERT INTO FeedBack (UserEmail, Content, AddDate) VALUES (IFNULL(p_useremail,''), IFNULL(p_content,''), IFNULL(p_adddate, NOW()));
END;;

CREATE OR REPLACE PROCEDURE FeedBack_Delete(p_feedbackid BIGINT)
BEGIN
  DELETE FROM FeedBack WHERE FeedBackID = p_feedbackid;
END;;

CREATE OR REPLACE PROCEDURE FeedBack_GetAll()
BEGIN
  SELECT FeedBackID, UserEmail, Content, AddDate FROM FeedBack ORDER BY FeedBackID DESC;
END;;

CREATE OR REPLACE PROCEDURE FeedBack_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM FeedBack;
END;;

CREATE OR REPLACE PROCEDURE FeedBack_GetCountsOfToday()
BEGIN
  SELECT COUNT(*) FROM FeedBack WHERE AddDate >= CURDATE();
END;;

CREATE OR REPLACE PROCEDURE FeedBack_GetSingle(p_feedbackid BIGINT)
BEGIN
  SELECT FeedBackID, UserEmail, Content, AddDate FROM FeedBack WHERE FeedBackID = p_feedbackid;
END;;

-- LinkProvider
CREATE OR REPLACE PROCEDURE Links_Add(p_sitename VARCHAR(100), p_siteurl VARCHAR(255), p_adddate DATETIME,
  p_isaudited TINYINT(1), p_number INT)
BEGIN
  INSERT INTO Links (SiteName, SiteUrl, AddDate, IsAudited, Number)
  VALUES (IFNULL(p_sitename,''), IFNULL(p_siteurl,''), IFNULL(p_adddate, NOW()), IFNULL(p_isaudited,0), IFNULL(p_number,999));
END;;

CREATE OR REPLACE PROCEDURE Links_Update(p_sitename VARCHAR(100), p_siteurl VARCHAR(255), p_adddate DATETIME,
  p_isaudited TINYINT(1), p_number INT, p_linkid INT)
BEGIN
  UPDATE Links SET SiteName = IFNULL(p_sitename,''), SiteUrl = IFNULL(p_siteurl,''), AddDate = IFNULL(p_adddate, AddDate),
    IsAudited = IFNULL(p_isaudited,0), Number = IFNULL(p_number,999)
  WHERE LinkID = p_linkid;
END;;

CREATE OR REPLACE PROCEDURE Links_Delete(p_linkid INT)
BEGIN
  DELETE FROM Links WHERE LinkID = p_linkid;
END;;

CREATE OR REPLACE PROCEDURE Links_Audited(p_linkid INT, p_isaudited TINYINT(1))
BEGIN
  UPDATE Links SET IsAudited = p_isaudited WHERE LinkID = p_linkid;
END;;

CREATE OR REPLACE PROCEDURE Links_GetAll()
BEGIN
  SELECT LinkID, SiteName, SiteUrl, AddDate, IsAudited, Number FROM Links ORDER BY Number, LinkID DESC;
END;;

CREATE OR REPLACE PROCEDURE Links_GetSingle(p_linkid INT)
BEGIN
  SELECT LinkID, SiteName, SiteUrl, AddDate, IsAudited, Number FROM Links WHERE LinkID = p_linkid;
END;;

CREATE OR REPLACE PROCEDURE Links_GetByIsAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT LinkID, SiteName, SiteUrl, AddDate, IsAudited, Number FROM Links WHERE IsAudited = p_isaudited ORDER BY Number, LinkID DESC;
END;;

CREATE OR REPLACE PROCEDURE Links_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM Links;
END;;

CREATE OR REPLACE PROCEDURE Links_GetCountsOfByIsAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Links WHERE IsAudited = p_isaudited;
END;;

DELIMITER ;
