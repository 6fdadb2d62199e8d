-- Forum: boards, sub-boards, threads and replies, with the procedures of
-- (write procedures hold one modifying statement: MariaDB reports the rows of all of a CALL's statements)
-- BBSClassProvider, BBSSubClassProvider, BBSProvider and BBSReplyProvider.
-- (BBSSettings and its procedures stand in db/10_site.sql.)

DROP TABLE IF EXISTS BBS_Reply;
DROP TABLE IF EXISTS BBS;
DROP TABLE IF EXISTS BBS_SubClass;
DROP TABLE IF EXISTS BBS_Class;

CREATE TABLE BBS_Class (
  Cid INT AUTO_INCREMENT PRIMARY KEY,
  CName VARCHAR(20) NOT NULL,
  OwnerUid VARCHAR(200) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL,
  Des VARCHAR(500) NOT NULL DEFAULT ''
);

CREATE TABLE BBS_SubClass (
  Sid INT AUTO_INCREMENT PRIMARY KEY,
  Cid INT NOT NULL,
  SName VARCHAR(20) NOT NULL,
  OwnerUid VARCHAR(200) NOT NULL DEFAULT '',
  AddDate DATETIME NOT NULL,
  Des VARCHAR(500) NOT NULL DEFAULT '',
  KEY ix_bbs_subclass_cid (Cid)
);

CREATE TABLE BBS (
  Bid BIGINT AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(255) NOT NULL,
  Content TEXT NOT NULL,
  AddDate DATETIME NOT NULL,
  Uid BIGINT NOT NULL DEFAULT 0,
  Uip VARCHAR(50) NOT NULL DEFAULT '',
  Clicked INT NOT NULL DEFAULT 0,
  IsRecom TINYINT(1) NOT NULL DEFAULT 0,
  IsAudited TINYINT(1) NOT NULL DEFAULT 0,
  IsTop TINYINT(1) NOT NULL DEFAULT 0,
  IsTop_All TINYINT(1) NOT NULL DEFAULT 0,
  IsLock TINYINT(1) NOT NULL DEFAULT 0,
  BFrom VARCHAR(20) NOT NULL DEFAULT '',
  Cid INT NOT NULL,
  Sid INT NOT NULL,
  LastReplyDate DATETIME NOT NULL,
  TitleColor VARCHAR(10) NOT NULL DEFAULT '',
  LastReplyUser VARCHAR(200) NOT NULL DEFAULT '',
  KEY ix_bbs_cid (Cid),
  KEY ix_bbs_sid (Sid),
  KEY ix_bbs_uid (Uid)
) ENGINE=InnoDB;

CREATE TABLE BBS_Reply (
  Rid BIGINT AUTO_INCREMENT PRIMARY KEY,
  Bid BIGINT NOT NULL,
  RContent TEXT NOT NULL,
  AddDate DATETIME NOT NULL,
  Uid BIGINT NOT NULL DEFAULT 0,
  Uip VARCHAR(50) NOT NULL DEFAULT '',
  IsAudited TINYINT(1) NOT NULL DEFAULT 0,
  KEY ix_bbs_reply_uid (Uid),
  FOREIGN KEY (Bid) REFERENCES BBS (Bid) ON DELETE CASCADE
) ENGINE=InnoDB;

-- threads as the pages read them: with their board names and the count of their audited replies
CREATE OR REPLACE VIEW BBS_List AS
  SELECT b.*, (SELECT COUNT(*) FROM BBS_Reply r WHERE r.Bid = b.Bid AND r.IsAudited = 1) AS ReplyCounts, c.CName, s.SName
  FROM BBS b LEFT JOIN BBS_Class c ON c.Cid = b.Cid LEFT JOIN BBS_SubClass s ON s.Sid = b.Sid;

DELIMITER ;;

-- ---------- boards (BBSClassProvider) ----------
CREATE OR REPLACE PROCEDURE BBS_Class_Add(p_cname VARCHAR(20), p_owneruid VARCHAR(200), p_adddate DATETIME, p_des VARCHAR(500))
BEGIN
  INSERT INTO BBS_Class (CName, OwnerUid, AddDate, Des) VALUES (p_cname, IFNULL(p_owneruid, ''), p_adddate, IFNULL(p_des, ''));
END;;

CREATE OR REPLACE PROCEDURE BBS_Class_Delete(p_cid INT)
BEGIN
  DELETE FROM BBS_Class WHERE Cid = p_cid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Class_Update(p_cname VARCHAR(20), p_owneruid VARCHAR(200), p_adddate DATETIME, p_des VARCHAR(500), p_cid INT)
BEGIN
  UPDATE BBS_Class SET CName = p_cname, OwnerUid = IFNULL(p_owneruid, ''), AddDate = p_adddate, Des = IFNULL(p_des, '') WHERE Cid = p_cid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Class_GetAll()
BEGIN
  SELECT * FROM BBS_Class ORDER BY Cid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Class_GetSingle(p_cid INT)
BEGIN
  SELECT * FROM BBS_Class WHERE Cid = p_cid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Class_GetSingleWithUserName(p_cid INT)
BEGIN
  SELECT c.*, u.LoginAcc FROM BBS_Class c LEFT JOIN Users u ON CAST(u.UserID AS CHAR) = c.OwnerUid WHERE c.Cid = p_cid;
END;;

-- ---------- sub-boards (BBSSubClassProvider) ----------
CREATE OR REPLACE PROCEDURE BBS_SubClass_Add(p_cid INT, p_sname VARCHAR(20), p_owneruid VARCHAR(200), p_adddate DATETIME, p_des VARCHAR(500))
BEGIN
  INSERT INTO BBS_SubClass (Cid, SName, OwnerUid, AddDate, Des) VALUES (p_cid, p_sname, IFNULL(p_owneruid, ''), p_adddate, IFNULL(p_des, ''));
END;;

CREATE OR REPLACE PROCEDURE BBS_SubClass_Delete(p_sid INT)
BEGIN
  DELETE FROM BBS_SubClass WHERE Sid = p_sid;
END;;

CREATE OR REPLACE PROCEDURE BBS_SubClass_Update(p_cid INT, p_sname VARCHAR(20), p_owneruid VARCHAR(200), p_adddate DATETIME, p_des VARCHAR(500), p_sid INT)
BEGIN
  UPDATE BBS_SubClass SET Cid = p_cid, SName = p_sname, OwnerUid = IFNULL(p_owneruid, ''), AddDate = p_adddate, Des = IFNULL(p_des, '') WHERE Sid = p_sid;
END;;

CREATE OR REPLACE PROCEDURE BBS_SubClass_GetSingle(p_sid INT)
BEGIN
  SELECT * FROM BBS_SubClass WHERE Sid = p_sid;
END;;

CREATE OR REPLACE PROCEDURE BBS_SubClass_GetAll()
BEGIN
  SELECT * FROM BBS_SubClass ORDER BY Cid, Sid;
END;;

CREATE OR REPLACE PROCEDURE BBS_SubClass_GetByCid(p_cid INT)
BEGIN
  SELECT * FROM BBS_SubClass WHERE Cid = p_cid ORDER BY Sid;
END;;

CREATE OR REPLACE PROCEDURE BBS_SubClass_GetSingleWithUserName(p_sid INT)
BEGIN
  SELECT s.*, u.LoginAcc FROM BBS_SubClass s LEFT JOIN Users u ON CAST(u.UserID AS CHAR) = s.OwnerUid WHERE s.Sid = p_sid;
END;;

-- ---------- threads (BBSProvider) ----------
-- a thread needs a title and content
CREATE OR REPLACE PROCEDURE BBS_Add(p_title VARCHAR(255), p_content TEXT, p_adddate DATETIME, p_uid BIGINT, p_uip VARCHAR(50),
  p_clicked INT, p_isrecom TINYINT(1), p_isaudited TINYINT(1), p_istop TINYINT(1), p_istop_all TINYINT(1), p_islock TINYINT(1),
  p_bfrom VARCHAR(20), p_cid INT, p_sid INT, p_replycounts INT, p_lastreplydate DATETIME, p_titlecolor VARCHAR(10), p_lastreplyuser VARCHAR(200))
BEGIN
  INSERT INTO BBS (Title, Content, AddDate, Uid, Uip, Clicked, IsRecom, IsAudited, IsTop, IsTop_All, IsLock, BFrom, Cid, Sid,
                   LastReplyDate, TitleColor, LastReplyUser)
  SELECT p_title, p_content, p_adddate, p_uid, IFNULL(p_uip, ''), p_clicked, p_isrecom, p_isaudited, p_istop, p_istop_all, p_islock,
         IFNULL(p_bfrom, ''), p_cid, p_sid, p_lastreplydate, IFNULL(p_titlecolor, ''), IFNULL(p_lastreplyuser, '')
  FROM DUAL WHERE TRIM(IFNULL(p_title, '')) <> '' AND TRIM(IFNULL(p_content, '')) <> '';
END;;

CREATE OR REPLACE PROCEDURE BBS_Update(p_title VARCHAR(255), p_content TEXT, p_adddate DATETIME, p_uid BIGINT, p_uip VARCHAR(50),
  p_clicked INT, p_isrecom TINYINT(1), p_isaudited TINYINT(1), p_istop TINYINT(1), p_istop_all TINYINT(1), p_islock TINYINT(1),
  p_bfrom VARCHAR(20), p_cid INT, p_sid INT, p_replycounts INT, p_lastreplydate DATETIME, p_titlecolor VARCHAR(10), p_lastreplyuser VARCHAR(200),
  p_bid BIGINT)
BEGIN
  UPDATE BBS SET Title = p_title, Content = p_content, AddDate = p_adddate, Uid = p_uid, Uip = IFNULL(p_uip, ''), Clicked = p_clicked,
    IsRecom = p_isrecom, IsAudited = p_isaudited, IsTop = p_istop, IsTop_All = p_istop_all, IsLock = p_islock, BFrom = IFNULL(p_bfrom, ''),
    Cid = p_cid, Sid = p_sid, LastReplyDate = p_lastreplydate, TitleColor = IFNULL(p_titlecolor, ''),
    LastReplyUser = IFNULL(p_lastreplyuser, '')
  WHERE Bid = p_bid;
END;;

-- (its replies go with it through the foreign key)
CREATE OR REPLACE PROCEDURE BBS_Delete(p_bid BIGINT)
BEGIN
  DELETE FROM BBS WHERE Bid = p_bid;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetAll()
BEGIN
  SELECT b.* FROM BBS_List b
  ORDER BY b.Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetCountsOfAll()
BEGIN
  SELECT COUNT(*) FROM BBS;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetCountsOfAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM BBS WHERE IsAudited = p_isaudited;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetByAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT b.* FROM BBS_List b
  WHERE b.IsAudited = p_isaudited ORDER BY b.Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetRecom()
BEGIN
  SELECT b.* FROM BBS_List b
  WHERE b.IsRecom = 1 AND b.IsAudited = 1 ORDER BY b.Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetCountsOfRecom()
BEGIN
  SELECT COUNT(*) FROM BBS WHERE IsRecom = 1 AND IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetCountsOfCid(p_cid INT)
BEGIN
  SELECT COUNT(*) FROM BBS WHERE Cid = p_cid AND IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetByCidByAudited(p_cid INT)
BEGIN
  SELECT b.* FROM BBS_List b
  WHERE b.Cid = p_cid AND b.IsAudited = 1 ORDER BY b.Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetCountsOfSid(p_sid INT)
BEGIN
  SELECT COUNT(*) FROM BBS WHERE Sid = p_sid AND IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetBySidByAudited(p_sid INT)
BEGIN
  SELECT b.* FROM BBS_List b
  WHERE b.Sid = p_sid AND b.IsAudited = 1 ORDER BY b.Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetSingle(p_bid BIGINT)
BEGIN
  SELECT b.* FROM BBS_List b
  WHERE b.Bid = p_bid;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetSingleByAudited(p_bid BIGINT)
BEGIN
  SELECT b.* FROM BBS_List b
  WHERE b.Bid = p_bid AND b.IsAudited = 1;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetSomeByCidAudited(p_counts INT, p_cid INT)
BEGIN
  SELECT * FROM BBS_List WHERE Cid = p_cid AND IsAudited = 1 ORDER BY Bid DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetSomeBySidAudited(p_counts INT, p_sid INT)
BEGIN
  SELECT * FROM BBS_List WHERE Sid = p_sid AND IsAudited = 1 ORDER BY Bid DESC LIMIT p_counts;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetSomeRecom(p_counts INT)
BEGIN
  SELECT * FROM BBS_List WHERE IsRecom = 1 AND IsAudited = 1 ORDER BY Bid DESC LIMIT p_counts;
END;;

-- the home page's newest posts box
CREATE OR REPLACE PROCEDURE BBS_GetSome()
BEGIN
  SELECT * FROM BBS_List WHERE IsAudited = 1 ORDER BY Bid DESC LIMIT 10;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetTop()
BEGIN
  SELECT * FROM BBS_List WHERE IsTop = 1 AND IsAudited = 1 ORDER BY Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetTopByCid(p_cid INT)
BEGIN
  SELECT * FROM BBS_List WHERE IsTop = 1 AND IsAudited = 1 AND Cid = p_cid ORDER BY Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetTopBySid(p_sid INT)
BEGIN
  SELECT * FROM BBS_List WHERE IsTop = 1 AND IsAudited = 1 AND Sid = p_sid ORDER BY Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetTopAll()
BEGIN
  SELECT * FROM BBS_List WHERE IsTop_All = 1 AND IsAudited = 1 ORDER BY Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetCountsOfUid(p_uid BIGINT)
BEGIN
  SELECT COUNT(*) FROM BBS WHERE Uid = p_uid;
END;;

CREATE OR REPLACE PROCEDURE BBS_GetByUid(p_uid BIGINT)
BEGIN
  SELECT b.* FROM BBS_List b
  WHERE b.Uid = p_uid ORDER BY b.Bid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_UpdateClick(p_bid BIGINT)
BEGIN
  UPDATE BBS SET Clicked = Clicked + 1 WHERE Bid = p_bid;
END;;

CREATE OR REPLACE PROCEDURE BBS_UpdateLastReply(p_lastreplydate DATETIME, p_lastreplyuser VARCHAR(200), p_bid BIGINT)
BEGIN
  UPDATE BBS SET LastReplyDate = p_lastreplydate, LastReplyUser = IFNULL(p_lastreplyuser, '') WHERE Bid = p_bid;
END;;

CREATE OR REPLACE PROCEDURE BBS_AuditedInfo(p_bid BIGINT, p_isaudited TINYINT(1))
BEGIN
  UPDATE BBS SET IsAudited = p_isaudited WHERE Bid = p_bid;
END;;

CREATE OR REPLACE PROCEDURE BBS_UpdateSome(p_from VARCHAR(20), p_content TEXT, p_bid BIGINT)
BEGIN
  UPDATE BBS SET BFrom = IFNULL(p_from, ''), Content = p_content WHERE Bid = p_bid;
END;;

-- ---------- replies (BBSReplyProvider) ----------
-- a reply needs content
CREATE OR REPLACE PROCEDURE BBS_Reply_Add(p_bid BIGINT, p_rcontent TEXT, p_adddate DATETIME, p_uid BIGINT, p_uip VARCHAR(50), p_isaudited TINYINT(1))
BEGIN
  INSERT INTO BBS_Reply (Bid, RContent, AddDate, Uid, Uip, IsAudited)
  SELECT p_bid, p_rcontent, p_adddate, p_uid, IFNULL(p_uip, ''), p_isaudited
  FROM DUAL WHERE TRIM(IFNULL(p_rcontent, '')) <> '' AND EXISTS (SELECT 1 FROM BBS WHERE Bid = p_bid);
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_Delete(p_rid BIGINT)
BEGIN
  DELETE FROM BBS_Reply WHERE Rid = p_rid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetAll()
BEGIN
  SELECT r.*, b.Title FROM BBS_Reply r LEFT JOIN BBS b ON b.Bid = r.Bid ORDER BY r.Rid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetAllCounts()
BEGIN
  SELECT COUNT(*) FROM BBS_Reply;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetSingle(p_rid BIGINT)
BEGIN
  SELECT r.*, b.Title FROM BBS_Reply r LEFT JOIN BBS b ON b.Bid = r.Bid WHERE r.Rid = p_rid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_update(p_bid BIGINT, p_rcontent TEXT, p_adddate DATETIME, p_uid BIGINT, p_uip VARCHAR(50), p_isaudited TINYINT(1), p_rid BIGINT)
BEGIN
  UPDATE BBS_Reply SET Bid = p_bid, RContent = p_rcontent, AddDate = p_adddate, Uid = p_uid, Uip = IFNULL(p_uip, ''), IsAudited = p_isaudited
  WHERE Rid = p_rid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetByAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT r.*, b.Title FROM BBS_Reply r LEFT JOIN BBS b ON b.Bid = r.Bid WHERE r.IsAudited = p_isaudited ORDER BY r.Rid DESC;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetCountsByAudited(p_isaudited TINYINT(1))
BEGIN
  SELECT COUNT(*) FROM BBS_Reply WHERE IsAudited = p_isaudited;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetByBid(p_bid BIGINT)
BEGIN
  SELECT r.*, b.Title FROM BBS_Reply r LEFT JOIN BBS b ON b.Bid = r.Bid WHERE r.Bid = p_bid ORDER BY r.Rid DESC;
END;;

-- the thread page: its audited replies, oldest first
CREATE OR REPLACE PROCEDURE BBS_Reply_GetByBidASC(p_bid BIGINT)
BEGIN
  SELECT * FROM BBS_Reply WHERE Bid = p_bid AND IsAudited = 1 ORDER BY Rid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetCountsOfBid(p_bid BIGINT)
BEGIN
  SELECT COUNT(*) FROM BBS_Reply WHERE Bid = p_bid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_GetCountsOfUid(p_uid BIGINT)
BEGIN
  SELECT COUNT(*) FROM BBS_Reply WHERE Uid = p_uid;
END;;

CREATE OR REPLACE PROCEDURE BBS_Reply_AuditedInfo(p_rid BIGINT, p_isaudited TINYINT(1))
BEGIN
  UPDATE BBS_Reply SET IsAudited = p_isaudited WHERE Rid = p_rid;
END;;

DELIMITER ;
