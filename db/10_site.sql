-- Site settings (SSProvider, SystemProvider, PSProvider, BBSSettingsProvider), regions and their areas (RegionProvider), with their seed rows.
DROP TABLE IF EXISTS SiteInfo;
CREATE TABLE SiteInfo (
  SiteName VARCHAR(50), SiteUrl VARCHAR(100), SiteLogo VARCHAR(100), SiteQQ VARCHAR(50), SiteMail VARCHAR(200),
  SitePhone VARCHAR(100), SiteManager VARCHAR(50), BeiAn VARCHAR(100), Copyrights VARCHAR(300), QQGroups VARCHAR(200),
  AboutUs TEXT, ContactUs TEXT, AdService TEXT,
  HomeTitle VARCHAR(200), SellTitle VARCHAR(200), RentTitle VARCHAR(200), ShopTitle VARCHAR(200), AskTitle VARCHAR(200),
  RemoverTitle VARCHAR(200), BBSTitle VARCHAR(200), LouPanTitle VARCHAR(200));
INSERT INTO SiteInfo VALUES ('广州房产网', 'http://127.0.0.1:8080', '/images/logo.gif', '10001', 'service@example.com',
  '020-88888888', '王经理', '粤ICP备00000001号', '版权所有 广州房产网', '群一:10002 群二:10003',
  '广州房产网是一个房产信息发布平台，提供出租、出售、求租、求购信息。', '联系地址：广州市天河路1号，电话：020-88888888。',
  '本站提供首页及各频道广告位，欢迎洽谈广告业务。',
  '广州房产网-首页', '二手房', '出租房', '经纪人网店', '专家答疑', '搬家公司', '房产论坛', '新楼盘');

DROP TABLE IF EXISTS `System`;
CREATE TABLE `System` (
  ServiceEmail VARCHAR(50), EmailPwd VARCHAR(15), EmailSMTP VARCHAR(100), EmailTitle VARCHAR(200), EmailContent VARCHAR(500),
  Affiche VARCHAR(100), AfficheUrl VARCHAR(200), TodayNewsCounts INT);
INSERT INTO `System` VALUES ('service@example.com', 'mailpwd', '127.0.0.1', '$SiteName$ 找回密码',
  '$RealName$您好！您在$SiteNameWithURL$的账号是$UserAccount$，密码是$UserPassword$。', '欢迎光临广州房产网', 'http://127.0.0.1:8080', 0);

DROP TABLE IF EXISTS PaySettings;
CREATE TABLE PaySettings (
  PersonInfoCounts INT, TopCounts INT, RefleshScores INT, RecomScores INT, TopScores INT, ScoresofOneYuan FLOAT,
  RecomAgentScores INT, AliPayPartnerID VARCHAR(100), AliPayUserEmail VARCHAR(100), AliPaySafeKey VARCHAR(50),
  BaoYiYueScores INT, BaoYiYuePrice FLOAT, BaoYiNianScores INT, BaoYiNianPrice FLOAT, BaoJiScores INT, BaoJiPrice FLOAT,
  BaoBanNianScores INT, BaoBanNianPrice FLOAT, IsUseAliPay TINYINT(1), RecomNewsScores INT, RecomSellCounts INT,
  RecomRentCounts INT, RecomAgentCounts INT);
INSERT INTO PaySettings VALUES (10, 5, 1, 5, 5, 10, 20, '2088000000000000', 'pay@example.com', 'testkey',
  300, 30, 3600, 300, 900, 80, 1800, 150, 1, 5, 10, 10, 10);

DROP TABLE IF EXISTS BBSSettings;
CREATE TABLE BBSSettings (IsAuditedPost TINYINT(1), IsLoginPost TINYINT(1), IsAlowUserCreateClass TINYINT(1), ScoreOfOnePost INT, IsClosed TINYINT(1));
INSERT INTO BBSSettings VALUES (0, 1, 0, 1, 0);

DROP TABLE IF EXISTS Area;
DROP TABLE IF EXISTS Region;
CREATE TABLE Region (RegionID INT AUTO_INCREMENT PRIMARY KEY, RegionName VARCHAR(15));
CREATE TABLE Area (AreaID INT AUTO_INCREMENT PRIMARY KEY, RegionID INT, AreaName VARCHAR(15));
INSERT INTO Region (RegionName) VALUES ('天河区'), ('越秀区'), ('海珠区');
INSERT INTO Area (RegionID, AreaName) VALUES (1, '天河北'), (1, '石牌'), (2, '北京路'), (2, '东山口'), (3, '江南西');

DELIMITER ;;
CREATE OR REPLACE PROCEDURE SiteInfo_Update(p_sitename VARCHAR(50), p_siteurl VARCHAR(100), p_sitelogo VARCHAR(100), p_siteqq VARCHAR(50),
  p_sitemail VARCHAR(200), p_sitephone VARCHAR(100), p_sitemanager VARCHAR(50), p_beian VARCHAR(100), p_copyrights VARCHAR(300),
  p_qqgroups VARCHAR(200), p_aboutus TEXT, p_contactus TEXT, p_adservice TEXT)
