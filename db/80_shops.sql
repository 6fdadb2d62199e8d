-- Agents and their shops: the Shops, Users_Msg and Shops_WT tables, the procedures of ShopProvider,
-- MsgProvider and WeiTouProvider
DROP TABLE IF EXISTS Shops;
CREATE TABLE Shops (
  ShopID BIGINT AUTO_INCREMENT PRIMARY KEY,
  RegionID INT NOT NULL DEFAULT 0,
  UserID BIGINT NOT NULL,
  Company VARCHAR(100) NOT NULL DEFAULT '',
  Address VARCHAR(100) NOT NULL DEFAULT '',
  Intro TEXT,
  BPic VARCHAR(200) NOT NULL DEFAULT '',
  SPic VARCHAR(200) NOT NULL DEFAULT '',
  IsRecom BOOL NOT NULL DEFAULT 0,
  IsRecomEndDate VARCHAR(50) NOT NULL DEFAULT '',
  Clicked BIGINT NOT NULL DEFAULT 0,
  KEY ix_shops_userid (UserID)
);

DROP TABLE IF EXISTS Users_Msg;
CREATE TABLE Users_Msg (
  MsgID BIGINT AUTO_INCREMENT PRIMARY KEY,
  Email VARCHAR(100) NOT NULL DEFAULT '',
  Msg TEXT,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL,
  IsRead BOOL NOT NULL DEFAULT 0,
  KEY ix_msg_userid (UserID)
);

DROP TABLE IF EXISTS Shops_WT;
CREATE TABLE Shops_WT (
  WTID BIGINT AUTO_INCREMENT PRIMARY KEY,
  UserID BIGINT NOT NULL,
  FirstName VARCHAR(50) NOT NULL DEFAULT '',
  Tel VARCHAR(50) NOT NULL DEFAULT '',
  Email VARCHAR(100) NOT NULL DEFAULT '',
  Regions VARCHAR(100) NOT NULL DEFAULT '',
  Price VARCHAR(50) NOT NULL DEFAULT '',
  Content TEXT,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsRead BOOL NOT NULL DEFAULT 0,
  KEY ix_wt_userid (UserID)
);

DELIMITER ;;

-- ShopProvider ----------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE Shops_Add(p_regionid INT, p_userid BIGINT, p_company VARCHAR(100), p_address VARCHAR(100),
  p_intro TEXT, p_bpic VARCHAR(200), p_spic VARCHAR(200), p_isrecom TINYINT(1), p_isrecomenddate VARCHAR(50), p_clicked BIGINT)
BEGIN
  INSERT INTO Shops (RegionID, UserID, Company, Address, Intro, BPic, SPic, IsRecom, IsRecomEndDate, Clicked)
  VALUES (IFNULL(p_regionid,0), p_userid, IFNULL(p_company,''), IFNULL(p_address,''), IFNULL(p_intro,''), IFNULL(p_bpic,''),
    IFNULL(p_spic,''), IFNULL(p_isrecom,0), IFNULL(p_isrecomenddate,''), IFNULL(p_clicked,0));
END;;

CREATE OR REPLACE PROCEDURE Shops_Delete(p_shopid BIGINT)
BEGIN
  DELETE FROM Shops WHERE ShopID = p_shopid;
END;;

CREATE OR REPLACE PROCEDURE Shops_Update(p_regionid INT, p_userid BIGINT, p_company VARCHAR(100), p_address VARCHAR(100),
  p_intro TEXT, p_bpic VARCHAR(200), p_spic VARCHAR(200), p_isrecom TINYINT(1), p_isrecomenddate VARCHAR(50), p_clicked BIGINT,
  p_shopid BIGINT)
BEGIN
  UPDATE Shops SET RegionID = p_regionid, UserID = p_userid, Company = IFNULL(p_company,''), Address = IFNULL(p_address,''),
    Intro = IFNULL(p_intro,''), BPic = IFNULL(p_bpic,''), SPic = IFNULL(p_spic,''), IsRecom = p_isrecom,
    IsRecomEndDate = IFNULL(p_isrecomenddate,''), Clicked = p_clicked
  WHERE ShopID = p_shopid;
END;;

CREATE OR REPLACE PROCEDURE Shops_UpdateSomeInfo(p_regionid INT, p_userid BIGINT, p_company VARCHAR(100), p_address VARCHAR(100),
  p_intro TEXT, p_bpic VARCHAR(200), p_spic VARCHAR(200), p_shopid BIGINT)
BEGIN
  UPDATE Shops SET RegionID = p_regionid, Company = IFNULL(p_company,''), Address = IFNULL(p_address,''),
    Intro = IFNULL(p_intro,''), BPic = IFNULL(p_bpic,''), SPic = IFNULL(p_spic,'')
  WHERE ShopID = p_shopid AND UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetAll()
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s LEFT JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID ORDER BY s.ShopID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM Shops;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetSome(p_counts INT)
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID ORDER BY s.ShopID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetSingle(p_shopid BIGINT)
BEGIN
  SELECT s.*, g.RegionName FROM Shops s LEFT JOIN Region g ON g.RegionID = s.RegionID WHERE s.ShopID = p_shopid;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetShopByUserID(p_userid BIGINT)
