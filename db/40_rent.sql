-- Rentals: the Rent table, its comments and recorded search keywords,
-- with the procedures of RentProvider, CommentProvider (rent comments) and SearchRecordProvider.
-- Public lists show audited listings only, newest first; the admin lists show every listing.

DROP TABLE IF EXISTS Rent_Comments;
DROP TABLE IF EXISTS Rent_SearchRecord;
DROP TABLE IF EXISTS Rent;

CREATE TABLE Rent (
  RentID BIGINT AUTO_INCREMENT PRIMARY KEY,
  Number VARCHAR(20) NOT NULL DEFAULT '',
  UserID BIGINT NOT NULL DEFAULT 0,
  RegionID INT NOT NULL DEFAULT 0,
  AreaID INT NOT NULL DEFAULT 0,
  Title VARCHAR(50) NOT NULL DEFAULT '',
  HuXing VARCHAR(20) NOT NULL DEFAULT '',
  LeiXing VARCHAR(20) NOT NULL DEFAULT '',
  QuarterName VARCHAR(15) NOT NULL DEFAULT '',
  Address VARCHAR(100) NOT NULL DEFAULT '',
  HouseSize VARCHAR(6) NOT NULL DEFAULT '',
  RentPrice INT NOT NULL DEFAULT 0,
  RentUnit VARCHAR(10) NOT NULL DEFAULT '',
  IsAbsoluPrice BOOL NOT NULL DEFAULT 0,
  ShortRent VARCHAR(10) NOT NULL DEFAULT '',
  PayType VARCHAR(10) NOT NULL DEFAULT '',
  ZhuangXiu VARCHAR(20) NOT NULL DEFAULT '',
  HasLeft BOOL NOT NULL DEFAULT 0,
  JiaJu VARCHAR(50) NOT NULL DEFAULT '',
  JiaoTong VARCHAR(100) NOT NULL DEFAULT '',
  Floors VARCHAR(5) NOT NULL DEFAULT '',
  TopFloors INT NOT NULL DEFAULT 0,
  AvaiDate INT NOT NULL DEFAULT 0,
  RuZhu VARCHAR(20) NOT NULL DEFAULT '',
  Details TEXT,
  IsHired BOOL NOT NULL DEFAULT 0,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  RentType VARCHAR(8) NOT NULL DEFAULT '',
  Sex VARCHAR(5) NOT NULL DEFAULT '',
  IsRecom BOOL NOT NULL DEFAULT 0,
  IsRecomEndDate VARCHAR(250) NOT NULL DEFAULT '',
  IsAudited BOOL NOT NULL DEFAULT 0,
  Clicked BIGINT NOT NULL DEFAULT 0,
  BPic VARCHAR(200) NOT NULL DEFAULT '',
  SPic VARCHAR(200) NOT NULL DEFAULT '',
  IsTop BOOL NOT NULL DEFAULT 0,
  IsTopEndDate VARCHAR(25) NOT NULL DEFAULT '',
  UserIP VARCHAR(20) NOT NULL DEFAULT '',
  IsAgentRecom BOOL NOT NULL DEFAULT 0,
  KEY ix_rent_user (UserID),
  KEY ix_rent_adddate (AddDate)
);

CREATE TABLE Rent_Comments (
  RCID INT AUTO_INCREMENT PRIMARY KEY,
  UserIP VARCHAR(18) NOT NULL DEFAULT '',
  UserContent VARCHAR(500) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  RentID BIGINT NOT NULL DEFAULT 0,
  UserID BIGINT NOT NULL DEFAULT 0,
  KEY ix_rentcomm_rent (RentID)
);