BEGIN
  UPDATE SiteInfo SET SiteName = p_sitename, SiteUrl = p_siteurl, SiteLogo = p_sitelogo, SiteQQ = p_siteqq, SiteMail = p_sitemail,
    SitePhone = p_sitephone, SiteManager = p_sitemanager, BeiAn = p_beian, Copyrights = p_copyrights, QQGroups = p_qqgroups,
    AboutUs = p_aboutus, ContactUs = p_contactus, AdService = p_adservice;
END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetAll() BEGIN SELECT * FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetSiteNameSiteUrlSiteLogo() BEGIN SELECT SiteName, SiteUrl, SiteLogo FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetSiteUrl() BEGIN SELECT SiteUrl FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetSiteName() BEGIN SELECT SiteName FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetQQEmailPhoneManager() BEGIN SELECT SiteQQ, SiteMail, SitePhone, SiteManager FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetBeiAnCopyrightsQQGroups() BEGIN SELECT BeiAn, Copyrights, QQGroups FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetAboutUs() BEGIN SELECT AboutUs FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetContactUs() BEGIN SELECT ContactUs FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetAdService() BEGIN SELECT AdService FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetHomeTitle() BEGIN SELECT HomeTitle FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetSellTitle() BEGIN SELECT SellTitle FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetRentTitle() BEGIN SELECT RentTitle FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetShopTitle() BEGIN SELECT ShopTitle FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetAskTitle() BEGIN SELECT AskTitle FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetRemoverTitle() BEGIN SELECT RemoverTitle FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetBBSTitle() BEGIN SELECT BBSTitle FROM SiteInfo; END;;
CREATE OR REPLACE PROCEDURE SiteInfo_GetLouPanTitle() BEGIN SELECT LouPanTitle FROM SiteInfo; END;;

CREATE OR REPLACE PROCEDURE System_Update(p_mail VARCHAR(50), p_mailpwd VARCHAR(15), p_mailsmtp VARCHAR(100), p_mailtitle VARCHAR(200),
  p_mailcontent VARCHAR(500), p_affiche VARCHAR(100), p_afficheurl VARCHAR(200), p_todaynewscounts INT)
BEGIN
  UPDATE `System` SET ServiceEmail = p_mail, EmailPwd = p_mailpwd, EmailSMTP = p_mailsmtp, EmailTitle = p_mailtitle,
    EmailContent = p_mailcontent, Affiche = p_affiche, AfficheUrl = p_afficheurl, TodayNewsCounts = p_todaynewscounts;
END;;
CREATE OR REPLACE PROCEDURE System_GetAll() BEGIN SELECT * FROM `System`; END;;
CREATE OR REPLACE PROCEDURE System_GetUrlType() BEGIN SELECT TodayNewsCounts FROM `System`; END;;
CREATE OR REPLACE PROCEDURE System_GetServiceEmail() BEGIN SELECT ServiceEmail, EmailPwd, EmailSMTP, EmailTitle, EmailContent FROM `System`; END;;
CREATE OR REPLACE PROCEDURE System_GetAffiche() BEGIN SELECT Affiche, AfficheUrl FROM `System`; END;;
CREATE OR REPLACE PROCEDURE System_GetTodayNewsCounts() BEGIN SELECT TodayNewsCounts FROM `System`; END;;

CREATE OR REPLACE PROCEDURE PaySettings_Update(p_ois INT, p_tc INT, p_rfs INT, p_rs INT, p_ts INT, p_sooy FLOAT, p_rps INT,
  p_partner VARCHAR(100), p_email VARCHAR(100), p_key VARCHAR(50), p_yiyue INT, p_yiyueprice FLOAT, p_yinian INT, p_yinianprice FLOAT,
  p_yiji INT, p_yijiprice FLOAT, p_bannian INT, p_bannianprice FLOAT, p_isusealipay TINYINT(1), p_recomnews INT, p_recomsell INT,
  p_recomrent INT, p_recomagent INT)
BEGIN
  UPDATE PaySettings SET PersonInfoCounts = p_ois, TopCounts = p_tc, RefleshScores = p_rfs, RecomScores = p_rs, TopScores = p_ts,
    ScoresofOneYuan = p_sooy, RecomAgentScores = p_rps, AliPayPartnerID = p_partner, AliPayUserEmail = p_email, AliPaySafeKey = p_key,
    BaoYiYueScores = p_yiyue, BaoYiYuePrice = p_yiyueprice, BaoYiNianScores = p_yinian, BaoYiNianPrice = p_yinianprice,
    BaoJiScores = p_yiji, BaoJiPrice = p_yijiprice, BaoBanNianScores = p_bannian, BaoBanNianPrice = p_bannianprice,
    IsUseAliPay = p_isusealipay, RecomNewsScores = p_recomnews, RecomSellCounts = p_recomsell, RecomRentCounts = p_recomrent,
    RecomAgentCounts = p_recomagent;