BEGIN
  SELECT s.*, g.RegionName FROM Shops s LEFT JOIN Region g ON g.RegionID = s.RegionID WHERE s.UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetShopIDByUserID(p_userid BIGINT)
BEGIN
  SELECT ShopID FROM Shops WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetHotShop()
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID ORDER BY s.Clicked DESC, s.ShopID DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetSomeHotShop(p_counts INT)
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID ORDER BY s.Clicked DESC, s.ShopID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetActiveShop(p_counts INT)
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.AgentScore, u.LoginCounts, g.RegionName FROM Shops s
    JOIN Users u ON u.UserID = s.UserID LEFT JOIN Region g ON g.RegionID = s.RegionID
    ORDER BY u.LoginCounts DESC, s.ShopID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetRecomShop()
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s LEFT JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID WHERE s.IsRecom = 1 ORDER BY s.ShopID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetCountsOfRecomShop()
BEGIN
  SELECT COUNT(*) FROM Shops WHERE IsRecom = 1;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetSomeRecomShop(p_counts INT)
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID WHERE s.IsRecom = 1 ORDER BY s.ShopID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetSomeRecomShopAndRegion(p_counts INT, p_gid INT)
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID WHERE s.IsRecom = 1 AND s.RegionID = p_gid
    ORDER BY s.ShopID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetAllRecomShop()
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.AgentScore, u.LoginCounts, g.RegionName FROM Shops s
    JOIN Users u ON u.UserID = s.UserID LEFT JOIN Region g ON g.RegionID = s.RegionID
    WHERE s.IsRecom = 1 ORDER BY s.ShopID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetShopByRegion(p_regionid INT)
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.AgentScore, u.LoginCounts, g.RegionName FROM Shops s
    JOIN Users u ON u.UserID = s.UserID LEFT JOIN Region g ON g.RegionID = s.RegionID
    WHERE s.RegionID = p_regionid ORDER BY s.ShopID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetCountsOfShopByRegion(p_regionid INT)
BEGIN
  SELECT COUNT(*) FROM Shops s JOIN Users u ON u.UserID = s.UserID WHERE s.RegionID = p_regionid;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetPicByUserID(p_userid BIGINT)
BEGIN
  SELECT SPic, BPic FROM Shops WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Shops_UpdateClicked(p_id BIGINT)
BEGIN
  UPDATE Shops SET Clicked = Clicked + 1 WHERE ShopID = p_id;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetSearchResult(p_kw VARCHAR(50))
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, u.Tel, u.Mobile, u.AgentScore, u.LoginCounts, g.RegionName FROM Shops s
    JOIN Users u ON u.UserID = s.UserID LEFT JOIN Region g ON g.RegionID = s.RegionID
    WHERE s.Company LIKE CONCAT('%', p_kw, '%') OR s.Address LIKE CONCAT('%', p_kw, '%')
      OR u.RealName LIKE CONCAT('%', p_kw, '%') OR u.LoginAcc LIKE CONCAT('%', p_kw, '%')
    ORDER BY s.ShopID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetCountsOfSearchResult(p_kw VARCHAR(50))
BEGIN
  SELECT COUNT(*) FROM Shops s JOIN Users u ON u.UserID = s.UserID
    WHERE s.Company LIKE CONCAT('%', p_kw, '%') OR s.Address LIKE CONCAT('%', p_kw, '%')
      OR u.RealName LIKE CONCAT('%', p_kw, '%') OR u.LoginAcc LIKE CONCAT('%', p_kw, '%');
END;;

CREATE OR REPLACE PROCEDURE Shops_QueryShop(p_loginacc VARCHAR(100))
BEGIN
  SELECT s.*, u.LoginAcc, u.RealName, g.RegionName FROM Shops s JOIN Users u ON u.UserID = s.UserID
    LEFT JOIN Region g ON g.RegionID = s.RegionID WHERE u.LoginAcc LIKE CONCAT('%', p_loginacc, '%') ORDER BY s.ShopID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shop_UpdateRecom(p_id BIGINT, p_isrecom TINYINT(1), p_enddate VARCHAR(50))
BEGIN
  UPDATE Shops SET IsRecom = p_isrecom, IsRecomEndDate = IFNULL(p_enddate,'') WHERE ShopID = p_id;
END;;

CREATE OR REPLACE PROCEDURE Shop_GetIsRecomByShopID(p_shopid BIGINT)
BEGIN
  SELECT IsRecom, IsRecomEndDate FROM Shops WHERE ShopID = p_shopid;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetShopPic(p_uid BIGINT)
