-- News and Q&A: news/ask classes, sub-classes, articles and questions, their comments (answers),
-- site announcements and shop announcements; procedures of ClassProvider, SubClassProvider, NewsProvider,
-- CommProvider, SiteAfficheProvider, AfficheProvider, and ScoreProvider.GetHot (the Q&A ranking).
DROP TABLE IF EXISTS News_Class;
CREATE TABLE News_Class (
  ClassID INT AUTO_INCREMENT PRIMARY KEY,
  ClassName VARCHAR(50) NOT NULL,
  Description VARCHAR(100) NOT NULL DEFAULT ''
);

DROP TABLE IF EXISTS News_SubClass;
CREATE TABLE News_SubClass (
  SubClassID INT AUTO_INCREMENT PRIMARY KEY,
  ClassID INT NOT NULL,
  SubClassName VARCHAR(50) NOT NULL,
  Description VARCHAR(100) NOT NULL DEFAULT ''
);

DROP TABLE IF EXISTS News;
CREATE TABLE News (
  NewsID BIGINT AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(100) NOT NULL,
  Content TEXT,
  ClassID INT NOT NULL DEFAULT 0,
  SubClassID INT NOT NULL DEFAULT 0,
  Clicked BIGINT NOT NULL DEFAULT 0,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsAudited BOOL NOT NULL DEFAULT 0,
  IsRecom BOOL NOT NULL DEFAULT 0,
  UserID BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(50) NOT NULL DEFAULT '',
  UserEmail VARCHAR(100) NOT NULL DEFAULT '',
  IsFinish BOOL NOT NULL DEFAULT 0,
  CommCounts INT NOT NULL DEFAULT 0,
  Score INT NOT NULL DEFAULT 0,
  IsAutoSendMail BOOL NOT NULL DEFAULT 0,
  SPic VARCHAR(255) NOT NULL DEFAULT '',
  BPic VARCHAR(255) NOT NULL DEFAULT '',
  TitleColor VARCHAR(10) NOT NULL DEFAULT '',
  IsHeadLine BOOL NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS News_Comm;
CREATE TABLE News_Comm (
  CommID INT AUTO_INCREMENT PRIMARY KEY,
  NewsID BIGINT NOT NULL,
  Content TEXT,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(50) NOT NULL DEFAULT '',
  IsAudited BOOL NOT NULL DEFAULT 1,
  IsBest BOOL NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS SiteAffiche;
CREATE TABLE SiteAffiche (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(100) NOT NULL,
  Content VARCHAR(1000) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS Affiche;
CREATE TABLE Affiche (
  AfficheID INT AUTO_INCREMENT PRIMARY KEY,
  Content VARCHAR(1000) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ShopID BIGINT NOT NULL DEFAULT 0
);

DELIMITER ;;

-- ClassProvider ---------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE News_Class_Add(p_classname VARCHAR(50), p_description VARCHAR(100))
BEGIN
  INSERT INTO News_Class (ClassName, Description) VALUES (p_classname, IFNULL(p_description,''));
END;;

CREATE OR REPLACE PROCEDURE News_Class_Update(p_classname VARCHAR(50), p_description VARCHAR(100), p_classid INT)
BEGIN
  UPDATE News_Class SET ClassName = p_classname, Description = IFNULL(p_description,'') WHERE ClassID = p_classid;
END;;

CREATE OR REPLACE PROCEDURE News_Class_Delete(p_classid INT)
BEGIN
  DELETE FROM News_Class WHERE ClassID = p_classid;
END;;

CREATE OR REPLACE PROCEDURE News_Class_GetAll()
BEGIN
  SELECT ClassID, ClassName, Description FROM News_Class ORDER BY ClassID;
END;;

CREATE OR REPLACE PROCEDURE News_Class_GetSingle(p_classid INT)
BEGIN
  SELECT ClassID, ClassName, Description FROM News_Class WHERE ClassID = p_classid;
END;;

CREATE OR REPLACE PROCEDURE News_Class_GetClassNameByCid(p_classid INT)
BEGIN
  SELECT ClassName FROM News_Class WHERE ClassID = p_classid;
END;;

-- SubClassProvider ------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE News_SubClass_Add(p_classid INT, p_subclassname VARCHAR(50), p_description VARCHAR(100))
BEGIN
  INSERT INTO News_SubClass (ClassID, SubClassName, Description) VALUES (p_classid, p_subclassname, IFNULL(p_description,''));
END;;

CREATE OR REPLACE PROCEDURE News_SubClass_Update(p_subclassname VARCHAR(50), p_description VARCHAR(100), p_subclassid INT)
BEGIN
  UPDATE News_SubClass SET SubClassName = p_subclassname, Description = IFNULL(p_description,'') WHERE SubClassID = p_subclassid;
END;;

CREATE OR REPLACE PROCEDURE News_SubClass_Delete(p_subclassid INT)
BEGIN
  DELETE FROM News_SubClass WHERE SubClassID = p_subclassid;
END;;

CREATE OR REPLACE PROCEDURE News_SubClass_GetSingle(p_subclassid INT)
BEGIN
  SELECT SubClassID, ClassID, SubClassName, Description FROM News_SubClass WHERE SubClassID = p_subclassid;
END;;

CREATE OR REPLACE PROCEDURE News_SubClass_GetByClassID(p_classid INT)
BEGIN
  SELECT SubClassID, ClassID, SubClassName, Description FROM News_SubClass WHERE ClassID = p_classid ORDER BY SubClassID;
END;;

CREATE OR REPLACE PROCEDURE News_SubClass_GetCidBySid(p_subclassid INT)
BEGIN
  SELECT ClassID FROM News_SubClass WHERE SubClassID = p_subclassid;
END;;

CREATE OR REPLACE PROCEDURE News_SubClass_GetSubClassNameBySid(p_subclassid INT)
BEGIN
  SELECT SubClassName FROM News_SubClass WHERE SubClassID = p_subclassid;
END;;

-- NewsProvider ----------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE News_Add(p_title VARCHAR(100), p_content TEXT, p_classid INT, p_subclassid INT,
  p_clicked BIGINT, p_adddate DATETIME, p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_userid BIGINT,
  p_userip VARCHAR(50), p_useremail VARCHAR(100), p_isfinish TINYINT(1), p_commcounts INT, p_score INT,
  p_isautosendmail TINYINT(1), p_spic VARCHAR(255), p_bpic VARCHAR(255), p_titlecolor VARCHAR(10), p_isheadline TINYINT(1))
BEGIN
  INSERT INTO News (Title, Content, ClassID, SubClassID, Clicked, AddDate, IsAudited, IsRecom, UserID, UserIP,
    UserEmail, IsFinish, CommCounts, Score, IsAutoSendMail, SPic, BPic, TitleColor, IsHeadLine)
  VALUES (p_title, p_content, p_classid, p_subclassid, IFNULL(p_clicked,0), IFNULL(p_adddate,NOW()), IFNULL(p_isaudited,0),
    IFNULL(p_isrecom,0), IFNULL(p_userid,0), IFNULL(p_userip,''), IFNULL(p_useremail,''), IFNULL(p_isfinish,0),
    IFNULL(p_commcounts,0), IFNULL(p_score,0), IFNULL(p_isautosendmail,0), IFNULL(p_spic,''), IFNULL(p_bpic,''),
    IFNULL(p_titlecolor,''), IFNULL(p_isheadline,0));
END;;

CREATE OR REPLACE PROCEDURE News_Delete(p_newsid BIGINT)
BEGIN
  DELETE FROM News WHERE NewsID = p_newsid;
END;;

CREATE OR REPLACE PROCEDURE News_Update(p_title VARCHAR(100), p_content TEXT, p_classid INT, p_subclassid INT,
  p_clicked BIGINT, p_adddate DATETIME, p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_userid BIGINT,
  p_userip VARCHAR(50), p_useremail VARCHAR(100), p_isfinish TINYINT(1), p_commcounts INT, p_score INT,
  p_isautosendmail TINYINT(1), p_spic VARCHAR(255), p_bpic VARCHAR(255), p_titlecolor VARCHAR(10), p_isheadline TINYINT(1),
  p_newsid BIGINT)
BEGIN
  UPDATE News SET Title = p_title, Content = p_content, ClassID = p_classid, SubClassID = p_subclassid,
    Clicked = IFNULL(p_clicked,0), AddDate = IFNULL(p_adddate,AddDate), IsAudited = IFNULL(p_isaudited,0),
    IsRecom = IFNULL(p_isrecom,0), UserID = IFNULL(p_userid,0), UserIP = IFNULL(p_userip,''),
    UserEmail = IFNULL(p_useremail,''), IsFinish = IFNULL(p_isfinish,0), CommCounts = IFNULL(p_commcounts,0),
    Score = IFNULL(p_score,0), IsAutoSendMail = IFNULL(p_isautosendmail,0), SPic = IFNULL(p_spic,''),
    BPic = IFNULL(p_bpic,''), TitleColor = IFNULL(p_titlecolor,''), IsHeadLine = IFNULL(p_isheadline,0)
  WHERE NewsID = p_newsid;
END;;

-- lists: the article with its class and sub-class names
CREATE OR REPLACE PROCEDURE News_GetAll()
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM News;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfToday()
BEGIN
  SELECT COUNT(*) FROM News WHERE DATE(AddDate) = CURDATE();
END;;

CREATE OR REPLACE PROCEDURE News_GetSingle(p_newsid BIGINT)
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.NewsID = p_newsid;
END;;

CREATE OR REPLACE PROCEDURE News_GetSingleOfShowForUser(p_newsid BIGINT)
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.NewsID = p_newsid AND n.IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE News_GetByIsRecom(p_isrecom TINYINT(1))
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.IsRecom = p_isrecom ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeByIsRecom(p_counts INT)
BEGIN
  SELECT * FROM News WHERE IsRecom = 1 AND IsAudited = 1 ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeBySubClassIDIsRecom(p_counts INT, p_subclassid INT)
BEGIN
  SELECT * FROM News WHERE IsRecom = 1 AND IsAudited = 1 AND SubClassID = p_subclassid ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeByClassIDIsRecom(p_counts INT, p_classid INT)
BEGIN
  SELECT * FROM News WHERE IsRecom = 1 AND IsAudited = 1 AND ClassID = p_classid ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfByIsRecom(p_isrecom TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM News WHERE IsRecom = p_isrecom;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfByIsAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM News WHERE IsAudited = p_isaudited;
END;;

CREATE OR REPLACE PROCEDURE News_GetByIsAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.IsAudited = p_isaudited ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE News_GetByUser(p_userid BIGINT)
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.UserID = p_userid ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE News_GetByUserShowForUser(p_userid BIGINT)
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.UserID = p_userid AND n.IsAudited = 1 ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfByUser(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM News WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE News_AuditedNews(p_newsid BIGINT, p_isau TINYINT(1))
BEGIN
  UPDATE News SET IsAudited = p_isau WHERE NewsID = p_newsid;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeNewsByHot(p_counts INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 ORDER BY Clicked DESC, NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeNewsByHotAndSid(p_counts INT, p_subclassid INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND SubClassID = p_subclassid ORDER BY Clicked DESC, NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeNewsByHotAndCid(p_counts INT, p_classid INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND ClassID = p_classid ORDER BY Clicked DESC, NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeNews(p_counts INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 ORDER BY NewsID DESC LIMIT p_counts;
END;;

-- today's news; the class ids the caller passes are not used
CREATE OR REPLACE PROCEDURE News_GetTodaynews(p_counts INT, p_lpid INT, p_sellid INT, p_rentid INT, p_ask1 INT,
  p_ask2 INT, p_tk INT, p_jc INT, p_fs INT, p_jj INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND DATE(AddDate) = CURDATE() ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetByFinished(p_counts INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND IsFinish = 1 ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfByCid(p_cid INT)
BEGIN
  SELECT COUNT(*) FROM News WHERE ClassID = p_cid AND IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeByCid(p_counts INT, p_cid INT)
BEGIN
  SELECT * FROM News WHERE ClassID = p_cid AND IsAudited = 1 ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeBySid(p_counts INT, p_sid INT)
BEGIN
  SELECT * FROM News WHERE SubClassID = p_sid AND IsAudited = 1 ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetSomeByRelate(p_lpname VARCHAR(50))
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND (Title LIKE CONCAT('%', p_lpname, '%') OR Content LIKE CONCAT('%', p_lpname, '%'))
  ORDER BY NewsID DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE News_GetNewsByID(p_newsid BIGINT)
BEGIN
  SELECT * FROM News WHERE NewsID = p_newsid AND IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE News_GetByCid(p_cid INT)
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.ClassID = p_cid AND n.IsAudited = 1 ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE News_GetBySid(p_sid INT)
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.SubClassID = p_sid AND n.IsAudited = 1 ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfBySid(p_sid INT)
BEGIN
  SELECT COUNT(*) FROM News WHERE SubClassID = p_sid AND IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE News_UpdateIsFinish(p_isfinish TINYINT(1), p_newsid BIGINT)
BEGIN
  UPDATE News SET IsFinish = p_isfinish WHERE NewsID = p_newsid;
END;;

CREATE OR REPLACE PROCEDURE News_UpdateClicked(p_id BIGINT)
BEGIN
  UPDATE News SET Clicked = Clicked + 1 WHERE NewsID = p_id;
END;;

CREATE OR REPLACE PROCEDURE News_GetCountsOfSearch(p_kw VARCHAR(50))
BEGIN
  SELECT COUNT(*) FROM News WHERE IsAudited = 1 AND (Title LIKE CONCAT('%', p_kw, '%') OR Content LIKE CONCAT('%', p_kw, '%'));
END;;

CREATE OR REPLACE PROCEDURE News_GetBySearch(p_kw VARCHAR(50))
BEGIN
  SELECT n.*, c.ClassName, s.SubClassName FROM News n
    LEFT JOIN News_Class c ON c.ClassID = n.ClassID LEFT JOIN News_SubClass s ON s.SubClassID = n.SubClassID
  WHERE n.IsAudited = 1 AND (n.Title LIKE CONCAT('%', p_kw, '%') OR n.Content LIKE CONCAT('%', p_kw, '%'))
  ORDER BY n.NewsID DESC;
END;;

CREATE OR REPLACE PROCEDURE GetSomeNewsPic(p_counts INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND SPic <> '' ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE GetSomeNewsPicByCid(p_counts INT, p_cid INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND SPic <> '' AND ClassID = p_cid ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE GetSomeNewsPicBySid(p_counts INT, p_sid INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND SPic <> '' AND SubClassID = p_sid ORDER BY NewsID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE News_GetHeadLine(p_counts INT)
BEGIN
  SELECT * FROM News WHERE IsAudited = 1 AND IsHeadLine = 1 ORDER BY NewsID DESC LIMIT p_counts;
END;;

-- ScoreProvider.GetHot: the members with the highest score
CREATE OR REPLACE PROCEDURE News_Score_GetHot(p_counts INT)
BEGIN
  SELECT UserID, LoginAcc, RealName, IsAgent, AgentScore AS Score FROM Users ORDER BY AgentScore DESC, UserID LIMIT p_counts;
END;;

-- CommProvider: answers to questions, comments on news ---------------------------------------------------------
CREATE OR REPLACE PROCEDURE News_Comm_Add(p_newsid BIGINT, p_content TEXT, p_adddate DATETIME, p_userid BIGINT,
  p_userip VARCHAR(50), p_isaudited TINYINT(1), p_isbest TINYINT(1))
BEGIN
  INSERT INTO News_Comm (NewsID, Content, AddDate, UserID, UserIP, IsAudited, IsBest)
  VALUES (p_newsid, p_content, IFNULL(p_adddate,NOW()), IFNULL(p_userid,0), IFNULL(p_userip,''), IFNULL(p_isaudited,1), IFNULL(p_isbest,0));
END;;

CREATE OR REPLACE PROCEDURE News_Comm_Delete(p_commid INT)
BEGIN
  DELETE FROM News_Comm WHERE CommID = p_commid;
END;;

CREATE OR REPLACE PROCEDURE News_Comm_GetByNewsID(p_newsid BIGINT)
BEGIN
  SELECT * FROM News_Comm WHERE NewsID = p_newsid AND IsAudited = 1 ORDER BY CommID;
END;;

CREATE OR REPLACE PROCEDURE News_Comm_GetAll()
BEGIN
  SELECT m.*, n.Title FROM News_Comm m LEFT JOIN News n ON n.NewsID = m.NewsID ORDER BY m.CommID DESC;
END;;

-- SiteAfficheProvider: site announcements -------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE SiteAffiche_Add(p_title VARCHAR(100), p_content VARCHAR(1000), p_adddate DATETIME)
BEGIN
  INSERT INTO SiteAffiche (Title, Content, AddDate) VALUES (p_title, IFNULL(p_content,''), IFNULL(p_adddate,NOW()));
END;;

CREATE OR REPLACE PROCEDURE SiteAffiche_Update(p_title VARCHAR(100), p_content VARCHAR(1000), p_adddate DATETIME, p_id INT)
BEGIN
  UPDATE SiteAffiche SET Title = p_title, Content = IFNULL(p_content,''), AddDate = IFNULL(p_adddate,AddDate) WHERE ID = p_id;
END;;

CREATE OR REPLACE PROCEDURE SiteAffiche_Delete(p_id INT)
BEGIN
  DELETE FROM SiteAffiche WHERE ID = p_id;
END;;

CREATE OR REPLACE PROCEDURE SiteAffiche_GetAll()
BEGIN
  SELECT ID, Title, Content, AddDate FROM SiteAffiche ORDER BY ID DESC;
END;;

CREATE OR REPLACE PROCEDURE SiteAffiche_GetSome(p_counts INT)
BEGIN
  SELECT ID, Title, Content, AddDate FROM SiteAffiche ORDER BY ID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE SiteAffiche_GetSingle(p_id INT)
BEGIN
  SELECT ID, Title, Content, AddDate FROM SiteAffiche WHERE ID = p_id;
END;;

-- AfficheProvider: a shop's announcements -------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE Shops_Affiche_Add(p_content VARCHAR(1000), p_adddate DATETIME, p_shopid BIGINT)
BEGIN
  INSERT INTO Affiche (Content, AddDate, ShopID) VALUES (IFNULL(p_content,''), IFNULL(p_adddate,NOW()), p_shopid);
END;;

CREATE OR REPLACE PROCEDURE Shops_Affiche_Delete(p_afficheid INT)
BEGIN
  DELETE FROM Affiche WHERE AfficheID = p_afficheid;
END;;

CREATE OR REPLACE PROCEDURE Shops_Affiche_Update(p_content VARCHAR(1000), p_adddate DATETIME, p_afficheid INT)
BEGIN
  UPDATE Affiche SET Content = IFNULL(p_content,''), AddDate = IFNULL(p_adddate,AddDate) WHERE AfficheID = p_afficheid;
END;;

CREATE OR REPLACE PROCEDURE Shops_Affiche_GetSingle(p_afficheid INT)
BEGIN
  SELECT AfficheID, Content, AddDate, ShopID FROM Affiche WHERE AfficheID = p_afficheid;
END;;

CREATE OR REPLACE PROCEDURE Shops_Affiche_GetAll()
BEGIN
  SELECT AfficheID, Content, AddDate, ShopID FROM Affiche ORDER BY AfficheID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_Affiche_GetByShop(p_shopid BIGINT)
BEGIN
  SELECT AfficheID, Content, AddDate, ShopID FROM Affiche WHERE ShopID = p_shopid ORDER BY AfficheID DESC;
END;;

DELIMITER ;
