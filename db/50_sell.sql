-- Second-hand sales: the Sell table and the SellProvider procedures (Sell_*),
-- Sell_Comments (SellCommentProvider: Sell_Comments_*) and Sell_SearchRecord (SellRecordProvider: Sell_SearchRecord_*).
-- Public lists show audited listings; admin lists (by top, recom, audit, month, number, title, all) show every listing.
DROP TABLE IF EXISTS Sell;
CREATE TABLE Sell (
  SellID BIGINT AUTO_INCREMENT PRIMARY KEY,
  Number VARCHAR(20) NOT NULL DEFAULT '',
  UserID BIGINT NOT NULL DEFAULT 0,
  RegionID INT NOT NULL DEFAULT 0,
  AreaID INT NOT NULL DEFAULT 0,
  Title VARCHAR(50) NOT NULL DEFAULT '',
  HuXing VARCHAR(20) NOT NULL DEFAULT '',
  LeiXing VARCHAR(20) NOT NULL DEFAULT '',
  QuarterName VARCHAR(50) NOT NULL DEFAULT '',
  Address VARCHAR(100) NOT NULL DEFAULT '',
  HouseSize VARCHAR(20) NOT NULL DEFAULT '',
  SellPrice DOUBLE NOT NULL DEFAULT 0,
  IsAbsoPrice BOOL NOT NULL DEFAULT 0,
  PayType VARCHAR(50) NOT NULL DEFAULT '',
  ZhuangXiu VARCHAR(20) NOT NULL DEFAULT '',
  HasLeft BOOL NOT NULL DEFAULT 0,
  JiaJu VARCHAR(50) NOT NULL DEFAULT '',
  JiaoTong VARCHAR(100) NOT NULL DEFAULT '',
  Floors VARCHAR(10) NOT NULL DEFAULT '',
  TopFloors INT NOT NULL DEFAULT 0,
  AvaiDate INT NOT NULL DEFAULT 0,
  FangWei VARCHAR(20) NOT NULL DEFAULT '',
  HouseAge VARCHAR(20) NOT NULL DEFAULT '',
  FCZ VARCHAR(20) NOT NULL DEFAULT '',
  Details TEXT,
  IsSelled BOOL NOT NULL DEFAULT 0,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsRecom BOOL NOT NULL DEFAULT 0,
  IsRecomEndDate VARCHAR(25) NOT NULL DEFAULT '',
  IsAudited BOOL NOT NULL DEFAULT 1,
  Clicked BIGINT NOT NULL DEFAULT 0,
  BPic VARCHAR(200) NOT NULL DEFAULT '',
  SPic VARCHAR(200) NOT NULL DEFAULT '',
  IsTop BOOL NOT NULL DEFAULT 0,
  IsTopEndDate VARCHAR(25) NOT NULL DEFAULT '',
  UserIP VARCHAR(20) NOT NULL DEFAULT '',
  IsAgentRecom BOOL NOT NULL DEFAULT 0,
  KEY ix_sell_user (UserID),
  KEY ix_sell_region (RegionID),
  KEY ix_sell_area (AreaID)
);

DROP TABLE IF EXISTS Sell_Comments;
CREATE TABLE Sell_Comments (
  SCID INT AUTO_INCREMENT PRIMARY KEY,
  SellID BIGINT NOT NULL DEFAULT 0,
  UserID BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(18) NOT NULL DEFAULT '',
  UserContent VARCHAR(500) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_sellcomm_sell (SellID)
);

