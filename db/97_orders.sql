-- Orders and advertising: Orders (OrderProvider: Orders_*), AdPosition (AdPositionProvider: AdPosition_*)
-- and Ads (ADProvider: Ads_*), with a few ad positions of the home page (page 首页, positions A1..A3).
-- An ad shows where the markup calls AD.Show(page, position) once it is paid and until its end date.
DROP TABLE IF EXISTS Orders;
CREATE TABLE Orders (
  OrderID INT AUTO_INCREMENT PRIMARY KEY,
  UserID BIGINT NOT NULL DEFAULT 0,
  AddDate DATETIME NOT NULL,
  TotalPrice DOUBLE NOT NULL DEFAULT 0,
  OrderIntro VARCHAR(200) NOT NULL DEFAULT '',
  IsPayed BOOL NOT NULL DEFAULT 0,
  OrderNumber VARCHAR(50) NOT NULL DEFAULT '',
  Scores INT NOT NULL DEFAULT 0,
  KEY (OrderNumber), KEY (UserID)
);

DROP TABLE IF EXISTS AdPosition;
CREATE TABLE AdPosition (
  ADPID INT AUTO_INCREMENT PRIMARY KEY,
  ADPageOn VARCHAR(50) NOT NULL DEFAULT '',
  ADPosition VARCHAR(50) NOT NULL DEFAULT '',
  ADSize VARCHAR(50) NOT NULL DEFAULT '',
  Status BOOL NOT NULL DEFAULT 1,
  ADPrice INT NOT NULL DEFAULT 0,
  PositionIntro VARCHAR(500) NOT NULL DEFAULT '',
  SamplePicUrl VARCHAR(300) NOT NULL DEFAULT ''
);
INSERT INTO AdPosition (ADPageOn, ADPosition, ADSize, Status, ADPrice, PositionIntro, SamplePicUrl) VALUES
  ('首页', 'A1', '760,90', 1, 100, '首页顶部通栏广告', ''),
  ('首页', 'A2', '250,60', 1, 50, '首页中部按钮广告', ''),
  ('首页', 'A3', '760,60', 1, 80, '首页底部通栏广告', '');

DROP TABLE IF EXISTS Ads;
CREATE TABLE Ads (
  ADID INT AUTO_INCREMENT PRIMARY KEY,
  ADUser VARCHAR(50) NOT NULL DEFAULT '',
  UserPhone VARCHAR(100) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL,
  EndDate DATETIME NOT NULL,
  ADPicUrl VARCHAR(300) NOT NULL DEFAULT '',
  ADUrl VARCHAR(300) NOT NULL DEFAULT '',
  ADText VARCHAR(300) NOT NULL DEFAULT '',
  Clicked INT NOT NULL DEFAULT 0,
  ADPositionID INT NOT NULL DEFAULT 0,
  IsPay BOOL NOT NULL DEFAULT 0,
  ADNumber VARCHAR(50) NOT NULL DEFAULT '',
  UserID INT NOT NULL DEFAULT 0,
  KEY (ADPositionID)
);

DELIMITER ;;
-- OrderProvider
CREATE OR REPLACE PROCEDURE Orders_Add(p_userid BIGINT, p_adddate DATETIME, p_totalprice DOUBLE, p_orderintro VARCHAR(200),
  p_ispayed TINYINT(1), p_ordernumber VARCHAR(50), p_scores INT)
BEGIN
  INSERT INTO Orders (UserID, AddDate, TotalPrice, OrderIntro, IsPayed, OrderNumber, Scores)
  VALUES (p_userid, p_adddate, p_totalprice, IFNULL(p_orderintro,''), IFNULL(p_ispayed,0), p_ordernumber, IFNULL(p_scores,0));
