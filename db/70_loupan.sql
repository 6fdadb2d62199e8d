-- New developments: LouPan, its pictures, floor plans (户型), comments and group-buy sign-ups (团购),
-- with the procedures of LouPanProvider, LouPanPicProvider, LouPanHuXingProvider, LouPanCommProvider and TGProvider.
-- Public lists by region, area and keyword show audited developments only; LouPan_GetAll is every development
-- (the admin list, and the count that AddHouse checks against the free version's limit of 10).

DROP TABLE IF EXISTS LouPan_TG;
DROP TABLE IF EXISTS LouPan_Comm;
DROP TABLE IF EXISTS LouPan_HuXing;
DROP TABLE IF EXISTS LouPan_Pic;
DROP TABLE IF EXISTS LouPan;

CREATE TABLE LouPan (
  LPID BIGINT AUTO_INCREMENT PRIMARY KEY,
  LPName VARCHAR(30) NOT NULL DEFAULT '',
  LPAddress VARCHAR(100) NOT NULL DEFAULT '',
  LPIntro TEXT,
  LPPrice INT NOT NULL DEFAULT 0,
  RegionID INT NOT NULL DEFAULT 0,
  AreaID INT NOT NULL DEFAULT 0,
  KaiFaShang VARCHAR(100) NOT NULL DEFAULT '',
  Schools VARCHAR(200) NOT NULL DEFAULT '',
  LeiXing VARCHAR(30) NOT NULL DEFAULT '',
  DiTei VARCHAR(200) NOT NULL DEFAULT '',
  Bus VARCHAR(300) NOT NULL DEFAULT '',
  Shopping VARCHAR(300) NOT NULL DEFAULT '',
  Hospital VARCHAR(200) NOT NULL DEFAULT '',
  VideoUrl VARCHAR(300) NOT NULL DEFAULT '',
  IsAudited BOOL NOT NULL DEFAULT 0,
  IsRecom BOOL NOT NULL DEFAULT 0,
  Uploader VARCHAR(50) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(20) NOT NULL DEFAULT '',
  Clicked INT NOT NULL DEFAULT 0,
  SPic VARCHAR(255) NOT NULL DEFAULT '',
  BPic VARCHAR(255) NOT NULL DEFAULT '',
  JinDu VARCHAR(20) NOT NULL DEFAULT '',
  KaiPanDate VARCHAR(15) NOT NULL DEFAULT '',
  JiaoFangDate VARCHAR(15) NOT NULL DEFAULT '',
  AllSize VARCHAR(50) NOT NULL DEFAULT '',
  AllCounts VARCHAR(20) NOT NULL DEFAULT '',
  KeShou VARCHAR(20) NOT NULL DEFAULT '',
  RongJi VARCHAR(10) NOT NULL DEFAULT '',
  CheWei VARCHAR(50) NOT NULL DEFAULT '',
  LuHua VARCHAR(10) NOT NULL DEFAULT '',
  WuYe VARCHAR(200) NOT NULL DEFAULT '',
  GuangLiFei VARCHAR(50) NOT NULL DEFAULT '',
  ShouLouAddress VARCHAR(300) NOT NULL DEFAULT '',
  ShouLouTel VARCHAR(100) NOT NULL DEFAULT '',
  MapUrl VARCHAR(400) NOT NULL DEFAULT '',
  BBSUrl VARCHAR(400) NOT NULL DEFAULT '',
  KEY ix_loupan_name (LPName)
);

CREATE TABLE LouPan_Pic (
  PicID BIGINT AUTO_INCREMENT PRIMARY KEY,
  LPID BIGINT NOT NULL DEFAULT 0,
  SPic VARCHAR(300) NOT NULL DEFAULT '',
  BPic VARCHAR(300) NOT NULL DEFAULT '',
  Uploader VARCHAR(50) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(20) NOT NULL DEFAULT '',
  KEY ix_lppic_lp (LPID)
);

CREATE TABLE LouPan_HuXing (
  HXID BIGINT AUTO_INCREMENT PRIMARY KEY,
  LPID BIGINT NOT NULL DEFAULT 0,
  HXSPic VARCHAR(300) NOT NULL DEFAULT '',
  HXBPic VARCHAR(300) NOT NULL DEFAULT '',
  Uploader VARCHAR(50) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(20) NOT NULL DEFAULT '',
  KEY ix_lphx_lp (LPID)
);

CREATE TABLE LouPan_Comm (
  ComID INT AUTO_INCREMENT PRIMARY KEY,
  LPID BIGINT NOT NULL DEFAULT 0,
  UserContent VARCHAR(500) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UserID BIGINT NOT NULL DEFAULT 0,
  UserIP VARCHAR(18) NOT NULL DEFAULT '',
  IsAudited BOOL NOT NULL DEFAULT 0,
  KEY ix_lpcomm_lp (LPID)
);

CREATE TABLE LouPan_TG (
  TGID INT AUTO_INCREMENT PRIMARY KEY,
  LPID INT NOT NULL DEFAULT 0,
  UserID BIGINT NOT NULL DEFAULT 0,
  UName VARCHAR(20) NOT NULL DEFAULT '',
  HuXing VARCHAR(50) NOT NULL DEFAULT '',
  UTel VARCHAR(50) NOT NULL DEFAULT '',
  UAddress VARCHAR(100) NOT NULL DEFAULT '',
  UQQ VARCHAR(20) NOT NULL DEFAULT '',
  UMail VARCHAR(50) NOT NULL DEFAULT '',
  UType VARCHAR(20) NOT NULL DEFAULT '',
  UMsg TEXT,
  AddDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_lptg_lp (LPID),
  KEY ix_lptg_user (UserID)
);

DELIMITER ;;

-- LouPanProvider

CREATE OR REPLACE PROCEDURE LouPan_Add(p_lpname VARCHAR(30), p_lpaddress VARCHAR(100), p_lpintro TEXT, p_lpprice INT, p_regionid INT, p_areaid INT, p_kaifashang VARCHAR(100), p_schools VARCHAR(200), p_leixing VARCHAR(30), p_ditei VARCHAR(200), p_bus VARCHAR(300), p_shopping VARCHAR(300), p_hospital VARCHAR(200), p_videourl VARCHAR(300), p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_uploader VARCHAR(50), p_adddate DATETIME, p_userid BIGINT, p_userip VARCHAR(20), p_clicked INT, p_spic VARCHAR(255), p_bpic VARCHAR(255), p_jindu VARCHAR(20), p_kaipandate VARCHAR(15), p_jiaofangdate VARCHAR(15), p_allsize VARCHAR(50), p_allcounts VARCHAR(20), p_keshou VARCHAR(20), p_rongji VARCHAR(10), p_chewei VARCHAR(50), p_luhua VARCHAR(10), p_wuye VARCHAR(200), p_guanglifei VARCHAR(50), p_shoulouaddress VARCHAR(300), p_shouloutel VARCHAR(100), p_mapurl VARCHAR(400), p_bbsurl VARCHAR(400))
BEGIN
  INSERT INTO LouPan (LPName, LPAddress, LPIntro, LPPrice, RegionID, AreaID, KaiFaShang, Schools, LeiXing, DiTei, Bus, Shopping, Hospital, VideoUrl, IsAudited, IsRecom, Uploader, AddDate, UserID, UserIP, Clicked, SPic, BPic, JinDu, KaiPanDate, JiaoFangDate, AllSize, AllCounts, KeShou, RongJi, CheWei, LuHua, WuYe, GuangLiFei, ShouLouAddress, ShouLouTel, MapUrl, BBSUrl)
  VALUES (p_lpname, p_lpaddress, p_lpintro, p_lpprice, p_regionid, p_areaid, p_kaifashang, p_schools, p_leixing, p_ditei, p_bus, p_shopping, p_hospital, p_videourl, p_isaudited, p_isrecom, p_uploader, p_adddate, p_userid, p_userip, p_clicked, p_spic, p_bpic, p_jindu, p_kaipandate, p_jiaofangdate, p_allsize, p_allcounts, p_keshou, p_rongji, p_chewei, p_luhua, p_wuye, p_guanglifei, p_shoulouaddress, p_shouloutel, p_mapurl, p_bbsurl);
END;;

CREATE OR REPLACE PROCEDURE LouPan_Update(p_lpname VARCHAR(30), p_lpaddress VARCHAR(100), p_lpintro TEXT, p_lpprice INT, p_regionid INT, p_areaid INT, p_kaifashang VARCHAR(100), p_schools VARCHAR(200), p_leixing VARCHAR(30), p_ditei VARCHAR(200), p_bus VARCHAR(300), p_shopping VARCHAR(300), p_hospital VARCHAR(200), p_videourl VARCHAR(300), p_isaudited TINYINT(1), p_isrecom TINYINT(1), p_uploader VARCHAR(50), p_adddate DATETIME, p_userid BIGINT, p_userip VARCHAR(20), p_clicked INT, p_spic VARCHAR(255), p_bpic VARCHAR(255), p_jindu VARCHAR(20), p_kaipandate VARCHAR(15), p_jiaofangdate VARCHAR(15), p_allsize VARCHAR(50), p_allcounts VARCHAR(20), p_keshou VARCHAR(20), p_rongji VARCHAR(10), p_chewei VARCHAR(50), p_luhua VARCHAR(10), p_wuye VARCHAR(200), p_guanglifei VARCHAR(50), p_shoulouaddress VARCHAR(300), p_shouloutel VARCHAR(100), p_mapurl VARCHAR(400), p_bbsurl VARCHAR(400), p_lpid BIGINT)
BEGIN
  UPDATE LouPan SET LPName = p_lpname, LPAddress = p_lpaddress, LPIntro = p_lpintro, LPPrice = p_lpprice, RegionID = p_regionid, AreaID = p_areaid, KaiFaShang = p_kaifashang, Schools = p_schools, LeiXing = p_leixing, DiTei = p_ditei, Bus = p_bus, Shopping = p_shopping, Hospital = p_hospital, VideoUrl = p_videourl, IsAudited = p_isaudited, IsRecom = p_isrecom, Uploader = p_uploader, AddDate = p_adddate, UserID = p_userid, UserIP = p_userip, Clicked = p_clicked, SPic = p_spic, BPic = p_bpic, JinDu = p_jindu, KaiPanDate = p_kaipandate, JiaoFangDate = p_jiaofangdate, AllSize = p_allsize, AllCounts = p_allcounts, KeShou = p_keshou, RongJi = p_rongji, CheWei = p_chewei, LuHua = p_luhua, WuYe = p_wuye, GuangLiFei = p_guanglifei, ShouLouAddress = p_shoulouaddress, ShouLouTel = p_shouloutel, MapUrl = p_mapurl, BBSUrl = p_bbsurl WHERE LPID = p_lpid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Delete(p_lpid BIGINT)
BEGIN
  DELETE FROM LouPan WHERE LPID = p_lpid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetSingle(p_lpid BIGINT)
BEGIN
  SELECT l.*, g.RegionName, a.AreaName FROM LouPan l LEFT JOIN Region g ON g.RegionID = l.RegionID LEFT JOIN Area a ON a.AreaID = l.AreaID WHERE l.LPID = p_lpid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetAll()
BEGIN
  SELECT l.*, g.RegionName, a.AreaName FROM LouPan l LEFT JOIN Region g ON g.RegionID = l.RegionID LEFT JOIN Area a ON a.AreaID = l.AreaID ORDER BY l.AddDate DESC, l.LPID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM LouPan;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetByIsAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT l.*, g.RegionName, a.AreaName FROM LouPan l LEFT JOIN Region g ON g.RegionID = l.RegionID LEFT JOIN Area a ON a.AreaID = l.AreaID WHERE l.IsAudited = p_isaudited ORDER BY l.AddDate DESC, l.LPID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetCountsOfByIsAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM LouPan WHERE IsAudited = p_isaudited;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetByIsRecom(p_isrecom TINYINT(1))
BEGIN
  SELECT l.*, g.RegionName, a.AreaName FROM LouPan l LEFT JOIN Region g ON g.RegionID = l.RegionID LEFT JOIN Area a ON a.AreaID = l.AreaID WHERE l.IsRecom = p_isrecom ORDER BY l.AddDate DESC, l.LPID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetCountsOfByIsRecom(p_isrecom TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM LouPan WHERE IsRecom = p_isrecom;
END;;

CREATE OR REPLACE PROCEDURE LouPan_AuditedLouPan(p_isaudited TINYINT(1), p_lpid BIGINT)
BEGIN
  UPDATE LouPan SET IsAudited = p_isaudited WHERE LPID = p_lpid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetByRegion(p_gid INT)
BEGIN
  SELECT l.*, g.RegionName, a.AreaName FROM LouPan l LEFT JOIN Region g ON g.RegionID = l.RegionID LEFT JOIN Area a ON a.AreaID = l.AreaID WHERE l.IsAudited = 1 AND l.RegionID = p_gid ORDER BY l.AddDate DESC, l.LPID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetCountsOfByRegion(p_gid INT)
BEGIN
  SELECT COUNT(*) FROM LouPan WHERE IsAudited = 1 AND RegionID = p_gid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetByArea(p_aid INT)
BEGIN
  SELECT l.*, g.RegionName, a.AreaName FROM LouPan l LEFT JOIN Region g ON g.RegionID = l.RegionID LEFT JOIN Area a ON a.AreaID = l.AreaID WHERE l.IsAudited = 1 AND l.AreaID = p_aid ORDER BY l.AddDate DESC, l.LPID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetCountsOfByArea(p_aid INT)
BEGIN
  SELECT COUNT(*) FROM LouPan WHERE IsAudited = 1 AND AreaID = p_aid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetBySearch(p_kw VARCHAR(15))
BEGIN
  SELECT l.*, g.RegionName, a.AreaName FROM LouPan l LEFT JOIN Region g ON g.RegionID = l.RegionID LEFT JOIN Area a ON a.AreaID = l.AreaID WHERE l.IsAudited = 1 AND (l.LPName LIKE CONCAT('%', p_kw, '%') OR l.LPAddress LIKE CONCAT('%', p_kw, '%') OR l.KaiFaShang LIKE CONCAT('%', p_kw, '%')) ORDER BY l.AddDate DESC, l.LPID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetCountsOfSearch(p_kw VARCHAR(15))
BEGIN
  SELECT COUNT(*) FROM LouPan l WHERE l.IsAudited = 1 AND (l.LPName LIKE CONCAT('%', p_kw, '%') OR l.LPAddress LIKE CONCAT('%', p_kw, '%') OR l.KaiFaShang LIKE CONCAT('%', p_kw, '%'));
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetLPNameByID(p_lpid BIGINT)
BEGIN
  SELECT LPName FROM LouPan WHERE LPID = p_lpid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetIDByName(p_lpname VARCHAR(30))
BEGIN
  SELECT LPID FROM LouPan WHERE LPName = p_lpname ORDER BY LPID DESC LIMIT 1;
END;;

CREATE OR REPLACE PROCEDURE LouPan_ValidateLouPanIsExist(p_lpname VARCHAR(30))
BEGIN
  SELECT LPID FROM LouPan WHERE LPName = p_lpname;
END;;

CREATE OR REPLACE PROCEDURE LouPan_GetLouPanCoverExist(p_lpid BIGINT)
BEGIN
  SELECT SPic, BPic FROM LouPan WHERE LPID = p_lpid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_UpdateLouPanCover(p_spic VARCHAR(255), p_bpic VARCHAR(255), p_lpid BIGINT)
BEGIN
  UPDATE LouPan SET SPic = p_spic, BPic = p_bpic WHERE LPID = p_lpid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_UpdateClicked(p_id BIGINT)
BEGIN
  UPDATE LouPan SET Clicked = Clicked + 1 WHERE LPID = p_id;
END;;

-- LouPanPicProvider

CREATE OR REPLACE PROCEDURE LouPan_Pic_Add(p_lpid BIGINT, p_spic VARCHAR(300), p_bpic VARCHAR(300), p_uploader VARCHAR(50), p_adddate DATETIME, p_userid BIGINT, p_userip VARCHAR(20))
BEGIN
  INSERT INTO LouPan_Pic (LPID, SPic, BPic, Uploader, AddDate, UserID, UserIP) VALUES (p_lpid, p_spic, p_bpic, p_uploader, p_adddate, p_userid, p_userip);
END;;

CREATE OR REPLACE PROCEDURE LouPan_Pic_Update(p_lpid BIGINT, p_spic VARCHAR(300), p_bpic VARCHAR(300), p_uploader VARCHAR(50), p_adddate DATETIME, p_userid BIGINT, p_userip VARCHAR(20), p_picid BIGINT)
BEGIN
  UPDATE LouPan_Pic SET LPID = p_lpid, SPic = p_spic, BPic = p_bpic, Uploader = p_uploader, AddDate = p_adddate, UserID = p_userid, UserIP = p_userip WHERE PicID = p_picid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Pic_Delete(p_id BIGINT)
BEGIN
  DELETE FROM LouPan_Pic WHERE PicID = p_id;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Pic_GetAll()
BEGIN
  SELECT p.*, l.LPName FROM LouPan_Pic p LEFT JOIN LouPan l ON l.LPID = p.LPID ORDER BY p.AddDate DESC, p.PicID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Pic_GetByLPID(p_lpid BIGINT)
BEGIN
  SELECT * FROM LouPan_Pic WHERE LPID = p_lpid ORDER BY PicID;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Pic_GetCountOfAll()
BEGIN
  SELECT COUNT(*) FROM LouPan_Pic;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Pic_GetSingle(p_id BIGINT)
BEGIN
  SELECT * FROM LouPan_Pic WHERE PicID = p_id;
END;;

-- LouPanHuXingProvider

CREATE OR REPLACE PROCEDURE LouPan_HuXing_Add(p_lpid BIGINT, p_hxspic VARCHAR(300), p_hxbpic VARCHAR(300), p_uploader VARCHAR(50), p_adddate DATETIME, p_userid BIGINT, p_userip VARCHAR(20))
BEGIN
  INSERT INTO LouPan_HuXing (LPID, HXSPic, HXBPic, Uploader, AddDate, UserID, UserIP) VALUES (p_lpid, p_hxspic, p_hxbpic, p_uploader, p_adddate, p_userid, p_userip);
END;;

CREATE OR REPLACE PROCEDURE LouPan_HuXing_Update(p_lpid BIGINT, p_hxspic VARCHAR(300), p_hxbpic VARCHAR(300), p_uploader VARCHAR(50), p_adddate DATETIME, p_userid BIGINT, p_userip VARCHAR(20), p_hxid BIGINT)
BEGIN
  UPDATE LouPan_HuXing SET LPID = p_lpid, HXSPic = p_hxspic, HXBPic = p_hxbpic, Uploader = p_uploader, AddDate = p_adddate, UserID = p_userid, UserIP = p_userip WHERE HXID = p_hxid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_HuXing_Delete(p_hxid BIGINT)
BEGIN
  DELETE FROM LouPan_HuXing WHERE HXID = p_hxid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_HuXing_GetAll()
BEGIN
  SELECT h.*, l.LPName FROM LouPan_HuXing h LEFT JOIN LouPan l ON l.LPID = h.LPID ORDER BY h.AddDate DESC, h.HXID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_HuXing_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM LouPan_HuXing;
END;;

CREATE OR REPLACE PROCEDURE LouPan_HuXing_GetSingle(p_hxid BIGINT)
BEGIN
  SELECT * FROM LouPan_HuXing WHERE HXID = p_hxid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_HuXing_GetByLPID(p_lpid BIGINT)
BEGIN
  SELECT * FROM LouPan_HuXing WHERE LPID = p_lpid ORDER BY HXID;
END;;

-- LouPanCommProvider

CREATE OR REPLACE PROCEDURE LouPan_Comm_Add(p_lpid BIGINT, p_usercontent VARCHAR(500), p_adddate DATETIME, p_userid BIGINT, p_userip VARCHAR(18), p_isaudited TINYINT(1))
BEGIN
  INSERT INTO LouPan_Comm (LPID, UserContent, AddDate, UserID, UserIP, IsAudited) VALUES (p_lpid, p_usercontent, p_adddate, p_userid, p_userip, p_isaudited);
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_Delete(p_comid INT)
BEGIN
  DELETE FROM LouPan_Comm WHERE ComID = p_comid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_GetSingle(p_comid INT)
BEGIN
  SELECT c.*, l.LPName FROM LouPan_Comm c LEFT JOIN LouPan l ON l.LPID = c.LPID WHERE c.ComID = p_comid;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_GetSome(p_counts INT, p_isaudited TINYINT(1))
BEGIN
  SELECT c.*, l.LPName FROM LouPan_Comm c LEFT JOIN LouPan l ON l.LPID = c.LPID WHERE c.IsAudited = p_isaudited ORDER BY c.AddDate DESC, c.ComID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_GetSomeCZC(p_counts INT, p_leixing VARCHAR(30), p_isaudited TINYINT(1))
BEGIN
  SELECT c.*, l.LPName FROM LouPan_Comm c JOIN LouPan l ON l.LPID = c.LPID WHERE l.LeiXing = p_leixing AND c.IsAudited = p_isaudited ORDER BY c.AddDate DESC, c.ComID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_GetSomeByLPID(p_counts INT, p_lpid BIGINT, p_isaudited TINYINT(1))
BEGIN
  SELECT c.*, l.LPName FROM LouPan_Comm c LEFT JOIN LouPan l ON l.LPID = c.LPID WHERE c.LPID = p_lpid AND c.IsAudited = p_isaudited ORDER BY c.AddDate DESC, c.ComID DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_GetAll()
BEGIN
  SELECT c.*, l.LPName, u.LoginAcc FROM LouPan_Comm c LEFT JOIN LouPan l ON l.LPID = c.LPID LEFT JOIN Users u ON u.UserID = c.UserID ORDER BY c.AddDate DESC, c.ComID DESC;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM LouPan_Comm;
END;;

CREATE OR REPLACE PROCEDURE LouPan_Comm_GetAllByLPID(p_lpid BIGINT)
BEGIN
  SELECT c.*, u.LoginAcc FROM LouPan_Comm c LEFT JOIN Users u ON u.UserID = c.UserID WHERE c.LPID = p_lpid ORDER BY c.AddDate DESC, c.ComID DESC;
END;;

-- TGProvider (group-buy sign-ups)

CREATE OR REPLACE PROCEDURE TG_Add(p_lpid INT, p_userid BIGINT, p_uname VARCHAR(20), p_huxing VARCHAR(50), p_utel VARCHAR(50), p_uaddress VARCHAR(100), p_uqq VARCHAR(20), p_umail VARCHAR(50), p_utype VARCHAR(20), p_umsg TEXT, p_adddate DATETIME)
BEGIN
  INSERT INTO LouPan_TG (LPID, UserID, UName, HuXing, UTel, UAddress, UQQ, UMail, UType, UMsg, AddDate) VALUES (p_lpid, p_userid, p_uname, p_huxing, p_utel, p_uaddress, p_uqq, p_umail, p_utype, p_umsg, p_adddate);
END;;

CREATE OR REPLACE PROCEDURE TG_Delete(p_tgid INT)
BEGIN
  DELETE FROM LouPan_TG WHERE TGID = p_tgid;
END;;

CREATE OR REPLACE PROCEDURE TG_GetSingle(p_tgid INT)
BEGIN
  SELECT t.*, l.LPName FROM LouPan_TG t LEFT JOIN LouPan l ON l.LPID = t.LPID WHERE t.TGID = p_tgid;
END;;

CREATE OR REPLACE PROCEDURE TG_GetByLPID(p_lpid INT)
BEGIN
  SELECT t.*, l.LPName FROM LouPan_TG t LEFT JOIN LouPan l ON l.LPID = t.LPID WHERE t.LPID = p_lpid ORDER BY t.AddDate DESC, t.TGID DESC;
END;;

CREATE OR REPLACE PROCEDURE TG_GetByType(p_utype VARCHAR(20))
BEGIN
  SELECT t.*, l.LPName FROM LouPan_TG t LEFT JOIN LouPan l ON l.LPID = t.LPID WHERE t.UType = p_utype ORDER BY t.AddDate DESC, t.TGID DESC;
END;;

CREATE OR REPLACE PROCEDURE TG_GetByUserID(p_userid BIGINT)
BEGIN
  SELECT t.*, l.LPName FROM LouPan_TG t LEFT JOIN LouPan l ON l.LPID = t.LPID WHERE t.UserID = p_userid ORDER BY t.AddDate DESC, t.TGID DESC;
END;;

CREATE OR REPLACE PROCEDURE TG_GetAll()
BEGIN
  SELECT t.*, l.LPName FROM LouPan_TG t LEFT JOIN LouPan l ON l.LPID = t.LPID ORDER BY t.AddDate DESC, t.TGID DESC;
END;;

DELIMITER ;