END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetAll() BEGIN SELECT * FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetPersonInfoCounts() BEGIN SELECT PersonInfoCounts FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetTopCounts() BEGIN SELECT TopCounts FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetRefleshScores() BEGIN SELECT RefleshScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetRecomScores() BEGIN SELECT RecomScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetTopScores() BEGIN SELECT TopScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetScoresOfOneYuan() BEGIN SELECT ScoresofOneYuan FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_RecomAgentScores() BEGIN SELECT RecomAgentScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySetting_GetAliPay() BEGIN SELECT AliPayPartnerID, AliPayUserEmail, AliPaySafeKey FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetYiYueScores() BEGIN SELECT BaoYiYueScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetYiYuePrice() BEGIN SELECT BaoYiYuePrice FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetYiJiScores() BEGIN SELECT BaoJiScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetYiJiPrice() BEGIN SELECT BaoJiPrice FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetBanNianScores() BEGIN SELECT BaoBanNianScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetBanNianPrice() BEGIN SELECT BaoBanNianPrice FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetBaoYiNianScores() BEGIN SELECT BaoYiNianScores FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetBaoYiNianPrice() BEGIN SELECT BaoYiNianPrice FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetIsUseAliPay() BEGIN SELECT IsUseAliPay FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetRecomSellCounts() BEGIN SELECT RecomSellCounts FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_GetRecomRentCounts() BEGIN SELECT RecomRentCounts FROM PaySettings; END;;
CREATE OR REPLACE PROCEDURE PaySettings_RecomAgentCounts() BEGIN SELECT RecomAgentCounts FROM PaySettings; END;;

CREATE OR REPLACE PROCEDURE BBS_Settings_Update(p_isauditedpost TINYINT(1), p_isloginpost TINYINT(1), p_isalowuser TINYINT(1),
  p_scoreofonepost INT, p_isclosed TINYINT(1))
BEGIN
  UPDATE BBSSettings SET IsAuditedPost = p_isauditedpost, IsLoginPost = p_isloginpost, IsAlowUserCreateClass = p_isalowuser,
    ScoreOfOnePost = p_scoreofonepost, IsClosed = p_isclosed;
END;;
CREATE OR REPLACE PROCEDURE BBS_Settings_Get() BEGIN SELECT * FROM BBSSettings; END;;

CREATE OR REPLACE PROCEDURE Region_Add(p_regionname VARCHAR(15)) BEGIN INSERT INTO Region (RegionName) VALUES (p_regionname); END;;
CREATE OR REPLACE PROCEDURE Region_Delete(p_regionid INT) BEGIN DELETE FROM Region WHERE RegionID = p_regionid; END;;
CREATE OR REPLACE PROCEDURE Region_Update(p_regionname VARCHAR(15), p_regionid INT)
BEGIN UPDATE Region SET RegionName = p_regionname WHERE RegionID = p_regionid; END;;
CREATE OR REPLACE PROCEDURE Region_GetSingle(p_regionid INT) BEGIN SELECT * FROM Region WHERE RegionID = p_regionid; END;;
CREATE OR REPLACE PROCEDURE Region_GetIDBYname(p_regionname VARCHAR(15)) BEGIN SELECT RegionID FROM Region WHERE RegionName = p_regionname; END;;
CREATE OR REPLACE PROCEDURE Region_GetRegionIDByAreaID(p_aid INT) BEGIN SELECT RegionID FROM Area WHERE AreaID = p_aid; END;;
CREATE OR REPLACE PROCEDURE Region_GetAll() BEGIN SELECT * FROM Region ORDER BY RegionID; END;;
CREATE OR REPLACE PROCEDURE Region_GetRegionNameById(p_regionid INT) BEGIN SELECT RegionName FROM Region WHERE RegionID = p_regionid; END;;
CREATE OR REPLACE PROCEDURE Region_Area_Add(p_regionid INT, p_areaname VARCHAR(15))
BEGIN INSERT INTO Area (RegionID, AreaName) VALUES (p_regionid, p_areaname); END;;
CREATE OR REPLACE PROCEDURE Region_Area_Delete(p_areaid INT) BEGIN DELETE FROM Area WHERE AreaID = p_areaid; END;;
CREATE OR REPLACE PROCEDURE Region_Area_Update(p_areaname VARCHAR(15), p_areaid INT)
BEGIN UPDATE Area SET AreaName = p_areaname WHERE AreaID = p_areaid; END;;
CREATE OR REPLACE PROCEDURE Region_Area_GetAll()
BEGIN SELECT a.*, r.RegionName FROM Area a JOIN Region r ON r.RegionID = a.RegionID ORDER BY a.RegionID, a.AreaID; END;;
CREATE OR REPLACE PROCEDURE Region_Area_GetByRegionID(p_regionid INT) BEGIN SELECT * FROM Area WHERE RegionID = p_regionid ORDER BY AreaID; END;;
CREATE OR REPLACE PROCEDURE Region_Area_GetSingle(p_areaid INT) BEGIN SELECT * FROM Area WHERE AreaID = p_areaid; END;;
CREATE OR REPLACE PROCEDURE Region_Area_GetAreaName(p_areaid INT) BEGIN SELECT AreaName FROM Area WHERE AreaID = p_areaid; END;;
DELIMITER ;
