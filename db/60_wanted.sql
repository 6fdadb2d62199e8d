-- Wanted ads: want-to-rent (QiuZu, QiuZuProvider: Rent_QiuZu_*) and want-to-buy (Buy, BuyProvider: Buy_*)
DROP TABLE IF EXISTS QiuZu;
CREATE TABLE QiuZu (
  QZID BIGINT AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(80) NOT NULL DEFAULT '',
  Details TEXT,
  Region VARCHAR(50) NOT NULL DEFAULT '',
  HuXing VARCHAR(50) NOT NULL DEFAULT '',
  LeiXing VARCHAR(20) NOT NULL DEFAULT '',
  Floors VARCHAR(50) NOT NULL DEFAULT '',
  RentPrice VARCHAR(100) NOT NULL DEFAULT '',
  AvaiDate VARCHAR(50) NOT NULL DEFAULT '',
  UserID BIGINT NOT NULL DEFAULT 0,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsAudited BOOL NOT NULL DEFAULT 0,
  IsRecom BOOL NOT NULL DEFAULT 0,
  Clicked BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(20) NOT NULL DEFAULT '',
  IsRecomEndDate VARCHAR(25) NOT NULL DEFAULT '',
  KEY ix_qiuzu_user (UserID)
);

DROP TABLE IF EXISTS Buy;
CREATE TABLE Buy (
  QGID BIGINT AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(80) NOT NULL DEFAULT '',
  Details TEXT,
  Region VARCHAR(50) NOT NULL DEFAULT '',
  HuXing VARCHAR(50) NOT NULL DEFAULT '',
  LeiXing VARCHAR(20) NOT NULL DEFAULT '',
  Floors VARCHAR(50) NOT NULL DEFAULT '',
  SellPrice VARCHAR(100) NOT NULL DEFAULT '',
  AvaiDate VARCHAR(50) NOT NULL DEFAULT '',
  UserID BIGINT NOT NULL DEFAULT 0,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  IsAudited BOOL NOT NULL DEFAULT 0,
  IsRecom BOOL NOT NULL DEFAULT 0,
  Clicked BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(20) NOT NULL DEFAULT '',
  IsRecomEndDate VARCHAR(25) NOT NULL DEFAULT '',
  FCZ VARCHAR(20) NOT NULL DEFAULT '',
  FangWei VARCHAR(50) NOT NULL DEFAULT '',
  HouseAge VARCHAR(50) NOT NULL DEFAULT '',
  HouseSize VARCHAR(50) NOT NULL DEFAULT '',
  KEY ix_buy_user (UserID)
);

DELIMITER ;;

-- QiuZuProvider
CREATE OR REPLACE PROCEDURE Rent_QiuZu_Add(p_title VARCHAR(80), p_details TEXT, p_region VARCHAR(50), p_huxing VARCHAR(50), p_leixing VARCHAR(20), p_floors VARCHAR(50), p_rentprice VARCHAR(100), p_avaidate VARCHAR(50), p_userid BIGINT, p_adddate DATETIME, p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_clicked BIGINT, p_userip VARCHAR(20), p_isrecomenddate VARCHAR(25))
BEGIN
  INSERT INTO QiuZu (Title, Details, Region, HuXing, LeiXing, Floors, RentPrice, AvaiDate, UserID, AddDate, IsAudited, IsRecom, Clicked, UserIP, IsRecomEndDate)
  VALUES (p_title, p_details, p_region, p_huxing, p_leixing, p_floors, p_rentprice, p_avaidate, p_userid, p_adddate, p_isaudited, p_isrecom, p_clicked, p_userip, p_isrecomenddate);
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_Update(p_title VARCHAR(80), p_details TEXT, p_region VARCHAR(50), p_huxing VARCHAR(50), p_leixing VARCHAR(20), p_floors VARCHAR(50), p_rentprice VARCHAR(100), p_avaidate VARCHAR(50), p_userid BIGINT, p_adddate DATETIME, p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_clicked BIGINT, p_userip VARCHAR(20), p_isrecomenddate VARCHAR(25), p_qzid BIGINT)
BEGIN
  UPDATE QiuZu SET Title = p_title, Details = p_details, Region = p_region, HuXing = p_huxing, LeiXing = p_leixing, Floors = p_floors, RentPrice = p_rentprice, AvaiDate = p_avaidate, UserID = p_userid, AddDate = p_adddate, IsAudited = p_isaudited, IsRecom = p_isrecom, Clicked = p_clicked, UserIP = p_userip, IsRecomEndDate = p_isrecomenddate
  WHERE QZID = p_qzid;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_UpdateClick(p_qzid BIGINT)
BEGIN
  UPDATE QiuZu SET Clicked = Clicked + 1 WHERE QZID = p_qzid;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_Delete(p_qzid BIGINT)
BEGIN
  DELETE FROM QiuZu WHERE QZID = p_qzid;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetSingle(p_qzid BIGINT)
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM QiuZu t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.QZID = p_qzid;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetAll()
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM QiuZu t LEFT JOIN Users u ON u.UserID = t.UserID ORDER BY t.AddDate DESC, t.QZID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetByAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM QiuZu t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.IsAudited = p_isaudited ORDER BY t.AddDate DESC, t.QZID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_AuditedInfo(p_isaudited TINYINT(1), p_id BIGINT)
BEGIN
  UPDATE QiuZu SET IsAudited = p_isaudited WHERE QZID = p_id;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetByIsRecom(p_isrecom TINYINT(1))
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM QiuZu t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.IsRecom = p_isrecom ORDER BY t.AddDate DESC, t.QZID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetByUser(p_userid BIGINT)
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM QiuZu t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.UserID = p_userid ORDER BY t.AddDate DESC, t.QZID DESC;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetCountsOfRecom()
BEGIN
  SELECT COUNT(*) FROM QiuZu WHERE IsRecom = 1;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetCountsOfAudited()