END;;
CREATE OR REPLACE PROCEDURE Orders_Del(p_oid INT) BEGIN DELETE FROM Orders WHERE OrderID = p_oid; END;;
CREATE OR REPLACE PROCEDURE Orders_GetSingle(p_oid INT)
BEGIN SELECT o.*, u.LoginAcc FROM Orders o LEFT JOIN Users u ON u.UserID = o.UserID WHERE o.OrderID = p_oid; END;;
CREATE OR REPLACE PROCEDURE Orders_GetAll()
BEGIN SELECT o.*, u.LoginAcc FROM Orders o LEFT JOIN Users u ON u.UserID = o.UserID ORDER BY o.OrderID DESC; END;;
CREATE OR REPLACE PROCEDURE Orders_GetByUserID(p_userid BIGINT)
BEGIN SELECT * FROM Orders WHERE UserID = p_userid ORDER BY OrderID DESC; END;;
CREATE OR REPLACE PROCEDURE Orders_GetByUserIDAndPay(p_userid BIGINT, p_ispay TINYINT(1))
BEGIN SELECT * FROM Orders WHERE UserID = p_userid AND IsPayed = p_ispay ORDER BY OrderID DESC; END;;
CREATE OR REPLACE PROCEDURE Orders_GetByIsPayed(p_ispayed TINYINT(1))
BEGIN SELECT o.*, u.LoginAcc FROM Orders o LEFT JOIN Users u ON u.UserID = o.UserID WHERE o.IsPayed = p_ispayed ORDER BY o.OrderID DESC; END;;
CREATE OR REPLACE PROCEDURE Orders_GetByOrderNum(p_ordernumber VARCHAR(50))
BEGIN SELECT o.*, u.LoginAcc FROM Orders o LEFT JOIN Users u ON u.UserID = o.UserID WHERE o.OrderNumber = p_ordernumber ORDER BY o.OrderID DESC; END;;
CREATE OR REPLACE PROCEDURE Orders_UpdateOrderState(p_ispay TINYINT(1), p_num VARCHAR(50))
BEGIN UPDATE Orders SET IsPayed = p_ispay WHERE OrderNumber = p_num; END;;
CREATE OR REPLACE PROCEDURE Orders_GetByUserLoginAcc(p_loginacc VARCHAR(50))
BEGIN SELECT o.*, u.LoginAcc FROM Orders o JOIN Users u ON u.UserID = o.UserID WHERE u.LoginAcc = p_loginacc ORDER BY o.OrderID DESC; END;;
CREATE OR REPLACE PROCEDURE Orders_GetCountsOfUser(p_userid BIGINT) BEGIN SELECT COUNT(*) FROM Orders WHERE UserID = p_userid; END;;

-- AdPositionProvider
CREATE OR REPLACE PROCEDURE AdPosition_GetAll() BEGIN SELECT * FROM AdPosition ORDER BY ADPageOn, ADPosition; END;;
CREATE OR REPLACE PROCEDURE AdPosition_GetAllPage()
BEGIN SELECT ADPageOn FROM AdPosition GROUP BY ADPageOn ORDER BY MIN(ADPID); END;;
CREATE OR REPLACE PROCEDURE AdPosition_GetByPageOn(p_adpageon VARCHAR(50))
BEGIN SELECT * FROM AdPosition WHERE ADPageOn = p_adpageon ORDER BY ADPosition; END;;
CREATE OR REPLACE PROCEDURE AdPosition_GetByPageOnAndPosition(p_adpageon VARCHAR(50), p_adposition VARCHAR(50))
BEGIN SELECT * FROM AdPosition WHERE ADPageOn = p_adpageon AND ADPosition = p_adposition AND Status = 1; END;;
CREATE OR REPLACE PROCEDURE AdPosition_GetSingle(p_adpid INT) BEGIN SELECT * FROM AdPosition WHERE ADPID = p_adpid; END;;
CREATE OR REPLACE PROCEDURE AdPosition_Add(p_adpageon VARCHAR(50), p_adposition VARCHAR(50), p_adsize VARCHAR(50), p_status TINYINT(1),
  p_adprice INT, p_positionintro VARCHAR(500), p_samplepicurl VARCHAR(300))
BEGIN
  INSERT INTO AdPosition (ADPageOn, ADPosition, ADSize, Status, ADPrice, PositionIntro, SamplePicUrl)
  VALUES (p_adpageon, p_adposition, p_adsize, p_status, p_adprice, IFNULL(p_positionintro,''), IFNULL(p_samplepicurl,''));
END;;
CREATE OR REPLACE PROCEDURE AdPosition_Update(p_adpageon VARCHAR(50), p_adposition VARCHAR(50), p_adsize VARCHAR(50), p_status TINYINT(1),
  p_adprice INT, p_positionintro VARCHAR(500), p_samplepicurl VARCHAR(300), p_adpid INT)
BEGIN
  UPDATE AdPosition SET ADPageOn = p_adpageon, ADPosition = p_adposition, ADSize = p_adsize, Status = p_status, ADPrice = p_adprice,
    PositionIntro = IFNULL(p_positionintro,''), SamplePicUrl = IFNULL(p_samplepicurl,'') WHERE ADPID = p_adpid;
