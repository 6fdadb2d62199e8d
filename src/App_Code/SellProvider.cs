/*
 * Provides the data access for house-sale listings, with each method wrapping one stored procedure
 * through SqlHelper. Add and Update take a whole SellObject and send its fields. The query methods
 * filter by region, area, huxing, leixing, price range, month, audit, top, recommendation or user.
 * Many come as a paged list, which forwards sin and ein to ExecuteDataAdapter and returns
 * Tables[0], together with a count returned as a DataTable, a SqlDataReader or an int. Parameter
 * arrays and value lists are kept in the same order throughout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

/// <summary>
/// SellProvider 的摘要说明
/// </summary>
public class SellProvider
{
    /// <summary>
    /// 添加一条出售信息
    /// </summary>
    public static bool Add(SellObject obj)
    {
        // There are thirty-six slots, one per SellObject field except SellID, which the insert
        // does not send.
        SqlParameter[] sp = new SqlParameter[36];
        sp[0] = new SqlParameter("@number", SqlDbType.NVarChar, 20);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        sp[2] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[3] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[4] = new SqlParameter("@title", SqlDbType.NVarChar, 50);
        sp[5] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        sp[6] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        sp[7] = new SqlParameter("@quartername", SqlDbType.NVarChar, 15);
        sp[8] = new SqlParameter("@address", SqlDbType.NVarChar, 100);
        // The house size is text limited to 6 characters, and the floors parameter a few lines
        // below allows only 5.
        sp[9] = new SqlParameter("@housesize", SqlDbType.NVarChar, 6);
        // The price is the only floating-point value sent; SellObject.SellPrice is a float to
        // match it.
        sp[10] = new SqlParameter("@sellprice", SqlDbType.Float);
        sp[11] = new SqlParameter("@isabsoprice", SqlDbType.Bit);
        sp[12] = new SqlParameter("@paytype", SqlDbType.NVarChar, 20);
        sp[13] = new SqlParameter("@zhuangxiu", SqlDbType.NVarChar, 20);
        sp[14] = new SqlParameter("@hasleft", SqlDbType.Bit);
        sp[15] = new SqlParameter("@jiaju", SqlDbType.NVarChar, 50);
        sp[16] = new SqlParameter("@jiaotong", SqlDbType.NVarChar, 100);
        sp[17] = new SqlParameter("@floors", SqlDbType.NVarChar, 5);
        sp[18] = new SqlParameter("@topfloors", SqlDbType.Int);
        sp[19] = new SqlParameter("@avaidate", SqlDbType.Int);
        sp[20] = new SqlParameter("@fangwei", SqlDbType.NVarChar, 10);
        sp[21] = new SqlParameter("@houseage", SqlDbType.NVarChar, 10);
        sp[22] = new SqlParameter("@fcz", SqlDbType.NVarChar, 10);
        // Details is NText, so no length is set for it.
        sp[23] = new SqlParameter("@details", SqlDbType.NText);
        sp[24] = new SqlParameter("@isselled", SqlDbType.Bit);
        sp[25] = new SqlParameter("@adddate", SqlDbType.DateTime);
        sp[26] = new SqlParameter("@isrecom", SqlDbType.Bit);
        sp[27] = new SqlParameter("@isrecomenddate", SqlDbType.NVarChar, 25);
        sp[28] = new SqlParameter("@isaudited", SqlDbType.Bit);
        sp[29] = new SqlParameter("@clicked", SqlDbType.BigInt);
        sp[30] = new SqlParameter("@bpic", SqlDbType.NVarChar, 200);
        sp[31] = new SqlParameter("@spic", SqlDbType.NVarChar, 200);
        sp[32] = new SqlParameter("@istop", SqlDbType.Bit);
        sp[33] = new SqlParameter("@istopenddate", SqlDbType.NVarChar, 25);
        sp[34] = new SqlParameter("@userip", SqlDbType.NVarChar, 20);
        sp[35] = new SqlParameter("@isagentrecom", SqlDbType.Bit);
        // The values follow sp index for index, from obj.NUMBER in slot 0 to obj.IsAgentRecom in
        // slot 35. A new field must be added at the same position in both lists, or every later
        // value would pair with the wrong parameter.
        return SqlHelper.ExecuteNonQuery("Sell_Add", sp, obj.NUMBER, obj.UserID, obj.RegionID, obj.AreaID, obj.TITLE,
            obj.HuXing, obj.LeiXing, obj.QuarterName, obj.Address, obj.HouseSize, obj.SellPrice, obj.IsAbsoPrice,
            obj.PayType, obj.ZhuangXiu, obj.HasLeft, obj.JiaJu, obj.JiaoTong, obj.Floors, obj.TopFloors, obj.AvaiDate,
            obj.FangWei, obj.HouseAge, obj.FCZ, obj.Details, obj.IsSelled, obj.AddDate, obj.IsRecom, obj.IsRecomEndDate,
            obj.IsAudited, obj.Clicked, obj.BPic, obj.SPic, obj.IsTop, obj.IsTopEndDate, obj.UserIP, obj.IsAgentRecom);
    }

    /// <summary>
    /// 删除一条出售信息
    /// </summary>
    public static bool Delete(long sellid)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@sellid", SqlDbType.BigInt);
        // The long id is passed as is, not as text, for the BigInt parameter.
        return SqlHelper.ExecuteNonQuery("Sell_Delete", sp, sellid);
    }

    /// <summary>
    /// 更新一条出售信息
    /// </summary>
    public static bool Update(SellObject obj)
    {
        // These are the same thirty-six parameters as Add, with @sellid appended as index 36 to
        // pick the row being updated.
        SqlParameter[] sp = new SqlParameter[37];
        sp[0] = new SqlParameter("@number", SqlDbType.NVarChar, 20);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        sp[2] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[3] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[4] = new SqlParameter("@title", SqlDbType.NVarChar, 50);
        sp[5] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        sp[6] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        sp[7] = new SqlParameter("@quartername", SqlDbType.NVarChar, 15);
        sp[8] = new SqlParameter("@address", SqlDbType.NVarChar, 100);
        sp[9] = new SqlParameter("@housesize", SqlDbType.NVarChar, 6);
        sp[10] = new SqlParameter("@sellprice", SqlDbType.Float);
        sp[11] = new SqlParameter("@isabsoprice", SqlDbType.Bit);
        sp[12] = new SqlParameter("@paytype", SqlDbType.NVarChar, 20);
        sp[13] = new SqlParameter("@zhuangxiu", SqlDbType.NVarChar, 20);
        sp[14] = new SqlParameter("@hasleft", SqlDbType.Bit);
        sp[15] = new SqlParameter("@jiaju", SqlDbType.NVarChar, 50);
        sp[16] = new SqlParameter("@jiaotong", SqlDbType.NVarChar, 100);
        sp[17] = new SqlParameter("@floors", SqlDbType.NVarChar, 5);
        sp[18] = new SqlParameter("@topfloors", SqlDbType.Int);
        sp[19] = new SqlParameter("@avaidate", SqlDbType.Int);
        sp[20] = new SqlParameter("@fangwei", SqlDbType.NVarChar, 10);
        sp[21] = new SqlParameter("@houseage", SqlDbType.NVarChar, 10);
        sp[22] = new SqlParameter("@fcz", SqlDbType.NVarChar, 10);
        sp[23] = new SqlParameter("@details", SqlDbType.NText);
        sp[24] = new SqlParameter("@isselled", SqlDbType.Bit);
        sp[25] = new SqlParameter("@adddate", SqlDbType.DateTime);
        sp[26] = new SqlParameter("@isrecom", SqlDbType.Bit);
        sp[27] = new SqlParameter("@isrecomenddate", SqlDbType.NVarChar, 25);
        sp[28] = new SqlParameter("@isaudited", SqlDbType.Bit);
        sp[29] = new SqlParameter("@clicked", SqlDbType.BigInt);
        sp[30] = new SqlParameter("@bpic", SqlDbType.NVarChar, 200);
        sp[31] = new SqlParameter("@spic", SqlDbType.NVarChar, 200);
        sp[32] = new SqlParameter("@istop", SqlDbType.Bit);
        sp[33] = new SqlParameter("@istopenddate", SqlDbType.NVarChar, 25);
        sp[34] = new SqlParameter("@userip", SqlDbType.NVarChar, 20);
        sp[35] = new SqlParameter("@isagentrecom", SqlDbType.Bit);
        sp[36] = new SqlParameter("@sellid", SqlDbType.BigInt);
        // obj.SellID is the last value, matching sp[36]; every other value sits where it does in
        // Add.
        return SqlHelper.ExecuteNonQuery("Sell_Update", sp, obj.NUMBER, obj.UserID, obj.RegionID, obj.AreaID, obj.TITLE,
            obj.HuXing, obj.LeiXing, obj.QuarterName, obj.Address, obj.HouseSize, obj.SellPrice, obj.IsAbsoPrice,
            obj.PayType, obj.ZhuangXiu, obj.HasLeft, obj.JiaJu, obj.JiaoTong, obj.Floors, obj.TopFloors, obj.AvaiDate,
            obj.FangWei, obj.HouseAge, obj.FCZ, obj.Details, obj.IsSelled, obj.AddDate, obj.IsRecom, obj.IsRecomEndDate,
            obj.IsAudited, obj.Clicked, obj.BPic, obj.SPic, obj.IsTop, obj.IsTopEndDate, obj.UserIP, obj.IsAgentRecom, obj.SellID);
    }

    /// <summary>
    /// 得到所有的出售信息,带分页
    /// </summary>
    public static DataTable GetAll(int sin, int ein)
    {
        // This is the public paged list. GetPagedAll below calls a different procedure,
        // Sell_GetPagedAll, with the same sin and ein pass-through.
        return SqlHelper.ExecuteDataAdapter("Sell_GetAll", sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到所有的出售信息,带分页(后台)
    /// </summary>
    public static DataTable GetPagedAll(int sin, int ein)
    {
        return SqlHelper.ExecuteDataAdapter("Sell_GetPagedAll", sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到所有数量
    /// </summary>
    public static DataTable GetCountOfAll()
    {
        // The total is returned inside a DataTable; the caller reads it from there.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsALL", "getac");
    }

    /// <summary>
    /// 得到所有已审核的数量（前台列表），返回DataReader对象
    /// </summary>
    public static SqlDataReader GetCountOfAllDR()
    {
        // @isaud is always set to true here. GetCountsByAudited calls the same procedure,
        // Sell_GetCountByAudited, with a caller-chosen flag and returns a DataTable instead of a
        // reader.
        SqlParameter[] sp = { new SqlParameter("@isaud", SqlDbType.Bit) };
        return SqlHelper.ExecuteDataReader("Sell_GetCountByAudited", sp, true);
    }

    /// <summary>
    /// 取得所包含关键字的出售数量
    /// </summary>
    public static SqlDataReader GetCountsOfKeyWords(string st)
    {
        SqlParameter[] sp = new SqlParameter[1];
        // The keyword is declared NVarChar(20), the same width GetByKeyword uses, so the count and
        // the list declare the filter the same way.
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Sell_GetCountsOfKeyword", sp, st);
    }

    /// <summary>
    /// 取得某条出售信息
    /// </summary>
    public static SqlDataReader GetSingle(long sellid)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@sellid", SqlDbType.BigInt);
        // The reader is returned open to the caller, who must close it after reading the listing.
        return SqlHelper.ExecuteDataReader("Sell_GetSingle", sp, sellid);
    }

    /// <summary>
    /// 取出某条出售信息的标题和用户
    /// </summary>
    public static SqlDataReader GetSingleRentOfTitleAndUID(long sellid)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@sellid", SqlDbType.BigInt);
        // Only the id is sent. The reader comes back for the caller to read the fields it needs
        // and then close.
        return SqlHelper.ExecuteDataReader("Sell_GetSingleRentOfTitleAndUID", sp, sellid);
    }

    /// <summary>
    /// 得到某地区的出售信息列表
    /// </summary>
    public static DataTable GetPagedByRegion(int regionid, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        // regionid goes in as text inside a string array, and sin and ein follow as separate
        // paging arguments. Tables[0] is the first table of the DataSet that comes back.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByRegion", sp, new string[] { regionid.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某区域的出售信息列表
    /// </summary>
    public static DataTable GetPagedByArea(int areaid, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        // The area variant mirrors GetPagedByRegion, with @areaid in place of @regionid.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByArea", sp, new string[] { areaid.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到包含某关键字的出售信息列表
    /// </summary>
    public static DataTable GetByKeyword(string st, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        // The keyword is passed unchanged in a one-element string array for the NVarChar(20)
        // parameter.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByKeyword", sp, new string[] { st }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到所有月份
    /// </summary>
    public static DataTable GetAllMonth()
    {
        // Takes no parameters; the month list comes back as a DataTable.
        return SqlHelper.ExecuteDataSet("Sell_GetAllMonth", "allmonth");
    }

    /// <summary>
    /// 得到某月的出售信息列表
    /// </summary>
    public static DataTable GetPagedByMonth(string ym, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@ym", SqlDbType.NVarChar, 20);
        // ym is passed as text, not as a date, into an NVarChar(20) parameter.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByMonth", sp, new string[] { ym }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某月的出售信息数量
    /// </summary>
    public static DataTable GetCounsOfByMonth(string ym)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@ym", SqlDbType.NVarChar, 20);
        // This count takes the same ym text as GetPagedByMonth, so a page and its total can use
        // the same filter value.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsByMonth", "gebycm", sp, ym);
    }

    /// <summary>
    /// 得到某置顶类型的出售信息列表
    /// </summary>
    public static DataTable GetPagedByTop(bool istop, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@istop", SqlDbType.Bit);
        // istop is sent as "True" or "False" together with the paging pair.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByTop", sp, new string[] { istop.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某置顶类型的出售信息数量
    /// </summary>
    public static DataTable GetCountsOfTop(bool istop)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@istop", SqlDbType.Bit);
        // This is the count for the same flag as GetPagedByTop.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsByTop", "byctop", sp, istop.ToString());
    }

    /// <summary>
    /// 得到某类型\普通、经纪人用户出售信息数量
    /// </summary>
    public static DataTable GetCountsOfUserType(bool isagent)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isagent", SqlDbType.Bit);
        // The isagent flag goes in as text, and the count comes back as a DataTable.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsOfUserType", "getcofut", sp, isagent.ToString());
    }

    /// <summary>
    /// 得到某类型\普通、经纪人用户出售信息列表
    /// </summary>
    public static DataTable GetByUserType(bool isagent, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isagent", SqlDbType.Bit);
        // This is the list companion to GetCountsOfUserType and sends the same flag with paging.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByUserType", sp, new string[] { isagent.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某审核状态的出售信息列表
    /// </summary>
    public static DataTable GetPagedByAudited(bool isaudited, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isaud", SqlDbType.Bit);
        // The flag goes to @isaud, the same parameter name used by both audited count methods.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByAudited", sp, new string[] { isaudited.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某审核状态的出售信息数量
    /// </summary>
    public static DataTable GetCountsByAudited(bool isaudited)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isaud", SqlDbType.Bit);
        // This calls the same procedure as GetCountOfAllDR, but with the caller's flag instead of
        // a fixed true, and returns a DataTable.
        return SqlHelper.ExecuteDataSet("Sell_GetCountByAudited", "bycaud", sp, isaudited.ToString());
    }

    /// <summary>
    /// 审核某条出售信息
    /// </summary>
    public static bool AuditedInfo(long sellid, bool isa)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@sellid", SqlDbType.BigInt);
        sp[1] = new SqlParameter("@isau", SqlDbType.Bit);
        // The id comes first here, then the flag, and both are passed as their own types rather
        // than as text.
        return SqlHelper.ExecuteNonQuery("Sell_AuditedInfo", sp, sellid, isa);
    }

    /// <summary>
    /// 得到某数量置顶内容
    /// </summary>
    public static DataTable GetSomeTop(int counts, bool istop)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@istop", SqlDbType.Bit);
        // Both values are sent as text; a call of GetSomeTop(5, true) sends "5" and "True".
        return SqlHelper.ExecuteDataSet("Sell_GetSomeTop", "getsometop", sp, counts.ToString(), istop.ToString());
    }

    /// <summary>
    /// 得到某推荐类型的出售信息列表
    /// </summary>
    public static DataTable GetPagedByRecom(bool isrecom, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@recom", SqlDbType.Bit);
        // The flag goes to @recom, a shorter name than the @isrecom used in BuyProvider.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByRecom", sp, new string[] { isrecom.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某推荐类型的出售信息数量
    /// </summary>
    public static DataTable GetCountsByRecom(bool isrecom)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@recom", SqlDbType.Bit);
        // This is the count for the same @recom flag as GetPagedByRecom.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsByRecom", "byrecs", sp, isrecom.ToString());
    }

    /// <summary>
    /// 得到今天的出售信息列表
    /// </summary>
    public static DataTable GetPagedByToday(int sin, int ein)
    {
        // No filter value is sent from here; only paging is passed with the procedure name.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByToday", sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到今天的出售信息数量
    /// </summary>
    public static DataTable GetCountsByToday()
    {
        // This is the count companion to GetPagedByToday and takes no parameters.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsByToday", "byctodya");
    }

    /// <summary>
    /// 取得按ID匹配的出售信息列表
    /// </summary>
    public static DataTable GetByID(string kw, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        // GetByID and GetByTitle declare @keyword as NVarChar(10), half the width used by the
        // general keyword search.
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 10);
        return SqlHelper.ExecuteDataAdapter("Sell_GetByID", sp, new string[] { kw }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 取得按ID匹配的出售信息数量
    /// </summary>
    public static DataTable GetCountsOfByID(string kw)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 10);
        // This count uses the same NVarChar(10) keyword as GetByID, so both treat the text the
        // same way.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsByID", "getcbyid", sp, kw);
    }

    /// <summary>
    /// 取得包含某标题的出售信息列表
    /// </summary>
    public static DataTable GetByTitle(string kw, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 10);
        // The title keyword is passed unchanged with the paging pair.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByTitle", sp, new string[] { kw }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 取得包含某标题的出售信息数量
    /// </summary>
    public static DataTable GetCountsOfByTitle(string kw)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 10);
        // This is the count for the same title keyword as GetByTitle.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsByTitle", "getcbyt", sp, kw);
    }

    /// <summary>
    /// 取得某用户的指定数量出售信息
    /// </summary>
    public static SqlDataReader GetSomeByUser(int counts, long uid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        // Both numbers go in as text; the caller receives a reader that it must close.
        return SqlHelper.ExecuteDataReader("Sell_GetSomeByUserID", sp, counts.ToString(), uid.ToString());
    }

    /// <summary>
    /// 地区内容的数量
    /// </summary>
    public static DataTable GetCountsOfRegion(int gid)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        // gid is sent as text for the Int @regionid parameter.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsOfByRegion", "getbyregion", sp, gid.ToString());
    }

    /// <summary>
    /// 区域内容的数量
    /// </summary>
    public static DataTable GetCountsOfArea(int aid)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        // This mirrors the region count, with @areaid.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsOfByArea", "getbyarea", sp, aid.ToString());
    }

    /// <summary>
    /// 某户型的数量
    /// </summary>
    public static DataTable GetCountsOfHuXingDT(string hx)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        // The huxing text allows up to 20 characters.
        return SqlHelper.ExecuteDataSet("Sell_GetCountByHuXing", "getcbyhx", sp, hx);
    }

    /// <summary>
    /// 某户型、地区的数量
    /// </summary>
    public static DataTable GetCountsOfHuXingRegion(string hx, int gid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        sp[1] = new SqlParameter("@regionid", SqlDbType.Int);
        // This count returns a DataTable, while the area variant below returns a reader, so
        // callers of the two must read them differently.
        return SqlHelper.ExecuteDataSet("Sell_GetCountsOfHuXingRegion", "getcbyhxr", sp, hx, gid.ToString());
    }

    /// <summary>
    /// 某户型、区域的数量
    /// </summary>
    public static SqlDataReader GetCountsOfHuXingArea(string hx, int aid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        sp[1] = new SqlParameter("@areaid", SqlDbType.Int);
        // The values go in the order huxing then area id, matching sp.
        return SqlHelper.ExecuteDataReader("Sell_GetCountsOfHuXingArea", sp, hx, aid.ToString());
    }

    /// <summary>
    /// 取得某价格出售信息的数量
    /// </summary>
    public static int GetCountsOfPrice(string p1, string p2)
    {
        // The price bounds arrive as strings but feed Int parameters.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@price1", SqlDbType.Int);
        sp[1] = new SqlParameter("@price2", SqlDbType.Int);
        // The first cell of the first row is turned into text and parsed. A cell holding 42 yields
        // 42, an empty result throws when Rows[0] is read, and a DBNull cell gives empty text,
        // which Int32.Parse rejects.
        return Int32.Parse(SqlHelper.ExecuteDataSet("Sell_GetCountsOfPrice", "ccpppp", sp, p1, p2).Rows[0][0].ToString());
    }

    /// <summary>
    /// 根据搜索结果,取得出售信息的数量
    /// </summary>
    public static int GetCountsBySearchResult(int gid, string houseHold, int price, DateTime startDate, DateTime endDate, string keyWord)
    {
        // There are six filter parameters, and the value array below lists them in the same order.
        SqlParameter[] thisparams = new SqlParameter[6];
        thisparams[0] = new SqlParameter("@regionid", SqlDbType.Int);
        thisparams[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        thisparams[2] = new SqlParameter("@price", SqlDbType.Int);
        thisparams[3] = new SqlParameter("@date1", SqlDbType.DateTime);
        thisparams[4] = new SqlParameter("@date2", SqlDbType.DateTime);
        thisparams[5] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        // Every value, including the two dates, becomes text. DateTime.ToString uses the current
        // culture's default format, so the dates reach the procedure in that form.
        string[] s = { gid.ToString(), houseHold, price.ToString(), startDate.ToString(), endDate.ToString(), keyWord };
        // Convert.ToInt32 converts the first cell from its stored type, with no text round trip as
        // in GetCountsOfPrice; an empty result still throws at Rows[0].
        return Convert.ToInt32(SqlHelper.ExecuteDataSet("Sell_GetCountsOfSearchResult", "byresult", thisparams, s).Rows[0][0]);
    }

    /// <summary>
    /// 根据搜索结果,取得出售信息
    /// </summary>
    public static DataTable GetSearchResult(int gid, string houseHold, int price, DateTime startDate, DateTime endDate, string keyWord, int sin, int ein)
    {
        // These parameters are identical to those of GetCountsBySearchResult, so a page and its
        // total apply the same filters; changes must be made to both methods together.
        SqlParameter[] thisparams = new SqlParameter[6];
        thisparams[0] = new SqlParameter("@regionid", SqlDbType.Int);
        thisparams[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        thisparams[2] = new SqlParameter("@price", SqlDbType.Int);
        thisparams[3] = new SqlParameter("@date1", SqlDbType.DateTime);
        thisparams[4] = new SqlParameter("@date2", SqlDbType.DateTime);
        thisparams[5] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        string[] s = { gid.ToString(), houseHold, price.ToString(), startDate.ToString(), endDate.ToString(), keyWord };
        // The six filter values go in one string array, and sin and ein go to ExecuteDataAdapter
        // separately.
        return SqlHelper.ExecuteDataAdapter("Sell_GetSearchResult", thisparams, s, sin, ein).Tables[0];
    }

    /// <summary>
    /// Counts by region and leixing. The parameters are region first, then leixing, so the values
    /// are sent as gid then hh, the reverse of the method's argument order.
    /// </summary>
    public static SqlDataReader GetCountsOFHouseTypeAndRegionID(string hh, int gid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Sell_GetCountsOfHouseTypeAndRegionID", sp, gid.ToString(), hh);
    }

    /// <summary>
    /// This matches the region version: the area id is sent first and hh second, the reverse of the
    /// argument order.
    /// </summary>
    public static SqlDataReader GetCountsOFHouseTypeAndAreaID(string hh, int aid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Sell_GetCountsOfHouseTypeAndAreaID", sp, aid.ToString(), hh);
    }

    /// <summary>
    /// 房屋类型数量
    /// </summary>
    public static SqlDataReader GetCountsOfLeiXing(string h)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        // Returns a reader holding the count, which the caller must close.
        return SqlHelper.ExecuteDataReader("Sell_GetCountByLeiXing", sp, h);
    }

    /// <summary>
    /// 某价格区间地区出售信息数量
    /// </summary>
    public static SqlDataReader GetCountsOfByPriceAndRegion(int gid, int p1, int p2)
    {
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@price1", SqlDbType.Int);
        sp[2] = new SqlParameter("@price2", SqlDbType.Int);
        // The region and the two price bounds are all sent as text; the caller gets a reader to
        // close.
        return SqlHelper.ExecuteDataReader("Sell_GetCountsOfPriceRegion", sp, gid.ToString(), p1.ToString(), p2.ToString());
    }

    /// <summary>
    /// 某价格区间区域出售信息数量
    /// </summary>
    public static SqlDataReader GetCountsOfByPriceAndArea(int aid, int p1, int p2)
    {
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@price1", SqlDbType.Int);
        sp[2] = new SqlParameter("@price2", SqlDbType.Int);
        // This mirrors the region version, with @areaid first.
        return SqlHelper.ExecuteDataReader("Sell_GetCountsOfPriceArea", sp, aid.ToString(), p1.ToString(), p2.ToString());
    }

    /// <summary>
    /// 得到某地区某类型的出售信息列表
    /// </summary>
    public static DataTable GetByRegionLeiXing(int gid, string lx, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        // The region id and leixing go in the same order as the parameters, then the paging pair.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByRegionLeiXing", sp, new string[] { gid.ToString(), lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某区域某类型的出售信息列表
    /// </summary>
    public static DataTable GetByAreaLeiXing(int aid, string lx, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        // This mirrors GetByRegionLeiXing, with @areaid.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByAreaLeiXing", sp, new string[] { aid.ToString(), lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某户型的出售信息列表
    /// </summary>
    public static DataTable GetByHuXing(string hx, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        // The huxing text is sent with paging; the count for the same filter is
        // GetCountsOfHuXingDT.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByHuXing", sp, new string[] { hx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某类型的出售信息列表
    /// </summary>
    public static DataTable GetByLeiXing(string lx, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        // The leixing text is passed unchanged for the NVarChar(20) parameter.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByLeiXing", sp, new string[] { lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某地区某户型的出售信息列表
    /// </summary>
    public static DataTable GetByRegionHuXing(int gid, string hx, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        // The region comes first, then huxing, in both the parameters and the values.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByRegionHuXing", sp, new string[] { gid.ToString(), hx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某区域某户型的出售信息列表
    /// </summary>
    public static DataTable GetByAreaHuXing(int aid, string hx, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        // This mirrors GetByRegionHuXing, with @areaid.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByAreaHuXing", sp, new string[] { aid.ToString(), hx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某价格区间的出售信息列表
    /// </summary>
    public static DataTable GetByPrice(int p1, int p2, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[2];
        // The list procedures use @p1 and @p2, while the price count procedures use @price1 and
        // @price2, so each name must match its own procedure.
        sp[0] = new SqlParameter("@p1", SqlDbType.Int);
        sp[1] = new SqlParameter("@p2", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Sell_GetByPrice", sp, new string[] { p1.ToString(), p2.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某地区的出售信息列表,带价格区间
    /// </summary>
    public static DataTable GetByPriceAndRegion(int gid, int p1, int p2, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[3];
        // The region parameter is named @gid here, not @regionid as in the region count methods.
        sp[0] = new SqlParameter("@gid", SqlDbType.Int);
        sp[1] = new SqlParameter("@p1", SqlDbType.Int);
        sp[2] = new SqlParameter("@p2", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Sell_GetByPriceAndRegion", sp, new string[] { gid.ToString(), p1.ToString(), p2.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某区域的出售信息列表,带价格区间
    /// </summary>
    public static DataTable GetByPriceAndArea(int aid, int p1, int p2, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[3];
        // The area parameter is named @aid here, not @areaid.
        sp[0] = new SqlParameter("@aid", SqlDbType.Int);
        sp[1] = new SqlParameter("@p1", SqlDbType.Int);
        sp[2] = new SqlParameter("@p2", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Sell_GetByPriceAndArea", sp, new string[] { aid.ToString(), p1.ToString(), p2.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某数量某用户的推荐信息
    /// </summary>
    public static SqlDataReader GetSomeRecomByAgent(int counts, long uid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        // Both values are sent as text, and the reader is returned for the caller to close.
        return SqlHelper.ExecuteDataReader("Sell_GetSomeRecomByAgent", sp, counts.ToString(), uid.ToString());
    }

    /// <summary>
    /// 取得某用户的出售信息列表
    /// </summary>
    public static DataTable GetByUser(long uid, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        // The user id is sent as text with the paging pair.
        return SqlHelper.ExecuteDataAdapter("Sell_GetByUserID", sp, new string[] { uid.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 取得某用户的出售信息的数量
    /// </summary>
    public static SqlDataReader GetCountsOfUser(long uid)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        // This per-user count returns a reader rather than a DataTable.
        return SqlHelper.ExecuteDataReader("Sell_GetCountsByUser", sp, uid.ToString());
    }

    /// <summary>
    /// 取得某用户某出售状态的出售信息的数量
    /// </summary>
    public static SqlDataReader GetCountsOfUserAndIsSelled(long uid, bool isselled)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@isselled", SqlDbType.Bit);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        // The flag comes first, then the user id, matching sp; this is the reverse of the method's
        // own argument order.
        return SqlHelper.ExecuteDataReader("Sell_GetCountsOfUserAndIsSelled", sp, isselled.ToString(), uid.ToString());
    }

    /// <summary>
    /// 更新经纪人推荐
    /// </summary>
    public static bool UpdateAgentRecom(long sellid, bool isrecom)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@isagentrecom", SqlDbType.Bit);
        sp[1] = new SqlParameter("@sellid", SqlDbType.BigInt);
        // The flag comes first, then the id, which is the reverse of the argument order; the
        // values follow sp.
        return SqlHelper.ExecuteNonQuery("Sell_UpdateAgentRecom", sp, isrecom.ToString(), sellid.ToString());
    }

    /// <summary>
    /// 更新是否售出某房屋
    /// </summary>
    public static bool UpdateIsSelled(long sellid, bool isselled)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@isselled", SqlDbType.Bit);
        sp[1] = new SqlParameter("@sellid", SqlDbType.BigInt);
        // The order is the flag, then the id, matching the parameter array.
        return SqlHelper.ExecuteNonQuery("Sell_UpdateIsSelled", sp, isselled.ToString(), sellid.ToString());
    }

    /// <summary>
    /// 更新出售信息添加时间
    /// </summary>
    public static bool UpdateAddDate(long sellid, DateTime adate)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@adate", SqlDbType.DateTime);
        sp[1] = new SqlParameter("@sellid", SqlDbType.BigInt);
        // The new date goes first as culture-formatted text, then the id.
        return SqlHelper.ExecuteNonQuery("Sell_UpdateAddDate", sp, adate.ToString(), sellid.ToString());
    }

    /// <summary>
    /// 得到主页上的经营统计
    /// </summary>
    public static DataTable GetTopDealShop()
    {
        // Takes no parameters; the rows come back as a DataTable.
        return SqlHelper.ExecuteDataSet("Sell_GetTopDealShops", "GetTopDealShop");
    }

    /// <summary>
    /// 得到指定数量的已售出的房屋对象列表
    /// </summary>
    public static DataTable GetSomeIsSell()
    {
        // No count is passed, so the number of rows is not chosen by this method.
        return SqlHelper.ExecuteDataSet("Sell_GetSomeIsSelled", "GetSomeIsSell");
    }
}