BEGIN
  SELECT SPic, BPic FROM Shops WHERE UserID = p_uid;
END;;

CREATE OR REPLACE PROCEDURE Shops_GetRegionNameByShopID(p_shopid BIGINT)
BEGIN
  SELECT g.RegionName FROM Shops s JOIN Region g ON g.RegionID = s.RegionID WHERE s.ShopID = p_shopid;
END;;

-- MsgProvider: messages visitors send to an agent's shop --------------------------------------------------------
CREATE OR REPLACE PROCEDURE Users_Msg_Add(p_email VARCHAR(100), p_msg TEXT, p_adddate DATETIME, p_userid BIGINT, p_isread TINYINT(1))
BEGIN
  INSERT INTO Users_Msg (Email, Msg, AddDate, UserID, IsRead)
  VALUES (IFNULL(p_email,''), IFNULL(p_msg,''), IFNULL(p_adddate,NOW()), p_userid, IFNULL(p_isread,0));
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_Delte(p_msgid BIGINT)
BEGIN
  DELETE FROM Users_Msg WHERE MsgID = p_msgid;
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_GetAll()
BEGIN
  SELECT m.*, u.LoginAcc, u.RealName FROM Users_Msg m LEFT JOIN Users u ON u.UserID = m.UserID ORDER BY m.MsgID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_GetSingle(p_msgid BIGINT)
BEGIN
  SELECT * FROM Users_Msg WHERE MsgID = p_msgid;
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_GetByUserID(p_userid BIGINT)
BEGIN
  SELECT * FROM Users_Msg WHERE UserID = p_userid ORDER BY MsgID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_GetByIsRead(p_userid BIGINT, p_isread TINYINT(1))
BEGIN
  SELECT * FROM Users_Msg WHERE UserID = p_userid AND IsRead = p_isread ORDER BY MsgID DESC;
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_GetCountsOfByUserID(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Users_Msg WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_GetCountsOfByUserIDAndIsRead(p_userid BIGINT, p_isread TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Users_Msg WHERE UserID = p_userid AND IsRead = p_isread;
END;;

CREATE OR REPLACE PROCEDURE Users_Msg_UpdateIsRead(p_isread TINYINT(1), p_msgid BIGINT)
BEGIN
  UPDATE Users_Msg SET IsRead = p_isread WHERE MsgID = p_msgid;
END;;

-- WeiTouProvider: clients' commissions (委托) to an agent ---------------------------------------------------------
CREATE OR REPLACE PROCEDURE Shops_WT_Add(p_userid BIGINT, p_firstname VARCHAR(50), p_tel VARCHAR(50), p_email VARCHAR(100),
  p_regions VARCHAR(100), p_price VARCHAR(50), p_content TEXT, p_adddate DATETIME, p_isread TINYINT(1))
BEGIN
  INSERT INTO Shops_WT (UserID, FirstName, Tel, Email, Regions, Price, Content, AddDate, IsRead)
  VALUES (p_userid, IFNULL(p_firstname,''), IFNULL(p_tel,''), IFNULL(p_email,''), IFNULL(p_regions,''), IFNULL(p_price,''),
    IFNULL(p_content,''), IFNULL(p_adddate,NOW()), IFNULL(p_isread,0));
END;;

CREATE OR REPLACE PROCEDURE Shops_WT_Delete(p_wtid BIGINT)
BEGIN
  DELETE FROM Shops_WT WHERE WTID = p_wtid;
END;;

CREATE OR REPLACE PROCEDURE Shops_WT_GetAll()
BEGIN
  SELECT w.*, u.LoginAcc, u.RealName FROM Shops_WT w LEFT JOIN Users u ON u.UserID = w.UserID ORDER BY w.WTID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_WT_GetSingle(p_wtid BIGINT)
BEGIN
  SELECT * FROM Shops_WT WHERE WTID = p_wtid;
END;;

CREATE OR REPLACE PROCEDURE Shops_WT_GetByUserID(p_userid BIGINT)
BEGIN
  SELECT * FROM Shops_WT WHERE UserID = p_userid ORDER BY WTID DESC;
END;;

CREATE OR REPLACE PROCEDURE Shops_WT_GetCountsOfByUserID(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Shops_WT WHERE UserID = p_userid;
END;;

CREATE OR REPLACE PROCEDURE Shops_WT_GetCountsOfByUserIDAndIsRead(p_userid BIGINT, p_isread TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM Shops_WT WHERE UserID = p_userid AND IsRead = p_isread;
END;;

CREATE OR REPLACE PROCEDURE Shops_WT_UpdateIsRead(p_isread TINYINT(1), p_wtid BIGINT)
BEGIN
  UPDATE Shops_WT SET IsRead = p_isread WHERE WTID = p_wtid;
END;;

DELIMITER ;