DROP TABLE IF EXISTS Sell_SearchRecord;
CREATE TABLE Sell_SearchRecord (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  KeyWord VARCHAR(50) NOT NULL DEFAULT '',
  Counts INT NOT NULL DEFAULT 1,
  SearchDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER ;;

CREATE OR REPLACE PROCEDURE Sell_Add(p_number VARCHAR(20), p_userid BIGINT, p_regionid INT, p_areaid INT, p_title VARCHAR(50), p_huxing VARCHAR(20), p_leixing VARCHAR(20), p_quartername VARCHAR(15), p_address VARCHAR(100), p_housesize VARCHAR(6), p_sellprice DOUBLE, p_isabsoprice TINYINT(1), p_paytype VARCHAR(20), p_zhuangxiu VARCHAR(20), p_hasleft TINYINT(1), p_jiaju VARCHAR(50), p_jiaotong VARCHAR(100), p_floors VARCHAR(5), p_topfloors INT, p_avaidate INT, p_fangwei VARCHAR(10), p_houseage VARCHAR(10), p_fcz VARCHAR(10), p_details TEXT, p_isselled TINYINT(1), p_adddate DATETIME, p_isrecom TINYINT(1), p_isrecomenddate VARCHAR(25), p_isaudited TINYINT(1), p_clicked BIGINT, p_bpic VARCHAR(200), p_spic VARCHAR(200), p_istop TINYINT(1), p_istopenddate VARCHAR(25), p_userip VARCHAR(20), p_isagentrecom TINYINT(1))
BEGIN
  INSERT INTO Sell (Number, UserID, RegionID, AreaID, Title, HuXing, LeiXing, QuarterName, Address, HouseSize, SellPrice, IsAbsoPrice, PayType, ZhuangXiu, HasLeft, JiaJu, JiaoTong, Floors, TopFloors, AvaiDate, FangWei, HouseAge, FCZ, Details, IsSelled, AddDate, IsRecom, IsRecomEndDate, IsAudited, Clicked, BPic, SPic, IsTop, IsTopEndDate, UserIP, IsAgentRecom)
  VALUES (IFNULL(p_number, ''), p_userid, p_regionid, p_areaid, IFNULL(p_title, ''), IFNULL(p_huxing, ''), IFNULL(p_leixing, ''), IFNULL(p_quartername, ''), IFNULL(p_address, ''), IFNULL(p_housesize, ''), p_sellprice, p_isabsoprice, IFNULL(p_paytype, ''), IFNULL(p_zhuangxiu, ''), p_hasleft, IFNULL(p_jiaju, ''), IFNULL(p_jiaotong, ''), IFNULL(p_floors, ''), p_topfloors, p_avaidate, IFNULL(p_fangwei, ''), IFNULL(p_houseage, ''), IFNULL(p_fcz, ''), IFNULL(p_details, ''), p_isselled, p_adddate, p_isrecom, IFNULL(p_isrecomenddate, ''), p_isaudited, p_clicked, IFNULL(p_bpic, ''), IFNULL(p_spic, ''), p_istop, IFNULL(p_istopenddate, ''), IFNULL(p_userip, ''), p_isagentrecom);
END;;

CREATE OR REPLACE PROCEDURE Sell_Update(p_number VARCHAR(20), p_userid BIGINT, p_regionid INT, p_areaid INT, p_title VARCHAR(50), p_huxing VARCHAR(20), p_leixing VARCHAR(20), p_quartername VARCHAR(15), p_address VARCHAR(100), p_housesize VARCHAR(6), p_sellprice DOUBLE, p_isabsoprice TINYINT(1), p_paytype VARCHAR(20), p_zhuangxiu VARCHAR(20), p_hasleft TINYINT(1), p_jiaju VARCHAR(50), p_jiaotong VARCHAR(100), p_floors VARCHAR(5), p_topfloors INT, p_avaidate INT, p_fangwei VARCHAR(10), p_houseage VARCHAR(10), p_fcz VARCHAR(10), p_details TEXT, p_isselled TINYINT(1), p_adddate DATETIME, p_isrecom TINYINT(1), p_isrecomenddate VARCHAR(25), p_isaudited TINYINT(1), p_clicked BIGINT, p_bpic VARCHAR(200), p_spic VARCHAR(200), p_istop TINYINT(1), p_istopenddate VARCHAR(25), p_userip VARCHAR(20), p_isagentrecom TINYINT(1), p_sellid BIGINT)
BEGIN
  UPDATE Sell SET Number = IFNULL(p_number, ''), UserID = p_userid, RegionID = p_regionid, AreaID = p_areaid, Title = IFNULL(p_title, ''), HuXing = IFNULL(p_huxing, ''), LeiXing = IFNULL(p_leixing, ''), QuarterName = IFNULL(p_quartername, ''), Address = IFNULL(p_address, ''), HouseSize = IFNULL(p_housesize, ''), SellPrice = p_sellprice, IsAbsoPrice = p_isabsoprice, PayType = IFNULL(p_paytype, ''), ZhuangXiu = IFNULL(p_zhuangxiu, ''), HasLeft = p_hasleft, JiaJu = IFNULL(p_jiaju, ''), JiaoTong = IFNULL(p_jiaotong, ''), Floors = IFNULL(p_floors, ''), TopFloors = p_topfloors, AvaiDate = p_avaidate, FangWei = IFNULL(p_fangwei, ''), HouseAge = IFNULL(p_houseage, ''), FCZ = IFNULL(p_fcz, ''), Details = IFNULL(p_details, ''), IsSelled = p_isselled, AddDate = p_adddate, IsRecom = p_isrecom, IsRecomEndDate = IFNULL(p_isrecomenddate, ''), IsAudited = p_isaudited, Clicked = p_clicked, BPic = IFNULL(p_bpic, ''), SPic = IFNULL(p_spic, ''), IsTop = p_istop, IsTopEndDate = IFNULL(p_istopenddate, ''), UserIP = IFNULL(p_userip, ''), IsAgentRecom = p_isagentrecom
  WHERE SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_Delete(p_sellid BIGINT)
BEGIN
  DELETE FROM Sell WHERE SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetSingle(p_sellid BIGINT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetSingleRentOfTitleAndUID(p_sellid BIGINT)
BEGIN
  SELECT s.SellID, s.Title, s.UserID, u.LoginAcc, s.IsSelled, s.IsAgentRecom
  FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetAll()
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsALL()
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetPagedAll()
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByRegion(p_regionid INT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.RegionID = p_regionid
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfByRegion(p_regionid INT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.RegionID = p_regionid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByArea(p_areaid INT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.AreaID = p_areaid
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfByArea(p_areaid INT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.AreaID = p_areaid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByKeyword(p_keyword VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND (s.Title LIKE CONCAT('%', p_keyword, '%') OR s.QuarterName LIKE CONCAT('%', p_keyword, '%') OR s.Address LIKE CONCAT('%', p_keyword, '%'))
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfKeyword(p_keyword VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND (s.Title LIKE CONCAT('%', p_keyword, '%') OR s.QuarterName LIKE CONCAT('%', p_keyword, '%') OR s.Address LIKE CONCAT('%', p_keyword, '%'));
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByLeiXing(p_leixing VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.LeiXing = p_leixing
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountByLeiXing(p_leixing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.LeiXing = p_leixing;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByRegionLeiXing(p_regionid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.RegionID = p_regionid AND s.LeiXing = p_leixing
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfHouseTypeAndRegionID(p_regionid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.RegionID = p_regionid AND s.LeiXing = p_leixing;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByAreaLeiXing(p_areaid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.AreaID = p_areaid AND s.LeiXing = p_leixing
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfHouseTypeAndAreaID(p_areaid INT, p_leixing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.AreaID = p_areaid AND s.LeiXing = p_leixing;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByHuXing(p_huxing VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.HuXing = p_huxing
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountByHuXing(p_huxing VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.HuXing = p_huxing;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByRegionHuXing(p_regionid INT, p_huxing VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.RegionID = p_regionid AND s.HuXing = p_huxing
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfHuXingRegion(p_huxing VARCHAR(20), p_regionid INT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.RegionID = p_regionid AND s.HuXing = p_huxing;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByAreaHuXing(p_areaid INT, p_huxing VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.AreaID = p_areaid AND s.HuXing = p_huxing
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfHuXingArea(p_huxing VARCHAR(20), p_areaid INT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.AreaID = p_areaid AND s.HuXing = p_huxing;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByPrice(p_p1 INT, p_p2 INT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.SellPrice >= p_p1 AND s.SellPrice < p_p2
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfPrice(p_price1 INT, p_price2 INT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.SellPrice >= p_price1 AND s.SellPrice < p_price2;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByPriceAndRegion(p_gid INT, p_p1 INT, p_p2 INT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.RegionID = p_gid AND s.SellPrice >= p_p1 AND s.SellPrice < p_p2
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfPriceRegion(p_regionid INT, p_price1 INT, p_price2 INT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.RegionID = p_regionid AND s.SellPrice >= p_price1 AND s.SellPrice < p_price2;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByPriceAndArea(p_aid INT, p_p1 INT, p_p2 INT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.AreaID = p_aid AND s.SellPrice >= p_p1 AND s.SellPrice < p_p2
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfPriceArea(p_areaid INT, p_price1 INT, p_price2 INT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.AreaID = p_areaid AND s.SellPrice >= p_price1 AND s.SellPrice < p_price2;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetSearchResult(p_regionid INT, p_huxing VARCHAR(20), p_price INT, p_date1 DATETIME, p_date2 DATETIME, p_keyword VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND (p_regionid = 0 OR s.RegionID = p_regionid) AND (IFNULL(p_huxing, '') = '' OR s.HuXing = p_huxing) AND (p_price = 0 OR s.SellPrice <= p_price) AND s.AddDate BETWEEN p_date1 AND p_date2 AND (IFNULL(p_keyword, '') = '' OR (s.Title LIKE CONCAT('%', p_keyword, '%') OR s.QuarterName LIKE CONCAT('%', p_keyword, '%') OR s.Address LIKE CONCAT('%', p_keyword, '%')))
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfSearchResult(p_regionid INT, p_huxing VARCHAR(20), p_price INT, p_date1 DATETIME, p_date2 DATETIME, p_keyword VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND (p_regionid = 0 OR s.RegionID = p_regionid) AND (IFNULL(p_huxing, '') = '' OR s.HuXing = p_huxing) AND (p_price = 0 OR s.SellPrice <= p_price) AND s.AddDate BETWEEN p_date1 AND p_date2 AND (IFNULL(p_keyword, '') = '' OR (s.Title LIKE CONCAT('%', p_keyword, '%') OR s.QuarterName LIKE CONCAT('%', p_keyword, '%') OR s.Address LIKE CONCAT('%', p_keyword, '%')));
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByUserType(p_isagent TINYINT(1))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND u.IsAgent = p_isagent
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfUserType(p_isagent TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND u.IsAgent = p_isagent;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByToday()
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.AddDate >= CURDATE()
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsByToday()
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = 1 AND s.AddDate >= CURDATE();
END;;

CREATE OR REPLACE PROCEDURE Sell_GetSomeTop(p_counts INT, p_istop TINYINT(1))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.IsTop = p_istop
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByTop(p_istop TINYINT(1))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsTop = p_istop
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsByTop(p_istop TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsTop = p_istop;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByRecom(p_recom TINYINT(1))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsRecom = p_recom
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsByRecom(p_recom TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsRecom = p_recom;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByAudited(p_isaud TINYINT(1))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = p_isaud
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountByAudited(p_isaud TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsAudited = p_isaud;
END;;

CREATE OR REPLACE PROCEDURE Sell_AuditedInfo(p_sellid BIGINT, p_isau TINYINT(1))
BEGIN
  UPDATE Sell SET IsAudited = p_isau WHERE SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetAllMonth()
BEGIN
  SELECT DISTINCT DATE_FORMAT(AddDate, '%Y-%m') AS YM FROM Sell ORDER BY YM DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByMonth(p_ym VARCHAR(20))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE DATE_FORMAT(s.AddDate, '%Y-%m') = p_ym
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsByMonth(p_ym VARCHAR(20))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE DATE_FORMAT(s.AddDate, '%Y-%m') = p_ym;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByID(p_keyword VARCHAR(10))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE (CAST(s.SellID AS CHAR) = p_keyword OR s.Number = p_keyword)
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsByID(p_keyword VARCHAR(10))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE (CAST(s.SellID AS CHAR) = p_keyword OR s.Number = p_keyword);
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByTitle(p_keyword VARCHAR(10))
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.Title LIKE CONCAT('%', p_keyword, '%')
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsByTitle(p_keyword VARCHAR(10))
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.Title LIKE CONCAT('%', p_keyword, '%');
END;;

CREATE OR REPLACE PROCEDURE Sell_GetByUserID(p_userid BIGINT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.UserID = p_userid
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsByUser(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetCountsOfUserAndIsSelled(p_isselled TINYINT(1), p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Sell s LEFT JOIN Users u ON u.UserID = s.UserID WHERE s.IsSelled = p_isselled AND s.UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetSomeByUserID(p_counts INT, p_userid BIGINT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.UserID = p_userid
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetSomeRecomByAgent(p_counts INT, p_userid BIGINT)
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.IsAgentRecom = 1 AND s.UserID = p_userid
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Sell_UpdateAgentRecom(p_isagentrecom TINYINT(1), p_sellid BIGINT)
BEGIN
  UPDATE Sell SET IsAgentRecom = p_isagentrecom WHERE SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_UpdateIsSelled(p_isselled TINYINT(1), p_sellid BIGINT)
BEGIN
  UPDATE Sell SET IsSelled = p_isselled WHERE SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_UpdateAddDate(p_adate DATETIME, p_sellid BIGINT)
BEGIN
  UPDATE Sell SET AddDate = p_adate WHERE SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetSomeIsSelled()
BEGIN
  SELECT s.*, s.RegionID AS sRegionID, s.AreaID AS sAreaID, r.RegionName, a.AreaName, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.Email, u.IsAgent
  FROM Sell s LEFT JOIN Region r ON r.RegionID = s.RegionID LEFT JOIN Area a ON a.AreaID = s.AreaID
  LEFT JOIN Users u ON u.UserID = s.UserID
  WHERE s.IsAudited = 1 AND s.IsSelled = 1
  ORDER BY s.IsTop DESC, s.AddDate DESC, s.SellID DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE Sell_GetTopDealShops()
BEGIN
  SELECT u.UserID, u.LoginAcc, u.RealName, sh.ShopID, COUNT(*) AS Counts
  FROM Sell s JOIN Users u ON u.UserID = s.UserID JOIN Shops sh ON sh.UserID = u.UserID
  WHERE s.IsSelled = 1
  GROUP BY u.UserID, u.LoginAcc, u.RealName, sh.ShopID ORDER BY Counts DESC, u.UserID LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_Add(p_userip VARCHAR(18), p_usercontent VARCHAR(500), p_adddate DATETIME, p_sellid BIGINT, p_userid BIGINT)
BEGIN
  INSERT INTO Sell_Comments (UserIP, UserContent, AddDate, SellID, UserID) VALUES (IFNULL(p_userip, ''), p_usercontent, p_adddate, p_sellid, p_userid);
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_Delete(p_scid INT)
BEGIN
  DELETE FROM Sell_Comments WHERE SCID = p_scid;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetSingle(p_scid INT)
BEGIN
  SELECT c.*, s.Title, u.LoginAcc, u.RealName
  FROM Sell_Comments c LEFT JOIN Sell s ON s.SellID = c.SellID LEFT JOIN Users u ON u.UserID = c.UserID
  WHERE c.SCID = p_scid;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetAll()
BEGIN
  SELECT c.*, s.Title, u.LoginAcc, u.RealName
  FROM Sell_Comments c LEFT JOIN Sell s ON s.SellID = c.SellID LEFT JOIN Users u ON u.UserID = c.UserID
  ORDER BY c.SCID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM Sell_Comments;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetSomeComments(p_counts INT)
BEGIN
  SELECT c.*, s.Title, u.LoginAcc, u.RealName
  FROM Sell_Comments c LEFT JOIN Sell s ON s.SellID = c.SellID LEFT JOIN Users u ON u.UserID = c.UserID
  ORDER BY c.SCID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetBySellID(p_sellid BIGINT)
BEGIN
  SELECT c.*, s.Title, u.LoginAcc, u.RealName
  FROM Sell_Comments c LEFT JOIN Sell s ON s.SellID = c.SellID LEFT JOIN Users u ON u.UserID = c.UserID
  WHERE c.SellID = p_sellid ORDER BY c.SCID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetByUserID(p_userid BIGINT)
BEGIN
  SELECT c.*, s.Title, u.LoginAcc, u.RealName
  FROM Sell_Comments c LEFT JOIN Sell s ON s.SellID = c.SellID LEFT JOIN Users u ON u.UserID = c.UserID
  WHERE c.UserID = p_userid OR s.UserID = p_userid ORDER BY c.SCID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetCountsOfUser(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Sell_Comments c LEFT JOIN Sell s ON s.SellID = c.SellID WHERE c.UserID = p_userid OR s.UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Sell_Comments_GetCountsOfSellID(p_sellid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Sell_Comments WHERE SellID = p_sellid;
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_Add(p_keyword VARCHAR(50), p_counts INT, p_searchdate DATETIME)
BEGIN
  INSERT INTO Sell_SearchRecord (KeyWord, Counts, SearchDate) VALUES (p_keyword, p_counts, p_searchdate);
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_Delete(p_id INT)
BEGIN
  DELETE FROM Sell_SearchRecord WHERE ID = p_id;
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_GetAll()
BEGIN
  SELECT * FROM Sell_SearchRecord ORDER BY SearchDate DESC, ID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_GetSingle(p_keyword VARCHAR(20))
BEGIN
  SELECT * FROM Sell_SearchRecord WHERE KeyWord = p_keyword;
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_GetByCounts()
BEGIN
  SELECT * FROM Sell_SearchRecord ORDER BY Counts DESC, ID DESC;
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_GetHot()
BEGIN
  SELECT * FROM Sell_SearchRecord ORDER BY Counts DESC, ID DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_UpdateCountsOfKeyword(p_searchdate DATETIME, p_keyword VARCHAR(50))
BEGIN
  UPDATE Sell_SearchRecord SET Counts = Counts + 1, SearchDate = p_searchdate WHERE KeyWord = p_keyword;
END;;

CREATE OR REPLACE PROCEDURE Sell_SearchRecord_ValidateKeywordInOnDay(p_keyword VARCHAR(50))
BEGIN
  SELECT * FROM Sell_SearchRecord WHERE KeyWord = p_keyword AND DATE(SearchDate) = CURDATE();
END;;

DELIMITER ;