CREATE TABLE Rent_SearchRecord (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Keyword VARCHAR(50) NOT NULL DEFAULT '',
  Counts INT NOT NULL DEFAULT 0,
  SearchDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER ;;

CREATE OR REPLACE PROCEDURE Rent_Add(p_number VARCHAR(20), p_userid BIGINT, p_regionid INT, p_areaid INT, p_title VARCHAR(50), p_huxing VARCHAR(20), p_leixing VARCHAR(20), p_quartername VARCHAR(15), p_address VARCHAR(100), p_housesize VARCHAR(6), p_rentprice INT, p_rentunit VARCHAR(10), p_isabsoluprice TINYINT(1), p_shortrent VARCHAR(10), p_paytype VARCHAR(10), p_zhuangxiu VARCHAR(20), p_hasleft TINYINT(1), p_jiaju VARCHAR(50), p_jiaotong VARCHAR(100), p_floors VARCHAR(5), p_topfloors INT, p_avaidate INT, p_ruzhu VARCHAR(20), p_details TEXT, p_ishired TINYINT(1), p_adddate DATETIME, p_renttype VARCHAR(8), p_sex VARCHAR(5), p_isrecom TINYINT(1), p_isrecomenddate VARCHAR(250), p_isaudited TINYINT(1), p_clicked BIGINT, p_bpic VARCHAR(200), p_spic VARCHAR(200), p_istop TINYINT(1), p_istopenddate VARCHAR(25), p_userip VARCHAR(20), p_isagentrecom TINYINT(1))
BEGIN
  INSERT INTO Rent (Number, UserID, RegionID, AreaID, Title, HuXing, LeiXing, QuarterName, Address, HouseSize, RentPrice, RentUnit, IsAbsoluPrice, ShortRent, PayType, ZhuangXiu, HasLeft, JiaJu, JiaoTong, Floors, TopFloors, AvaiDate, RuZhu, Details, IsHired, AddDate, RentType, Sex, IsRecom, IsRecomEndDate, IsAudited, Clicked, BPic, SPic, IsTop, IsTopEndDate, UserIP, IsAgentRecom) VALUES (p_number, p_userid, p_regionid, p_areaid, p_title, p_huxing, p_leixing, p_quartername, p_address, p_housesize, p_rentprice, p_rentunit, p_isabsoluprice, p_shortrent, p_paytype, p_zhuangxiu, p_hasleft, p_jiaju, p_jiaotong, p_floors, p_topfloors, p_avaidate, p_ruzhu, p_details, p_ishired, p_adddate, p_renttype, p_sex, p_isrecom, p_isrecomenddate, p_isaudited, p_clicked, p_bpic, p_spic, p_istop, p_istopenddate, p_userip, p_isagentrecom);
END;;

CREATE OR REPLACE PROCEDURE Rent_Update(p_number VARCHAR(20), p_userid BIGINT, p_regionid INT, p_areaid INT, p_title VARCHAR(50), p_huxing VARCHAR(20), p_leixing VARCHAR(20), p_quartername VARCHAR(15), p_address VARCHAR(100), p_housesize VARCHAR(6), p_rentprice INT, p_rentunit VARCHAR(10), p_isabsoluprice TINYINT(1), p_shortrent VARCHAR(10), p_paytype VARCHAR(10), p_zhuangxiu VARCHAR(20), p_hasleft TINYINT(1), p_jiaju VARCHAR(50), p_jiaotong VARCHAR(100), p_floors VARCHAR(5), p_topfloors INT, p_avaidate INT, p_ruzhu VARCHAR(20), p_details TEXT, p_ishired TINYINT(1), p_adddate DATETIME, p_renttype VARCHAR(8), p_sex VARCHAR(5), p_isrecom TINYINT(1), p_isrecomenddate VARCHAR(250), p_isaudited TINYINT(1), p_clicked BIGINT, p_bpic VARCHAR(200), p_spic VARCHAR(200), p_istop TINYINT(1), p_istopenddate VARCHAR(25), p_isagentrecom TINYINT(1), p_rentid BIGINT)
BEGIN
  UPDATE Rent SET Number = p_number, UserID = p_userid, RegionID = p_regionid, AreaID = p_areaid, Title = p_title, HuXing = p_huxing, LeiXing = p_leixing, QuarterName = p_quartername, Address = p_address, HouseSize = p_housesize, RentPrice = p_rentprice, RentUnit = p_rentunit, IsAbsoluPrice = p_isabsoluprice, ShortRent = p_shortrent, PayType = p_paytype, ZhuangXiu = p_zhuangxiu, HasLeft = p_hasleft, JiaJu = p_jiaju, JiaoTong = p_jiaotong, Floors = p_floors, TopFloors = p_topfloors, AvaiDate = p_avaidate, RuZhu = p_ruzhu, Details = p_details, IsHired = p_ishired, AddDate = p_adddate, RentType = p_renttype, Sex = p_sex, IsRecom = p_isrecom, IsRecomEndDate = p_isrecomenddate, IsAudited = p_isaudited, Clicked = p_clicked, BPic = p_bpic, SPic = p_spic, IsTop = p_istop, IsTopEndDate = p_istopenddate, IsAgentRecom = p_isagentrecom WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_Delete(p_rentid BIGINT)
BEGIN
  DELETE FROM Rent WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetAll()
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetPagedAll()
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsALL()
BEGIN
  SELECT COUNT(*) FROM Rent;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSome(p_counts INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 ORDER BY r.AddDate DESC, r.RentID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfKeyword(p_keyword VARCHAR(20))
BEGIN
  SELECT r.RentID FROM Rent r WHERE r.IsAudited = 1 AND (r.Title LIKE CONCAT('%', p_keyword, '%') OR r.QuarterName LIKE CONCAT('%', p_keyword, '%') OR r.Address LIKE CONCAT('%', p_keyword, '%'));
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByKeyword(p_keyword VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND (r.Title LIKE CONCAT('%', p_keyword, '%') OR r.QuarterName LIKE CONCAT('%', p_keyword, '%') OR r.Address LIKE CONCAT('%', p_keyword, '%')) ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSingle(p_rentid BIGINT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSingleRentWidthAudited(p_rentid BIGINT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.RentID = p_rentid AND r.IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSingleRentOfTitleAndUID(p_rentid BIGINT)
BEGIN
  SELECT r.RentID, r.Title, r.UserID, r.IsHired, r.IsAgentRecom, u.LoginAcc FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByRegion(p_regionid INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RegionID = p_regionid ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfByRegion(p_regionid INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RegionID = p_regionid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByArea(p_areaid INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.AreaID = p_areaid ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfByArea(p_areaid INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.AreaID = p_areaid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetAllMonth()
BEGIN
  SELECT DISTINCT DATE_FORMAT(AddDate, '%Y-%m') AS YM FROM Rent ORDER BY YM DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByMonth(p_ym VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE DATE_FORMAT(r.AddDate, '%Y-%m') = p_ym ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsByMonth(p_ym VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Rent WHERE DATE_FORMAT(AddDate, '%Y-%m') = p_ym;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByTop(p_istop TINYINT(1))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsTop = p_istop ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsByTop(p_istop TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsTop = p_istop;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSomeTop(p_counts INT, p_istop TINYINT(1))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.IsTop = p_istop ORDER BY r.AddDate DESC, r.RentID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByRecom(p_recom TINYINT(1))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsRecom = p_recom ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsByRecom(p_recom TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsRecom = p_recom;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByAudited(p_isaud TINYINT(1))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = p_isaud ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountByAudited(p_isaud TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = p_isaud;
END;;

CREATE OR REPLACE PROCEDURE Rent_AuditedInfo(p_rentid BIGINT, p_isau TINYINT(1))
BEGIN
  UPDATE Rent SET IsAudited = p_isau WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByToday()
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND DATE(r.AddDate) = CURDATE() ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsByToday()
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND DATE(r.AddDate) = CURDATE();
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByID(p_keyword VARCHAR(10))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE CAST(r.RentID AS CHAR) = p_keyword;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByTitle(p_keyword VARCHAR(10))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.Title LIKE CONCAT('%', p_keyword, '%') ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByUserType(p_isagent TINYINT(1))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND u.IsAgent = p_isagent ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfUserType(p_isagent TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND u.IsAgent = p_isagent;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByHuXing(p_huxing VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.HuXing = p_huxing ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountByHuXing(p_huxing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.HuXing = p_huxing;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByRegionHuXing(p_regionid INT, p_huxing VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RegionID = p_regionid AND r.HuXing = p_huxing ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfHuXingRegion(p_huxing VARCHAR(20), p_regionid INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RegionID = p_regionid AND r.HuXing = p_huxing;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByAreaHuXing(p_areaid INT, p_huxing VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.AreaID = p_areaid AND r.HuXing = p_huxing ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfHuXingArea(p_huxing VARCHAR(20), p_areaid INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.AreaID = p_areaid AND r.HuXing = p_huxing;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetAllByLeiXing(p_leixing VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.LeiXing = p_leixing ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountByLeiXing(p_leixing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.LeiXing = p_leixing;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByRegionLeiXing(p_regionid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RegionID = p_regionid AND r.LeiXing = p_leixing ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfHouseTypeAndRegionID(p_regionid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RegionID = p_regionid AND r.LeiXing = p_leixing;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByAreaLeiXing(p_areaid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.AreaID = p_areaid AND r.LeiXing = p_leixing ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfHouseTypeAndAreaID(p_areaid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.AreaID = p_areaid AND r.LeiXing = p_leixing;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByRentType(p_renttype VARCHAR(8))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RentType = p_renttype ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfRentType(p_renttype VARCHAR(8))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RentType = p_renttype;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByRentTypeRegion(p_renttype VARCHAR(8), p_regionid INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RentType = p_renttype AND r.RegionID = p_regionid ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfRentTypeRegion(p_renttype VARCHAR(8), p_regionid INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RentType = p_renttype AND r.RegionID = p_regionid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByRentTypeAreaID(p_renttype VARCHAR(8), p_areaid INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RentType = p_renttype AND r.AreaID = p_areaid ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfRentTypeArea(p_renttype VARCHAR(8), p_areaid INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RentType = p_renttype AND r.AreaID = p_areaid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByPrice(p_p1 INT, p_p2 INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RentPrice BETWEEN p_p1 AND p_p2 ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfPrice(p_price1 INT, p_price2 INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RentPrice BETWEEN p_price1 AND p_price2;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByPriceAndRegion(p_gid INT, p_p1 INT, p_p2 INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.RegionID = p_gid AND r.RentPrice BETWEEN p_p1 AND p_p2 ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfPriceRegion(p_regionid INT, p_price1 INT, p_price2 INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.RegionID = p_regionid AND r.RentPrice BETWEEN p_price1 AND p_price2;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByPriceAndArea(p_aid INT, p_p1 INT, p_p2 INT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.AreaID = p_aid AND r.RentPrice BETWEEN p_p1 AND p_p2 ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfPriceArea(p_areaid INT, p_price1 INT, p_price2 INT)
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND r.AreaID = p_areaid AND r.RentPrice BETWEEN p_price1 AND p_price2;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSearchResult(p_regionid INT, p_huxing VARCHAR(20), p_price INT, p_date1 DATETIME, p_date2 DATETIME, p_renttype VARCHAR(10), p_isagent TINYINT(1), p_keyword VARCHAR(20))
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND (p_regionid = 0 OR r.RegionID = p_regionid) AND (p_huxing = '' OR r.HuXing = p_huxing) AND r.RentPrice <= p_price AND r.AddDate BETWEEN p_date1 AND p_date2 AND (p_renttype = '不限' OR r.RentType = p_renttype) AND u.IsAgent = p_isagent AND (p_keyword = '' OR r.Title LIKE CONCAT('%', p_keyword, '%') OR r.QuarterName LIKE CONCAT('%', p_keyword, '%') OR r.Address LIKE CONCAT('%', p_keyword, '%')) ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfSearchResult(p_regionid INT, p_huxing VARCHAR(20), p_price INT, p_date1 DATETIME, p_date2 DATETIME, p_renttype VARCHAR(10), p_isagent TINYINT(1), p_keyword VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID WHERE r.IsAudited = 1 AND (p_regionid = 0 OR r.RegionID = p_regionid) AND (p_huxing = '' OR r.HuXing = p_huxing) AND r.RentPrice <= p_price AND r.AddDate BETWEEN p_date1 AND p_date2 AND (p_renttype = '不限' OR r.RentType = p_renttype) AND u.IsAgent = p_isagent AND (p_keyword = '' OR r.Title LIKE CONCAT('%', p_keyword, '%') OR r.QuarterName LIKE CONCAT('%', p_keyword, '%') OR r.Address LIKE CONCAT('%', p_keyword, '%'));
END;;

CREATE OR REPLACE PROCEDURE Rent_GetByUserID(p_userid BIGINT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.UserID = p_userid ORDER BY r.AddDate DESC, r.RentID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsByUser(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Rent WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetCountsOfUserAndIsHired(p_ishired TINYINT(1), p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Rent WHERE UserID = p_userid AND IsHired = p_ishired;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSomeByUserID(p_counts INT, p_userid BIGINT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.UserID = p_userid ORDER BY r.AddDate DESC, r.RentID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetSomeRecomByAgent(p_counts INT, p_userid BIGINT)
BEGIN
  SELECT r.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.QQ, u.IsAgent, g.RegionName, a.AreaName FROM Rent r LEFT JOIN Users u ON u.UserID = r.UserID LEFT JOIN Region g ON g.RegionID = r.RegionID LEFT JOIN Area a ON a.AreaID = r.AreaID WHERE r.IsAudited = 1 AND r.UserID = p_userid AND r.IsAgentRecom = 1 ORDER BY r.AddDate DESC, r.RentID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Rent_UpdateAgentRecom(p_isagentrecom TINYINT(1), p_rentid BIGINT)
BEGIN
  UPDATE Rent SET IsAgentRecom = p_isagentrecom WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_UpdateIsHired(p_ishired TINYINT(1), p_rentid BIGINT)
BEGIN
  UPDATE Rent SET IsHired = p_ishired WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_UpdateAddDate(p_adate DATETIME, p_rentid BIGINT)
BEGIN
  UPDATE Rent SET AddDate = p_adate WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_UpdateClick(p_rentid BIGINT)
BEGIN
  UPDATE Rent SET Clicked = Clicked + 1 WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_GetTopDealShops()
BEGIN
  SELECT u.UserID, u.LoginAcc, u.RealName, s.ShopID, COUNT(*) AS Counts FROM Rent r JOIN Users u ON u.UserID = r.UserID JOIN Shops s ON s.UserID = u.UserID WHERE r.IsHired = 1 GROUP BY u.UserID, u.LoginAcc, u.RealName, s.ShopID ORDER BY Counts DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_Add(p_userip VARCHAR(18), p_usercontent VARCHAR(500), p_adddate DATETIME, p_rentid BIGINT, p_userid BIGINT)
BEGIN
  INSERT INTO Rent_Comments (UserIP, UserContent, AddDate, RentID, UserID) VALUES (p_userip, p_usercontent, p_adddate, p_rentid, p_userid);
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_Delete(p_rcid INT)
BEGIN
  DELETE FROM Rent_Comments WHERE RCID = p_rcid;
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_GetAll()
BEGIN
  SELECT c.RCID, c.UserIP, c.UserContent, c.AddDate, c.RentID, c.UserID, IFNULL(u.LoginAcc, '') AS LoginAcc, IFNULL(r.Title, '') AS Title FROM Rent_Comments c LEFT JOIN Users u ON u.UserID = c.UserID LEFT JOIN Rent r ON r.RentID = c.RentID ORDER BY c.AddDate DESC, c.RCID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM Rent_Comments;
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_GetCountsOfRent(p_rentid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Rent_Comments WHERE RentID = p_rentid;
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_GetByRentID(p_rentid BIGINT)
BEGIN
  SELECT c.RCID, c.UserIP, c.UserContent, c.AddDate, c.RentID, c.UserID, IFNULL(u.LoginAcc, '') AS LoginAcc, IFNULL(r.Title, '') AS Title FROM Rent_Comments c LEFT JOIN Users u ON u.UserID = c.UserID LEFT JOIN Rent r ON r.RentID = c.RentID WHERE c.RentID = p_rentid ORDER BY c.AddDate DESC, c.RCID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_GetByUserID(p_userid BIGINT)
BEGIN
  SELECT c.RCID, c.UserIP, c.UserContent, c.AddDate, c.RentID, c.UserID, IFNULL(u.LoginAcc, '') AS LoginAcc, IFNULL(r.Title, '') AS Title FROM Rent_Comments c LEFT JOIN Users u ON u.UserID = c.UserID LEFT JOIN Rent r ON r.RentID = c.RentID WHERE c.UserID = p_userid OR r.UserID = p_userid ORDER BY c.AddDate DESC, c.RCID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_Comments_GetCountsOfUser(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Rent_Comments c LEFT JOIN Rent r ON r.RentID = c.RentID WHERE c.UserID = p_userid OR r.UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Rent_SearchRecord_Add(p_keyword VARCHAR(50), p_counts INT, p_searchdate DATETIME)
BEGIN
  INSERT INTO Rent_SearchRecord (Keyword, Counts, SearchDate) VALUES (p_keyword, p_counts, p_searchdate);
END;;

CREATE OR REPLACE PROCEDURE Rent_SearchRecord_Delete(p_id INT)
BEGIN
  DELETE FROM Rent_SearchRecord WHERE ID = p_id;
END;;

CREATE OR REPLACE PROCEDURE Rent_SearchRecord_GetAll()
BEGIN
  SELECT ID, Keyword, Counts, SearchDate FROM Rent_SearchRecord ORDER BY Counts DESC, SearchDate DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_SearchRecord_GetSingle(p_keyword VARCHAR(20))
BEGIN
  SELECT ID, Keyword, Counts, SearchDate FROM Rent_SearchRecord WHERE Keyword = p_keyword;
END;;

CREATE OR REPLACE PROCEDURE Rent_SearchRecord_UpdateCountsOfKeyword(p_searchdate DATETIME, p_keyword VARCHAR(50))
BEGIN
  UPDATE Rent_SearchRecord SET Counts = Counts + 1, SearchDate = p_searchdate WHERE Keyword = p_keyword;
END;;

CREATE OR REPLACE PROCEDURE Rent_SearchRecord_ValidateKeywordInOnDay(p_keyword VARCHAR(50))
BEGIN
  SELECT ID FROM Rent_SearchRecord WHERE Keyword = p_keyword AND DATE(SearchDate) = CURDATE();
END;;

DELIMITER ;