END;;
CREATE OR REPLACE PROCEDURE AdPosition_Delete(p_adpid INT) BEGIN DELETE FROM AdPosition WHERE ADPID = p_adpid; END;;

-- ADProvider
CREATE OR REPLACE PROCEDURE Ads_Add(p_aduser VARCHAR(50), p_userphone VARCHAR(100), p_adddate DATETIME, p_enddate DATETIME,
  p_adpicurl VARCHAR(300), p_adurl VARCHAR(300), p_adtext VARCHAR(300), p_clicked INT, p_adpositionid INT, p_ispay TINYINT(1),
  p_adnumber VARCHAR(50), p_userid INT)
BEGIN
  INSERT INTO Ads (ADUser, UserPhone, AddDate, EndDate, ADPicUrl, ADUrl, ADText, Clicked, ADPositionID, IsPay, ADNumber, UserID)
  VALUES (IFNULL(p_aduser,''), IFNULL(p_userphone,''), p_adddate, p_enddate, IFNULL(p_adpicurl,''), IFNULL(p_adurl,''),
    IFNULL(p_adtext,''), IFNULL(p_clicked,0), p_adpositionid, IFNULL(p_ispay,0), IFNULL(p_adnumber,''), IFNULL(p_userid,0));
END;;
CREATE OR REPLACE PROCEDURE Ads_Delete(p_adid INT) BEGIN DELETE FROM Ads WHERE ADID = p_adid; END;;
CREATE OR REPLACE PROCEDURE Ads_GetAll()
BEGIN SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a LEFT JOIN AdPosition p ON p.ADPID = a.ADPositionID ORDER BY a.ADID DESC; END;;
CREATE OR REPLACE PROCEDURE Ads_GetByADNumber(p_adnumber VARCHAR(50))
BEGIN SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a LEFT JOIN AdPosition p ON p.ADPID = a.ADPositionID WHERE a.ADNumber = p_adnumber; END;;
CREATE OR REPLACE PROCEDURE Ads_GetSingle(p_adid INT)
BEGIN SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a LEFT JOIN AdPosition p ON p.ADPID = a.ADPositionID WHERE a.ADID = p_adid; END;;
CREATE OR REPLACE PROCEDURE Ads_UpdateIsPay(p_ispay TINYINT(1), p_id INT) BEGIN UPDATE Ads SET IsPay = p_ispay WHERE ADID = p_id; END;;
CREATE OR REPLACE PROCEDURE Ads_GetByPositionID(p_adpositionid INT)
BEGIN SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a JOIN AdPosition p ON p.ADPID = a.ADPositionID WHERE a.ADPositionID = p_adpositionid ORDER BY a.ADID DESC; END;;
CREATE OR REPLACE PROCEDURE Ads_GetByPageOn(p_adpageon VARCHAR(50))
BEGIN SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a JOIN AdPosition p ON p.ADPID = a.ADPositionID WHERE p.ADPageOn = p_adpageon ORDER BY a.ADID DESC; END;;
CREATE OR REPLACE PROCEDURE Ads_GetByPageAndPostionWidthStatus(p_page VARCHAR(50), p_position VARCHAR(50))
BEGIN
  SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a JOIN AdPosition p ON p.ADPID = a.ADPositionID
  WHERE p.ADPageOn = p_page AND p.ADPosition = p_position AND a.IsPay = 1 AND a.EndDate >= NOW() ORDER BY a.ADID DESC;
END;;
CREATE OR REPLACE PROCEDURE Ads_GetByPosition(p_adposition VARCHAR(50))
BEGIN SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a JOIN AdPosition p ON p.ADPID = a.ADPositionID WHERE p.ADPosition = p_adposition ORDER BY a.ADID DESC; END;;
CREATE OR REPLACE PROCEDURE Ads_GetByUserID(p_userid INT)
BEGIN SELECT a.*, p.ADPageOn, p.ADPosition, p.ADSize FROM Ads a LEFT JOIN AdPosition p ON p.ADPID = a.ADPositionID WHERE a.UserID = p_userid ORDER BY a.ADID DESC; END;;
CREATE OR REPLACE PROCEDURE Ads_UpdateClicked(p_adid INT) BEGIN UPDATE Ads SET Clicked = Clicked + 1 WHERE ADID = p_adid; END;;
DELIMITER ;