BEGIN
  SELECT COUNT(*) FROM QiuZu WHERE IsAudited = 0;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM QiuZu;
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetCountsByToday()
BEGIN
  SELECT COUNT(*) FROM QiuZu WHERE DATE(AddDate) = CURDATE();
END;;

CREATE OR REPLACE PROCEDURE Rent_QiuZu_GetCountsByUser(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM QiuZu WHERE UserID = p_userid;
END;;

-- BuyProvider
CREATE OR REPLACE PROCEDURE Buy_Add(p_title VARCHAR(80), p_details TEXT, p_region VARCHAR(50), p_huxing VARCHAR(50), p_leixing VARCHAR(20), p_floors VARCHAR(50), p_sellprice VARCHAR(100), p_avaidate VARCHAR(50), p_userid BIGINT, p_adddate DATETIME, p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_clicked BIGINT, p_userip VARCHAR(20), p_isrecomenddate VARCHAR(25), p_fcz VARCHAR(20), p_fangwei VARCHAR(50), p_houseage VARCHAR(50), p_housesize VARCHAR(50))
BEGIN
  INSERT INTO Buy (Title, Details, Region, HuXing, LeiXing, Floors, SellPrice, AvaiDate, UserID, AddDate, IsAudited, IsRecom, Clicked, UserIP, IsRecomEndDate, FCZ, FangWei, HouseAge, HouseSize)
  VALUES (p_title, p_details, p_region, p_huxing, p_leixing, p_floors, p_sellprice, p_avaidate, p_userid, p_adddate, p_isaudited, p_isrecom, p_clicked, p_userip, p_isrecomenddate, p_fcz, p_fangwei, p_houseage, p_housesize);
END;;

CREATE OR REPLACE PROCEDURE Buy_Update(p_title VARCHAR(80), p_details TEXT, p_region VARCHAR(50), p_huxing VARCHAR(50), p_leixing VARCHAR(20), p_floors VARCHAR(50), p_sellprice VARCHAR(100), p_avaidate VARCHAR(50), p_userid BIGINT, p_adddate DATETIME, p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_clicked BIGINT, p_userip VARCHAR(20), p_isrecomenddate VARCHAR(25), p_fcz VARCHAR(20), p_fangwei VARCHAR(50), p_houseage VARCHAR(50), p_housesize VARCHAR(50), p_qgid BIGINT)
BEGIN
  UPDATE Buy SET Title = p_title, Details = p_details, Region = p_region, HuXing = p_huxing, LeiXing = p_leixing, Floors = p_floors, SellPrice = p_sellprice, AvaiDate = p_avaidate, UserID = p_userid, AddDate = p_adddate, IsAudited = p_isaudited, IsRecom = p_isrecom, Clicked = p_clicked, UserIP = p_userip, IsRecomEndDate = p_isrecomenddate, FCZ = p_fcz, FangWei = p_fangwei, HouseAge = p_houseage, HouseSize = p_housesize
  WHERE QGID = p_qgid;
END;;

CREATE OR REPLACE PROCEDURE Buy_UpdateClick(p_qgid BIGINT)
BEGIN
  UPDATE Buy SET Clicked = Clicked + 1 WHERE QGID = p_qgid;
END;;

CREATE OR REPLACE PROCEDURE Buy_Delete(p_qgid BIGINT)
BEGIN
  DELETE FROM Buy WHERE QGID = p_qgid;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetSingle(p_qgid BIGINT)
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM Buy t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.QGID = p_qgid;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetAll()
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM Buy t LEFT JOIN Users u ON u.UserID = t.UserID ORDER BY t.AddDate DESC, t.QGID DESC;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetByAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM Buy t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.IsAudited = p_isaudited ORDER BY t.AddDate DESC, t.QGID DESC;
END;;

CREATE OR REPLACE PROCEDURE Buy_AuditedInfo(p_isaudited TINYINT(1), p_id BIGINT)
BEGIN
  UPDATE Buy SET IsAudited = p_isaudited WHERE QGID = p_id;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetByIsRecom(p_isrecom TINYINT(1))
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM Buy t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.IsRecom = p_isrecom ORDER BY t.AddDate DESC, t.QGID DESC;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetByUser(p_userid BIGINT)
BEGIN
  SELECT t.*, u.LoginAcc, u.RealName, u.Email, u.QQ, u.Tel, u.Mobile FROM Buy t LEFT JOIN Users u ON u.UserID = t.UserID WHERE t.UserID = p_userid ORDER BY t.AddDate DESC, t.QGID DESC;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetCountsOfRecom()
BEGIN
  SELECT COUNT(*) FROM Buy WHERE IsRecom = 1;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetCountsOfAudited()
BEGIN
  SELECT COUNT(*) FROM Buy WHERE IsAudited = 0;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM Buy;
END;;

CREATE OR REPLACE PROCEDURE Buy_GetCountsByToday()
BEGIN
  SELECT COUNT(*) FROM Buy WHERE DATE(AddDate) = CURDATE();
END;;

CREATE OR REPLACE PROCEDURE Buy_GetCountsByUser(p_userid BIGINT)
BEGIN
  SELECT COUNT(*) FROM Buy WHERE UserID = p_userid;
END;;

DELIMITER ;
