/*
 * Maps rental-listing operations onto named SQL Server stored procedures through SqlHelper. A few
 * methods call a procedure with no inputs. The rest first declare a SqlParameter array giving each
 * input's name, SqlDbType and, for text, its maximum length, then pass the procedure name, that
 * array and the matching values. Writes return ExecuteNonQuery's bool; reads return a DataTable
 * (from ExecuteDataSet or the first table of ExecuteDataAdapter's result), an open SqlDataReader,
 * or an int taken from a count's first cell. With no fields, the methods share no state and need
 * no call order; many filters pair a count method with a list method paged by sin and ein.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

/// <summary>
/// RentProvider 的摘要说明
/// </summary>
public class RentProvider
{
    /// <summary>
    /// 添加一条出租信息
    /// </summary>
    /// <param name="obj"></param> 
    public static bool AddRent(RentObject obj)
    {
        // Declares the 38 inputs of Rent_Add. The value list in the return statement follows the
        // same index order, so adding or moving a field means changing both lists at the same
        // position.
        SqlParameter[] sp = new SqlParameter[38];
        // The NVarChar sizes fix the longest text each input is declared for, for example 20 for
        // @number, 50 for @title and 100 for @address.
        sp[0] = new SqlParameter("@number", SqlDbType.NVarChar, 20);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        sp[2] = new SqlParameter("@regionid", SqlDbType.Int);
        // @details is NText, so unlike the other text inputs it carries no length in this
        // declaration.
        sp[3] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[4] = new SqlParameter("@title", SqlDbType.NVarChar, 50);
        // @adddate is the only DateTime input and takes obj.AddDate.
        sp[5] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        sp[6] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        sp[7] = new SqlParameter("@quartername", SqlDbType.NVarChar, 15);
        sp[8] = new SqlParameter("@address", SqlDbType.NVarChar, 100);
        // @isrecomenddate is declared with 250 characters while @istopenddate below has 25; both
        // end dates travel as text rather than as DateTime.
        sp[9] = new SqlParameter("@housesize", SqlDbType.NVarChar, 6);
        sp[10] = new SqlParameter("@rentprice", SqlDbType.Int);
        // @clicked is BigInt and takes obj.Clicked, so a new row gets whatever click count the
        // object holds.
        sp[11] = new SqlParameter("@rentunit", SqlDbType.NVarChar, 10);
        sp[12] = new SqlParameter("@isabsoluprice", SqlDbType.Bit);
        sp[13] = new SqlParameter("@shortrent", SqlDbType.NVarChar, 10);
        sp[14] = new SqlParameter("@paytype", SqlDbType.NVarChar, 10);
        sp[15] = new SqlParameter("@zhuangxiu", SqlDbType.NVarChar, 20);
        // @userip exists only on the add path. The UpdateRent array has no counterpart and ends
        // with @isagentrecom and @rentid instead.
        sp[16] = new SqlParameter("@hasleft", SqlDbType.Bit);
        sp[17] = new SqlParameter("@jiaju", SqlDbType.NVarChar, 50);
        sp[18] = new SqlParameter("@jiaotong", SqlDbType.NVarChar, 100);
        sp[19] = new SqlParameter("@floors", SqlDbType.NVarChar, 5);
        sp[20] = new SqlParameter("@topfloors", SqlDbType.Int);
        sp[21] = new SqlParameter("@avaidate", SqlDbType.Int);
        sp[22] = new SqlParameter("@ruzhu", SqlDbType.NVarChar, 20);
        sp[23] = new SqlParameter("@details", SqlDbType.NText);
        sp[24] = new SqlParameter("@ishired", SqlDbType.Bit);
        sp[25] = new SqlParameter("@adddate", SqlDbType.DateTime);
        sp[26] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        sp[27] = new SqlParameter("@sex", SqlDbType.NVarChar, 5);
        sp[28] = new SqlParameter("@isrecom", SqlDbType.Bit);
        sp[29] = new SqlParameter("@isrecomenddate", SqlDbType.NVarChar, 250);
        sp[30] = new SqlParameter("@isaudited", SqlDbType.Bit);
        sp[31] = new SqlParameter("@clicked", SqlDbType.BigInt);
        sp[32] = new SqlParameter("@bpic", SqlDbType.NVarChar, 200);
        sp[33] = new SqlParameter("@spic", SqlDbType.NVarChar, 200);
        sp[34] = new SqlParameter("@istop", SqlDbType.Bit);
        sp[35] = new SqlParameter("@istopenddate", SqlDbType.NVarChar, 25);
        sp[36] = new SqlParameter("@userip", SqlDbType.NVarChar, 20);
        sp[37] = new SqlParameter("@isagentrecom", SqlDbType.Bit);
        // Values are read straight from obj in index order, from obj.Number at index 0 to
        // obj.IsAgentRecom at index 37. The bool is returned exactly as ExecuteNonQuery gives it.
        return SqlHelper.ExecuteNonQuery("Rent_Add", sp,obj.Number,obj.UserID,obj.RegionID,obj.AreaID,obj.Title,
         obj.HuXing,obj.LeiXing,obj.QuarterName,obj.Address,obj.HouseSize,obj.RentPrice,obj.RentUnit,obj.IsAbsoluPrice,
         obj.ShortRent,obj.PayType,obj.ZhuangXiu,obj.HasLeft,obj.JiaJu,obj.JiaoTong,obj.Floors,obj.TopFloors,
         obj.AvaiDate,obj.RuZhu,obj.Details,obj.IsHired,obj.AddDate,obj.RentType,obj.Sex,obj.IsRecom,
         obj.IsRecomEndDate, obj.IsAudited,obj.Clicked,obj.BPic,obj.SPic,obj.IsTop, obj.IsTopEndDate,obj.UserIP,obj.IsAgentRecom);
    }

    /// <summary>
    /// 删除一条出租信息
    /// </summary>
    /// <param name="rentid">出租ID</param> 
    public static bool DeleteRent(long rentid)
    {
        // Rent_Delete takes only the row key. rentid is passed as a long, whereas most methods
        // here convert numbers to strings first.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteNonQuery("Rent_Delete", sp, rentid);
    }

    /// <summary>
    /// 更新一条出租信息
    /// </summary>
    /// <param name="obj"></param> 
    public static bool UpdateRent(RentObject obj)
    {
        // Mirrors the AddRent array for indexes 0 to 35, then diverges: there is no @userip,
        // @isagentrecom moves to index 36 and the row key @rentid sits last at 37.
        SqlParameter[] sp = new SqlParameter[38];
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
        sp[10] = new SqlParameter("@rentprice", SqlDbType.Int);
        sp[11] = new SqlParameter("@rentunit", SqlDbType.NVarChar, 10);
        sp[12] = new SqlParameter("@isabsoluprice", SqlDbType.Bit);
        sp[13] = new SqlParameter("@shortrent", SqlDbType.NVarChar, 10);
        sp[14] = new SqlParameter("@paytype", SqlDbType.NVarChar, 10);
        sp[15] = new SqlParameter("@zhuangxiu", SqlDbType.NVarChar, 20);
        sp[16] = new SqlParameter("@hasleft", SqlDbType.Bit);
        sp[17] = new SqlParameter("@jiaju", SqlDbType.NVarChar, 50);
        sp[18] = new SqlParameter("@jiaotong", SqlDbType.NVarChar, 100);
        sp[19] = new SqlParameter("@floors", SqlDbType.NVarChar, 5);
        sp[20] = new SqlParameter("@topfloors", SqlDbType.Int);
        sp[21] = new SqlParameter("@avaidate", SqlDbType.Int);
        sp[22] = new SqlParameter("@ruzhu", SqlDbType.NVarChar, 20);
        sp[23] = new SqlParameter("@details", SqlDbType.NText);
        sp[24] = new SqlParameter("@ishired", SqlDbType.Bit);
        sp[25] = new SqlParameter("@adddate", SqlDbType.DateTime);
        sp[26] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        sp[27] = new SqlParameter("@sex", SqlDbType.NVarChar, 5);
        sp[28] = new SqlParameter("@isrecom", SqlDbType.Bit);
        sp[29] = new SqlParameter("@isrecomenddate", SqlDbType.NVarChar, 250);
        sp[30] = new SqlParameter("@isaudited", SqlDbType.Bit);
        sp[31] = new SqlParameter("@clicked", SqlDbType.BigInt);
        sp[32] = new SqlParameter("@bpic", SqlDbType.NVarChar, 200);
        sp[33] = new SqlParameter("@spic", SqlDbType.NVarChar, 200);
        sp[34] = new SqlParameter("@istop", SqlDbType.Bit);
        sp[35] = new SqlParameter("@istopenddate", SqlDbType.NVarChar, 25);
        sp[36] = new SqlParameter("@isagentrecom", SqlDbType.Bit);
        // Because @rentid is last, its value obj.RentID must stay the final argument of the call
        // below.
        sp[37] = new SqlParameter("@rentid", SqlDbType.BigInt);
        // All 38 values are handed to Rent_Update, including AddDate and Clicked. Those two fields
        // also have single-field updaters further down (UpdateAddDate and UpdateClick), so obj
        // should carry the full record when this is called.
        return SqlHelper.ExecuteNonQuery("Rent_Update", sp, obj.Number, obj.UserID, obj.RegionID, obj.AreaID, obj.Title,
         obj.HuXing, obj.LeiXing, obj.QuarterName, obj.Address, obj.HouseSize, obj.RentPrice, obj.RentUnit, obj.IsAbsoluPrice,
         obj.ShortRent, obj.PayType, obj.ZhuangXiu, obj.HasLeft, obj.JiaJu, obj.JiaoTong, obj.Floors, obj.TopFloors,
         obj.AvaiDate, obj.RuZhu, obj.Details, obj.IsHired, obj.AddDate, obj.RentType, obj.Sex, obj.IsRecom,
         obj.IsRecomEndDate, obj.IsAudited, obj.Clicked, obj.BPic, obj.SPic, obj.IsTop, obj.IsTopEndDate, obj.IsAgentRecom,obj.RentID);
    }

    /// <summary>
    /// 得到所有的出租信息
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetAllRent()
    {
        // Runs Rent_GetAll with no inputs. "getallrent" is the name string handed to
        // ExecuteDataSet along with the procedure.
        return SqlHelper.ExecuteDataSet("Rent_GetAll", "getallrent");
    }

    /// <summary>
    /// 得到所有的出租信息
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetPagedAllRent(int sin, int ein)
    {
        // Paged variant: sin and ein are the start and end ordinals. Only the first table of the
        // adapter's DataSet is returned.
        return SqlHelper.ExecuteDataAdapter("Rent_GetPagedAll", sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到所有数量
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetCountsOfAll()
    {
        // Count query returned as a DataTable. The same procedure backs GetCountsOfAllDR.
        return SqlHelper.ExecuteDataSet("Rent_GetCountsALL", "getac");
    }

    /// <summary>
    /// 得到所有数量，返回DataReader对象
    /// </summary>
    /// <returns>返回列表</returns>
    public static SqlDataReader GetCountsOfAllDR()
    {
        // Runs the same procedure as GetCountsOfAll but hands back an open SqlDataReader, which
        // the caller has to read and close.
        return SqlHelper.ExecuteDataReader("Rent_GetCountsALL");
    }

    /// <summary>
    /// 得到所有的出租信息列表
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetAllPagedRent(int sin, int ein)
    {
        // Pages Rent_GetAll, not the Rent_GetPagedAll used by GetPagedAllRent. Both take the same
        // sin and ein range.
        return SqlHelper.ExecuteDataAdapter("Rent_GetAll", sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到指定出租信息列表
    /// </summary>
    /// <param name="counts">指定数量</param>
    /// <returns>返回列表</returns> 
    public static SqlDataReader GetSomeRent(int counts)
    {
        // @counts is typed Int, but its value is passed as counts.ToString(); for example 10
        // becomes "10". The same int-to-text pattern recurs throughout the class.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        // Reader form. GetSomeRentDT runs the same procedure with the same input and returns a
        // DataTable.
        return SqlHelper.ExecuteDataReader("Rent_GetSome", sp, counts.ToString());
    }

    /// <summary>
    /// 得到指定出租信息列表
    /// </summary>
    /// <param name="counts">指定数量</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetSomeRentDT(int counts)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        // Same procedure and value as GetSomeRent, with "GetSomeRentDT" as the DataSet name
        // string.
        return SqlHelper.ExecuteDataSet("Rent_GetSome", "GetSomeRentDT", sp, counts.ToString());
    }

    /// <summary>
    /// 取得所包含关键字的出租数量
    /// </summary>
    /// <param name="st">关键字</param>
    /// <returns>返回列表</returns>
    public static SqlDataReader GetCountsOfKeyWords(string st)
    {
        // @keyword is capped at 20 characters, the same size GetByKeyword declares for the
        // matching list.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfKeyword", sp, st);
    }

    /// <summary>
    /// 取得所包含关键字的出租数量
    /// </summary>
    /// <param name="st">关键字</param>
    /// <returns>返回列表</returns>
    public static DataTable GetCountsOfKeyWordsDT(string st)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        // DataTable counterpart of GetCountsOfKeyWords, running the same Rent_GetCountsOfKeyword
        // procedure with the same keyword input.
        return SqlHelper.ExecuteDataSet("Rent_GetCountsOfKeyword", "GetCountsOfKeyWordsDT", sp, st);
    }

    /// <summary>
    /// 取得某条出租信息
    /// </summary>
    /// <param name="rentid">出租ID</param>
    /// <returns>出租对象</returns>
    public static SqlDataReader GetSingleRent(long rentid)
    {
        // rentid goes in as a long without string conversion, as in DeleteRent.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_GetSingle", sp, rentid);
    }

    /// <summary>
    /// 取出某条完整的出租信息
    /// </summary>
    /// <param name="rentid">出租ID</param> 
    public static SqlDataReader GetSingleRentOfTitleAndUID(long rentid)
    {
        // Runs a separate procedure, Rent_GetSingleRentOfTitleAndUID, on the same rentid key as
        // GetSingleRent.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_GetSingleRentOfTitleAndUID", sp, rentid);
    }

    /// <summary>
    /// 取得某条出租信息,含审核判断
    /// </summary>
    /// <param name="rentid">出租ID</param>
    /// <returns>出租对象</returns>
    public static SqlDataReader GetSingleRentWidthAudited(long rentid)
    {
        // Same key and parameter as GetSingleRent, routed through Rent_GetSingleRentWidthAudited.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_GetSingleRentWidthAudited", sp, rentid);
    }

    /// <summary>
    /// 得到某地区的出租信息列表
    /// </summary>
    /// <param name="regionid">地区ID</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByRegion(int regionid, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        // The filter value goes in a string array kept separate from the page range. For example,
        // regionid 3 with sin 1 and ein 20 becomes { "3" } plus the two ordinals.
        return (SqlHelper.ExecuteDataAdapter("Rent_GetByRegion", sp, new string[] { regionid.ToString() }, sin, ein)).Tables[0];
    }

    /// <summary>
    /// 得到某地区的指定数量出租信息列表
    /// </summary>
    /// <param name="gid">地区ID</param>  
    /// <returns>返回列表</returns>
    public static SqlDataReader GetSomeByRegion(int counts, int gid)
    {
        // Count first, region second. The values follow that order, so swapping counts and gid in
        // the call would swap what each one means.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@regionid", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetSomeByRegion", sp, counts.ToString(), gid.ToString());
    }

    /// <summary>
    /// 得到某地区的指定数量出租信息列表
    /// </summary>
    /// <param name="gid">地区ID</param>  
    /// <returns>返回列表</returns>
    public static DataTable GetSomeByRegionDT(int counts, int gid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@regionid", SqlDbType.Int);
        // DataTable counterpart of GetSomeByRegion, with the same two inputs in the same order.
        return SqlHelper.ExecuteDataSet("Rent_GetSomeByRegion", "GetSomeByRegionDT", sp, counts.ToString(), gid.ToString());
    }

    /// <summary>
    /// 得到某区域的出租信息列表
    /// </summary>
    /// <param name="areaid">区域ID</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByArea(int areaid, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        // Area counterpart of GetByRegion: @areaid replaces @regionid, and the filter array again
        // holds a single element.
        return SqlHelper.ExecuteDataAdapter("Rent_GetByArea", sp, new string[] { areaid.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到包含某关键字的出租信息列表
    /// </summary>
    /// <param name="st">关键字</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByKeyword(string st, int sin, int ein)
    {
        // st is not converted, so it is passed as given as the only element of the filter array,
        // under the 20-character @keyword.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByKeyword", sp, new string[] { st }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到所有月份
    /// </summary>
    public static DataTable GetAllMonth()
    {
        // Takes no input. "allmonth" is the name string for the DataSet.
        return SqlHelper.ExecuteDataSet("Rent_GetAllMonth", "allmonth");
    }

    /// <summary>
    /// 得到某月的出租信息列表
    /// </summary>
    /// <param name="ym">年月</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByMonth(string ym, int sin, int ein)
    {
        // @ym is text rather than a date. This method passes ym exactly as the caller gives it,
        // under a 20-character limit.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@ym", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByMonth", sp, new string[] { ym }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某月的出租信息数量
    /// </summary>
    /// <param name="ym">年月</param>
    /// <returns>返回列表</returns>
    public static DataTable GetCountsOfByMonth(string ym)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@ym", SqlDbType.NVarChar, 20);
        // Count counterpart of GetByMonth, with the same @ym input.
        return SqlHelper.ExecuteDataSet("Rent_GetCountsByMonth", "gebycm", sp, ym);
    }

    #region 顶置判断

    /// <summary>
    /// 得到某置顶类型的出租信息列表
    /// </summary>
    /// <param name="istop">置顶判断,1或0</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetByTop(bool istop)
    {
        // @istop is a Bit, but its value is istop.ToString(), which is the text "True" or "False".
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@istop", SqlDbType.Bit);
        return SqlHelper.ExecuteDataSet("Rent_GetByTop", "bytop", sp, istop.ToString());
    }

    /// <summary>
    /// 得到某置顶类型的出租信息列表
    /// </summary>
    /// <param name="istop">置顶判断,1或0</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetPagedByTop(bool istop, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@istop", SqlDbType.Bit);
        // Paged form of GetByTop over the same Rent_GetByTop procedure, with the flag text as the
        // only filter-array element.
        return SqlHelper.ExecuteDataAdapter("Rent_GetByTop", sp, new string[] { istop.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某置顶类型的出租信息数量
    /// </summary>
    /// <param name="istop">置顶判断,1或0</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetCountsOfTop(bool istop)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@istop", SqlDbType.Bit);
        // Counts use a separate procedure, Rent_GetCountsByTop, with the same flag input.
        return SqlHelper.ExecuteDataSet("Rent_GetCountsByTop", "byctop", sp, istop.ToString());
    }
    #endregion

    #region 根据用户类型取得
    /// <summary>
    /// 得到某类型\普通、经纪人用户出租信息数量
    /// </summary>
    /// <param name="isagent">是否经纪人,1或0</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetCountsOfUserType(bool isagent)
    {
        // The flag picks agent or ordinary users' listings and is sent as "True" or "False", like
        // the other Bit inputs.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isagent", SqlDbType.Bit);
        return SqlHelper.ExecuteDataSet("Rent_GetCountsOfUserType", "getcofut", sp, isagent.ToString());
    }

    /// <summary>
    /// 得到某类型\普通、经纪人用户出租信息列表
    /// </summary>
    /// <param name="isagent">是否经纪人,1或0</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByUserType(bool isagent, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isagent", SqlDbType.Bit);
        // Paged list over Rent_GetByUserType. The flag text is the only filter value.
        return SqlHelper.ExecuteDataAdapter("Rent_GetByUserType", sp, new string[] { isagent.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 取得某类型\普通、经纪人用户指定数量出租信息列表
    /// </summary>
    /// <param name="isagent">是否经纪人,1或0</param>
    /// <param name="counts">数量</param>
    /// <returns>返回列表</returns>
    public static DataTable GetSomeByUserType(bool isagent, int counts)
    {
        // Flag first and count second here, the reverse of the count-first order in
        // GetSomeByRegion.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@isagent", SqlDbType.Bit);
        sp[1] = new SqlParameter("@counts", SqlDbType.Int);
        return SqlHelper.ExecuteDataSet("Rent_GetSomeByUserType", "GetSomeByUserType", sp, isagent.ToString(), counts.ToString());
    }
    #endregion

    #region 审核判断
    /// <summary>
    /// 得到某审核状态的出租信息列表
    /// </summary>
    /// <param name="isaudited">审核判断,1或0</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetByAudited(bool isaudited)
    {
        // The audit filter's parameter is named @isaud, while AuditedInfo below calls its flag
        // @isau. Each name has to match its own procedure's declaration.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isaud", SqlDbType.Bit);
        return SqlHelper.ExecuteDataSet("Rent_GetByAudited", "byaud", sp, isaudited.ToString());
    }

    /// <summary>
    /// 得到某审核状态的出租信息列表
    /// </summary>
    /// <param name="isaudited">审核判断,1或0</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetPagedByAudited(bool isaudited, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isaud", SqlDbType.Bit);
        // Paged form of GetByAudited over the same procedure and parameter name.
        return SqlHelper.ExecuteDataAdapter("Rent_GetByAudited", sp, new string[] { isaudited.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某审核状态的出租信息列表数量
    /// </summary>
    /// <param name="isaudited">审核判断,1或0</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetCountsByAudited(bool isaudited)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@isaud", SqlDbType.Bit);
        // Counts go through Rent_GetCountByAudited (singular "Count"), a different procedure name
        // from the list's.
        return SqlHelper.ExecuteDataSet("Rent_GetCountByAudited", "bycaud", sp, isaudited.ToString());
    }

    /// <summary>
    /// 审核某条出租信息
    /// </summary>
    /// <param name="rentid">出租ID</param> 
    public static bool AuditedInfo(long rentid, bool isa)
    {
        // Sets the audit flag for one row. Both values go in unconverted, rentid as a long and isa
        // as a bool, unlike the string form used by UpdateIsHired and the similar updaters.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        sp[1] = new SqlParameter("@isau", SqlDbType.Bit);
        return SqlHelper.ExecuteNonQuery("Rent_AuditedInfo", sp, rentid, isa);
    }

    #endregion

    #region 推荐判断

    /// <summary>
    /// 得到某推荐类型的出租信息列表
    /// </summary>
    /// <param name="isrecom">推荐判断,1或0</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetByRecom(bool isrecom)
    {
        // @recom carries the recommendation flag as "True" or "False".
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@recom", SqlDbType.Bit);
        return SqlHelper.ExecuteDataSet("Rent_GetByRecom", "byrec", sp, isrecom.ToString());
    }

    /// <summary>
    /// 得到某数量推荐类型的出租信息列表
    /// </summary> 
    /// <returns>返回列表</returns> 
    public static DataTable GetSomeRecom(int counts)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        // Reuses the DataSet name string "byrec" that GetByRecom also passes, though it runs
        // Rent_GetSomeRecom.
        return SqlHelper.ExecuteDataSet("Rent_GetSomeRecom", "byrec", sp, counts.ToString());
    }
    /// <summary>
    /// 得到某数量推荐类型的出租信息列表
    /// </summary> 
    /// <returns>返回列表</returns> 
    public static SqlDataReader GetSomeRecomDR(int counts)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        // Reader form of GetSomeRecom, with the same procedure and count input.
        return SqlHelper.ExecuteDataReader("Rent_GetSomeRecom", sp, counts.ToString());
    }
    /// <summary>
    /// 得到某数量置顶内容
    /// </summary> 
    /// <returns>返回列表</returns> 
    public static DataTable GetSomeTop(int counts, bool istop)
    {
        // Count first, flag second, both passed as text.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@istop", SqlDbType.Bit);
        return SqlHelper.ExecuteDataSet("Rent_GetSomeTop", "getsometop", sp, counts.ToString(), istop.ToString());
    }

    /// <summary>
    /// 得到某数量推荐类型的出租信息列表 用DataReader
    /// </summary> 
    /// <returns>返回列表</returns> 
    public static SqlDataReader GetSomeRecomWidthDR(int counts)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        // Makes the same call as GetSomeRecomDR, with the same procedure, parameter and value.
        return SqlHelper.ExecuteDataReader("Rent_GetSomeRecom", sp, counts.ToString());
    }


    /// <summary>
    /// 得到一周内热门出租信息列表
    /// </summary> 
    /// <returns>返回列表</returns> 
    public static SqlDataReader GetHotRentInWeek(int counts)
    {
        // Only the number of rows is passed. No date range is sent from here.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetHotRentInWeek", sp, counts.ToString());
    }
    /// <summary>
    /// 得到某推荐类型的出租信息列表
    /// </summary>
    /// <param name="isrecom">推荐判断,1或0</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetPagedByRecom(bool isrecom, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@recom", SqlDbType.Bit);
        // Paged form of GetByRecom, sharing its @recom parameter name and procedure.
        return SqlHelper.ExecuteDataAdapter("Rent_GetByRecom", sp, new string[] { isrecom.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某推荐类型的出租信息列表数量
    /// </summary>
    /// <param name="isrecom">推荐判断,1或0</param>
    /// <returns>返回列表</returns> 
    public static DataTable GetCountsByRecom(bool isrecom)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@recom", SqlDbType.Bit);
        // Count counterpart over Rent_GetCountsByRecom, with the same flag input.
        return SqlHelper.ExecuteDataSet("Rent_GetCountsByRecom", "byrecs", sp, isrecom.ToString());
    }
    #endregion

    #region 今天的出租信息列表
    /// <summary>
    /// 得到今天的出租信息列表
    /// </summary>
    /// <returns>返回列表</returns> 
    public static DataTable GetByToday()
    {
        // No date is passed from the client, so the procedure receives no notion of "today" from
        // this call.
        return SqlHelper.ExecuteDataSet("Rent_GetByToday", "bytoday");
    }

    /// <summary>
    /// 得到今天的出租信息列表
    /// </summary>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetPagedByToday(int sin, int ein)
    {
        // Paged form over the same Rent_GetByToday procedure. Only the page range is passed.
        return SqlHelper.ExecuteDataAdapter("Rent_GetByToday", sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到今天的出租信息列表数量
    /// </summary>
    public static DataTable GetCountsByToday()
    {
        // Count counterpart for today's listings. It takes no inputs.
        return SqlHelper.ExecuteDataSet("Rent_GetCountsByToday", "byctodya");
    }
    #endregion

    #region 取出按ID\标题
    /// <summary>
    /// 取得按ID匹配的出租信息列表
    /// </summary>
    public static DataTable GetByID(string kw)
    {
        // The ID match takes its key as text of at most 10 characters; kw is not parsed as a
        // number here.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 10);
        return SqlHelper.ExecuteDataSet("Rent_GetByID", "getbyid", sp, kw);
    }

    /// <summary>
    /// 取得包含某标题的出租信息列表
    /// </summary>
    public static DataTable GetByTitle(string kw)
    {
        // Title search also caps @keyword at 10 characters, half the 20 allowed by GetByKeyword.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@keyword", SqlDbType.NVarChar, 10);
        return SqlHelper.ExecuteDataSet("Rent_GetByTitle", "getbyt", sp, kw);
    }

    /// <summary>
    /// 取得某类型出租信息
    /// </summary>
    public static SqlDataReader GetByType(int counts, string type)
    {
        // @type is limited to 8 characters, the same size as @renttype in AddRent.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@type", SqlDbType.NVarChar, 8);
        return SqlHelper.ExecuteDataReader("Rent_GetByType", sp, counts.ToString(), type);
    }

    /// <summary>
    /// 取得某类型出租信息带DataTable
    /// </summary>
    public static DataTable GetByTypewidthDT(int counts, string type)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@type", SqlDbType.NVarChar, 8);
        // DataTable counterpart of GetByType, with the same two inputs in the same order.
        return SqlHelper.ExecuteDataSet("Rent_GetByType", "dfsadf", sp, counts.ToString(), type);
    }

    #endregion

    #region
    /// <summary>
    /// 取得某类型出租信息
    /// </summary>
    public static SqlDataReader GetByLeiXing(int counts, string leixing)
    {
        // @leixing is 20 characters wide here, matching the @leixing input of AddRent.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Rent_GetByLeiXing", sp, counts.ToString(), leixing);
    }

    /// <summary>
    /// 取得某类型出租信息,带分页
    /// </summary>
    public static DataTable GetByAllLeiXing(string leixing, int sin, int ein)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        // Paged list over Rent_GetByAllLeiXing, with leixing as the only filter value.
        return SqlHelper.ExecuteDataAdapter("Rent_GetByAllLeiXing", sp, new string[] { leixing }, sin, ein).Tables[0];
    }
    #endregion

    #region 用户
    /// <summary>
    /// 取得某用户的指定数量出租信息
    /// </summary>
    /// <param name="uid">用户ID</param>
    /// <returns></returns>
    public static SqlDataReader GetSomeByUser(int counts, long uid)
    {
        // uid is a long sent as text to the BigInt @userid, after the count.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_GetSomeByUserID", sp, counts.ToString(), uid.ToString());
    }

    /// <summary>
    /// 取得某数量出租推荐
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetSomeAgentRecom(int counts)
    {
        // Only the row count is passed to Rent_GetSomeAgentRecom.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetSomeAgentRecom", sp, counts.ToString());
    }

    /// <summary>
    /// 取得某数量出租推荐
    /// </summary>
    /// <returns></returns>
    public static DataTable GetSomeAgentRecomDT(int counts)
    {
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        // DataTable counterpart of GetSomeAgentRecom, over the same procedure.
        return SqlHelper.ExecuteDataSet("Rent_GetSomeAgentRecom", "agenreomdt", sp, counts.ToString());
    }
    /// <summary>
    /// 取得某24小时内发布的指定数量出租信息
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetHotRentInt24(int counts)
    {
        // Calls Rent_GetHotRent with only the row count, so no 24-hour window is set from this
        // side.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetHotRent", sp, counts.ToString());
    }
    /// <summary>
    /// 地区名称的指定数量出租信息
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetSomeByQuarterName(int counts, string name)
    {
        // @quartername is 10 characters here, narrower than the 15 declared for the same field in
        // AddRent.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@quartername", SqlDbType.NVarChar, 10);
        return SqlHelper.ExecuteDataReader("Rent_GetSomeByQuarterName", sp, counts.ToString(), name);
    }

    /// <summary>
    /// 取得某相近价格的指定数量出租信息
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetSomeByRelatePrice(int counts, int p1, int p2)
    {
        // The two bounds are passed as given, without reordering; for example 800 and 1500 become
        // "800" and "1500" for @price1 and @price2.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@price1", SqlDbType.Int);
        sp[2] = new SqlParameter("@price2", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetSomeByRelatePrice", sp, counts.ToString(), p1.ToString(), p2.ToString());
    }

    /// <summary>
    /// 地区内容的数量
    /// </summary>
    /// <returns>返回个数</returns>
    public static DataTable GetCountsOfRegion(int gid)
    {
        // Region count returned as a DataTable, with gid sent as text.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        return SqlHelper.ExecuteDataSet("Rent_GetCountsOfByRegion", "getbyregion", sp, gid.ToString());
    }

    /// <summary>
    /// 区域内容的数量
    /// </summary>
    /// <returns>返回个数</returns>
    public static DataTable GetCountsOfArea(int aid)
    {
        // Area count returned as a DataTable, with aid sent as text.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        return SqlHelper.ExecuteDataSet("Rent_GetCountsOfByArea", "getbyarea", sp, aid.ToString());
    }

    /// <summary>
    /// 某户型的数量
    /// </summary>
    /// <returns>返回个数</returns>
    public static SqlDataReader GetCountsOfHuXing(string hx)
    {
        // Reader holding the count for one huxing value. The caller reads the number from it and
        // then closes it.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Rent_GetCountByHuXing", sp, hx);
    }

    /// <summary>
    /// 某户型、地区的数量
    /// </summary>
    /// <returns>返回个数</returns>
    public static SqlDataReader GetCountsOfHuXingRegion(string hx, int gid)
    {
        // huxing first, region second, matching the method's argument order.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        sp[1] = new SqlParameter("@regionid", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfHuXingRegion", sp, hx, gid.ToString());
    }

    /// <summary>
    /// 某户型、区域的数量
    /// </summary>
    /// <returns>返回个数</returns>
    public static SqlDataReader GetCountsOfHuXingArea(string hx, int aid)
    {
        // Area version of GetCountsOfHuXingRegion: the same order, with @areaid in place of
        // @regionid.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        sp[1] = new SqlParameter("@areaid", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfHuXingArea", sp, hx, aid.ToString());
    }

    /// <summary>
    /// 得到某类型的出租信息列表数量
    /// </summary>
    /// <param name="renttype">类型,公寓/别墅/商铺/写字楼</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByRentType(string renttype, int sin, int ein)
    {
        // Paged list filtered by one renttype value of up to 8 characters.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByRentType", sp, new string[] { renttype }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某类型某地区的出租信息列表数量
    /// </summary>
    /// <param name="renttype">类型,公寓/别墅/商铺/写字楼</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByRentTypeRegion(string renttype, int gid, int sin, int ein)
    {
        // The filter array holds renttype, then gid as text, in the same order as sp.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        sp[1] = new SqlParameter("@regionid", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByRentTypeRegion", sp, new string[] { renttype, gid.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某类型某区域的出租信息列表数量
    /// </summary>
    /// <param name="renttype">类型,公寓/别墅/商铺/写字楼</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByRentTypeArea(string renttype, int aid, int sin, int ein)
    {
        // Area form of GetByRentTypeRegion. Its procedure name ends in "AreaID", unlike the Region
        // one.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        sp[1] = new SqlParameter("@areaid", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByRentTypeAreaID", sp, new string[] { renttype, aid.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 取得某类型出租信息的数量
    /// </summary>
    public static SqlDataReader GetCountsOfRentType(string renttype)
    {
        // Count by renttype only, returned as a reader.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfRentType", sp, renttype);
    }

    /// <summary>
    /// 取得某类型出租信息的数量
    /// </summary>
    /// <param name="renttype">类型,公寓/别墅/商铺/写字楼</param>
    public static SqlDataReader GetCountsOfRentTypeRegion(string renttype, int gid)
    {
        // renttype and region, in the same order as the method arguments.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        sp[1] = new SqlParameter("@regionid", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfRentTypeRegion", sp, renttype, gid.ToString());
    }
    /// <summary>
    /// 取得某类型出租信息的数量
    /// </summary>
    /// <param name="renttype">类型,公寓/别墅/商铺/写字楼</param>
    public static SqlDataReader GetCountsOfRentTypeArea(string renttype, int aid)
    {
        // renttype and area, mirroring GetCountsOfRentTypeRegion.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@renttype", SqlDbType.NVarChar, 8);
        sp[1] = new SqlParameter("@areaid", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfRentTypeArea", sp, renttype, aid.ToString());
    }

    /// <summary>
    /// 取得某价格出租信息的数量
    /// </summary>
    /// <param name="p1">起始价格</param>
    /// <param name="p2">终止价格</param>
    public static int GetCountsOfPrice(int p1, int p2)
    {
        // Both bounds go as text to the Int inputs @price1 and @price2.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@price1", SqlDbType.Int);
        sp[1] = new SqlParameter("@price2", SqlDbType.Int);
        // The count is read from row 0, column 0 and parsed with Int32.Parse. An empty table
        // throws IndexOutOfRangeException; a DBNull cell turns into "" and throws FormatException.
        return Int32.Parse(SqlHelper.ExecuteDataSet("Rent_GetCountsOfPrice", "ccpppp", sp, p1.ToString(), p2.ToString()).Rows[0][0].ToString());
    }

    /// <summary>
    /// 根据搜索结果,取得某价格出租信息的数量
    /// </summary>
    /// <param name="gid">地区ID\0为全部地区</param>
    /// <param name="houseHold">户型,""返回全部户型</param>
    /// <param name="price">价格,0为返回所有价格</param>
    /// <param name="startDate">起始时间</param>
    /// <param name="endDate">终止时间</param>
    /// <param name="heZu">是否合租,是/否/""(全部)</param>
    /// <param name="isAgent">用户类型:true返回经纪人,false返回普通用户</param>
    /// <param name="keyWord">关键字</param>
    /// <returns></returns>
    public static int GetCountsBySearchResult(int gid, string houseHold, int price, DateTime startDate, DateTime endDate, string heZu, bool isAgent, string keyWord)
    {
        // Eight search filters go to Rent_GetCountsOfSearchResult. GetSearchResult declares the
        // same eight parameters in the same order, so the count and the list only agree while both
        // arrays are edited together.
        SqlParameter[] thisparams = new SqlParameter[8];
        thisparams[0] = new SqlParameter("@regionid", SqlDbType.Int);
        thisparams[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        thisparams[2] = new SqlParameter("@price", SqlDbType.Int);
        thisparams[3] = new SqlParameter("@date1", SqlDbType.DateTime);
        thisparams[4] = new SqlParameter("@date2", SqlDbType.DateTime);
        thisparams[5] = new SqlParameter("@renttype", SqlDbType.NVarChar, 10);
        thisparams[6] = new SqlParameter("@isagent", SqlDbType.Bit);
        thisparams[7] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        // Every value becomes a string. The dates pass through DateTime.ToString(), whose text
        // follows the current culture, and isAgent becomes "True" or "False".
        string[] s = { gid.ToString(), houseHold, price.ToString(), startDate.ToString(), endDate.ToString(), heZu, isAgent.ToString(), keyWord };
        // Convert.ToInt32 reads the first cell as the count. A DBNull there throws
        // InvalidCastException, and an empty table throws on Rows[0].
        return Convert.ToInt32(SqlHelper.ExecuteDataSet("Rent_GetCountsOfSearchResult", "byresult", thisparams, s).Rows[0][0]);
    }

    /// <summary>
    /// Counts listings for a region and a leixing value. sp puts region first and leixing second,
    /// the reverse of the (hh, gid) arguments, and the values follow sp's order.
    /// </summary>
    public static SqlDataReader GetCountsOFHouseTypeAndRegionID(string hh, int gid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfHouseTypeAndRegionID", sp, gid.ToString(), hh);
    }

    public static SqlDataReader GetCountsOFHouseTypeAndAreaID(string hh, int aid)
    {
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfHouseTypeAndAreaID", sp, aid.ToString(), hh);
    }

    /// <summary>
    /// 房屋类型数量
    /// </summary>
    /// <param name="h">栋/幢/处/间</param>
    /// <returns></returns>
    public static SqlDataReader GetCountsOfLeiXing(string h)
    {
        // Count by leixing only. h is sent as given, up to 20 characters.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataReader("Rent_GetCountByLeiXing", sp, h);
    }

    /// <summary>
    /// 某价格区间地区出租信息数量
    /// </summary>
    /// <param name="p1">起始价格</param>
    /// <param name="p2">终止价格</param>
    public static SqlDataReader GetCountsOfByPriceAndRegion(int gid, int p1, int p2)
    {
        // Region first, then the two price bounds, all sent as text.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@price1", SqlDbType.Int);
        sp[2] = new SqlParameter("@price2", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfPriceRegion", sp, gid.ToString(), p1.ToString(), p2.ToString());
    }

    /// <summary>
    /// 某价格区间区域出租信息数量
    /// </summary>
    /// <param name="p1">起始价格</param>
    /// <param name="p2">终止价格</param>
    public static SqlDataReader GetCountsOfByPriceAndArea(int aid, int p1, int p2)
    {
        // Area first, then the two price bounds, mirroring the region version.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@price1", SqlDbType.Int);
        sp[2] = new SqlParameter("@price2", SqlDbType.Int);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfPriceArea", sp, aid.ToString(), p1.ToString(), p2.ToString());
    }

    /// <summary>
    /// 根据搜索结果,取得某价格出租信息
    /// </summary>
    /// <param name="gid">地区ID\0为全部地区</param>
    /// <param name="houseHold">户型,""返回全部户型</param>
    /// <param name="price">价格,0为返回所有价格</param>
    /// <param name="startDate">起始时间</param>
    /// <param name="endDate">终止时间</param>
    /// <param name="heZu">是否合租,是/否/""(全部)</param>
    /// <param name="isAgent">用户类型:true返回经纪人,false返回普通用户</param>
    /// <param name="keyWord">关键字</param>
    public static DataTable GetSearchResult(int gid, string houseHold, int price, DateTime startDate, DateTime endDate,
        string heZu, bool isAgent, string keyWord, int sin, int ein)
    {
        // Same eight parameters as GetCountsBySearchResult. The page range goes separately to
        // ExecuteDataAdapter.
        SqlParameter[] thisparams = new SqlParameter[8];
        thisparams[0] = new SqlParameter("@regionid", SqlDbType.Int);
        thisparams[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        thisparams[2] = new SqlParameter("@price", SqlDbType.Int);
        thisparams[3] = new SqlParameter("@date1", SqlDbType.DateTime);
        thisparams[4] = new SqlParameter("@date2", SqlDbType.DateTime);
        thisparams[5] = new SqlParameter("@renttype", SqlDbType.NVarChar, 10);
        thisparams[6] = new SqlParameter("@isagent", SqlDbType.Bit);
        thisparams[7] = new SqlParameter("@keyword", SqlDbType.NVarChar, 20);
        // The value array matches sp index by index. For example, gid 5, price 0 and isAgent false
        // produce "5", "0" and "False" at indexes 0, 2 and 6.
        string[] s = { gid.ToString(), houseHold, price.ToString(), startDate.ToString(), endDate.ToString(), heZu, isAgent.ToString(), keyWord };
        return SqlHelper.ExecuteDataAdapter("Rent_GetSearchResult", thisparams, s, sin, ein).Tables[0];
    }




    /// <summary>
    /// 得到某地区某类型的出租信息列表数量
    /// </summary>
    /// <param name="gid">地区ID</param>
    /// <param name="lx">房子类型,栋/幢/....</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByRegionLeiXing(int gid, string lx, int sin, int ein)
    {
        // region as text, then lx, in the same order as sp.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByRegionLeiXing", sp, new string[] { gid.ToString(), lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某区域某类型的出租信息列表数量
    /// </summary>
    /// <param name="gid">区域ID</param>
    /// <param name="lx">房子类型,栋/幢/....</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByAreaLeiXing(int gid, string lx, int sin, int ein)
    {
        // The argument is named gid but is bound to @areaid.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByAreaLeiXing", sp, new string[] { gid.ToString(), lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某户型的出租信息列表数量
    /// </summary>
    /// <param name="lx">户型</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByHuXing(string lx, int sin, int ein)
    {
        // Paged list for one huxing value.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByHuXing", sp, new string[] { lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某类型房间的出租信息列表数量
    /// </summary>
    /// <param name="lx">房子类型,整栋/整幢/....</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetAllByLeiXing(string lx, int sin, int ein)
    {
        // Uses Rent_GetAllByLeiXing, a different procedure from the Rent_GetByAllLeiXing used by
        // GetByAllLeiXing. Both take one 20-character @leixing and a page range.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@leixing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetAllByLeiXing", sp, new string[] { lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某地区某户型数量
    /// </summary>
    /// <param name="aid">地区ID</param>
    /// <param name="lx">户型</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByRegionHuXing(int aid, string lx, int sin, int ein)
    {
        // The argument is named aid but is bound to @regionid.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@regionid", SqlDbType.Int);
        sp[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByRegionHuXing", sp, new string[] { aid.ToString(), lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某区域某户型数量
    /// </summary>
    /// <param name="aid">区域ID</param>
    /// <param name="lx">户型</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByAreaHuXing(int aid, string lx, int sin, int ein)
    {
        // Area form: aid goes to @areaid, then lx to @huxing.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@areaid", SqlDbType.Int);
        sp[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 20);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByAreaHuXing", sp, new string[] { aid.ToString(), lx }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某价格区间的出租信息列表
    /// </summary>
    /// <param name="p1">起始价格</param>
    /// <param name="p2">终止价格</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByPrice(int p1, int p2, int sin, int ein)
    {
        // The list procedures name the bounds @p1 and @p2, while the count procedures use @price1
        // and @price2. Each call has to keep the names its own procedure declares.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@p1", SqlDbType.Int);
        sp[1] = new SqlParameter("@p2", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByPrice", sp, new string[] { p1.ToString(), p2.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某地区的出租信息列表,带价格区间
    /// </summary>
    /// <param name="gid">地区ID</param>
    /// <param name="p1">起始价格</param>
    /// <param name="p2">终止价格</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByPriceAndRegion(int gid, int p1, int p2, int sin, int ein)
    {
        // The region input is named @gid here, rather than the @regionid used by the count
        // counterpart GetCountsOfByPriceAndRegion.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@gid", SqlDbType.Int);
        sp[1] = new SqlParameter("@p1", SqlDbType.Int);
        sp[2] = new SqlParameter("@p2", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByPriceAndRegion", sp, new string[] { gid.ToString(), p1.ToString(), p2.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 得到某区域的出租信息列表,带价格区间
    /// </summary>
    /// <param name="aid">区域ID</param>
    /// <param name="p1">起始价格</param>
    /// <param name="p2">终止价格</param>
    /// <param name="sin">起始序号</param>
    /// <param name="ein">终止序号</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByPriceAndArea(int aid, int p1, int p2, int sin, int ein)
    {
        // The area input is named @aid here, rather than the @areaid used by
        // GetCountsOfByPriceAndArea.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@aid", SqlDbType.Int);
        sp[1] = new SqlParameter("@p1", SqlDbType.Int);
        sp[2] = new SqlParameter("@p2", SqlDbType.Int);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByPriceAndArea", sp, new string[] { aid.ToString(), p1.ToString(), p2.ToString() }, sin, ein).Tables[0];
    }
    /// <summary>
    /// 得到某数量某用户的推荐信息
    /// </summary> 
    /// <returns>返回列表</returns>
    public static SqlDataReader GetSomeRecomByAgent(int counts, long uid)
    {
        // Count first, user second, with uid sent as text to the BigInt input.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_GetSomeRecomByAgent", sp, counts.ToString(), uid.ToString());
    }

    /// <summary>
    /// 取得某用户的出租信息列表
    /// </summary>
    /// <param name="uid">用户ID</param>
    /// <returns>返回列表</returns>
    public static DataTable GetByUser(long uid, int sin, int ein)
    {
        // Paged list for one user. uid is the only filter value.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataAdapter("Rent_GetByUserID", sp, new string[] { uid.ToString() }, sin, ein).Tables[0];
    }

    /// <summary>
    /// 取得某用户的出租信息的数量
    /// </summary>
    /// <param name="uid">用户ID</param>
    /// <returns>返回个数</returns>
    public static SqlDataReader GetCountsOfUser(long uid)
    {
        // Count for one user, returned as a reader the caller must close.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsByUser", sp, uid.ToString());
    }

    /// <summary>
    /// 取得某用户某出租状态的出租信息的数量
    /// </summary>
    /// <param name="uid">用户ID</param>
    /// <param name="ishired">是否出租</param>
    /// <returns>返回个数</returns>
    public static SqlDataReader GetCountsOfUserAndIsHired(long uid, bool ishired)
    {
        // Flag first and user second in both sp and the values, the reverse of the (uid, ishired)
        // argument order.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@ishired", SqlDbType.Bit);
        sp[1] = new SqlParameter("@userid", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataReader("Rent_GetCountsOfUserAndIsHired", sp, ishired.ToString(), uid.ToString());
    }
    /// <summary>
    /// 更新经纪人推荐
    /// </summary>
    /// <param name="rentid">出租信息ID</param>
    /// <param name="isrecom">是否推荐</param> 
    public static bool UpdateAgentRecom(long rentid, bool isrecom)
    {
        // Flag then key, the reverse of the (rentid, isrecom) arguments. Both are passed as text.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@isagentrecom", SqlDbType.Bit);
        sp[1] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteNonQuery("Rent_UpdateAgentRecom", sp, isrecom.ToString(), rentid.ToString());
    }

    /// <summary>
    /// 更新是否出租某房屋
    /// </summary>
    /// <param name="rentid">出租信息ID</param>
    /// <param name="ishired">是否出租</param> 
    public static bool UpdateIsHired(long rentid, bool ishired)
    {
        // Same layout as UpdateAgentRecom: the "True" or "False" flag text first, then the key as
        // text.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@ishired", SqlDbType.Bit);
        sp[1] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteNonQuery("Rent_UpdateIsHired", sp, ishired.ToString(), rentid.ToString());
    }

    /// <summary>
    /// 跟新出租信息添加时间
    /// </summary>
    /// <param name="rentid">出租ID</param>
    /// <param name="adate">添加时间</param> 
    public static bool UpdateAddDate(long rentid, DateTime adate)
    {
        // The date is sent as text from DateTime.ToString(), whose format follows the current
        // culture, to the DateTime parameter @adate.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@adate", SqlDbType.DateTime);
        sp[1] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteNonQuery("Rent_UpdateAddDate", sp, adate.ToString(), rentid.ToString());
    }

    /// <summary>
    /// 跟新出租信息点击数
    /// </summary>
    /// <param name="rentid">出租ID</param>
    public static bool UpdateClick(long rentid)
    {
        // Only the key is sent. No click count is passed from here.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@rentid", SqlDbType.BigInt);
        return SqlHelper.ExecuteNonQuery("Rent_UpdateClick", sp, rentid.ToString());
    }

    #endregion

    #region 顶置
    /// <summary>
    /// 取得出租信息标题
    /// </summary> 
    public static DataTable GetTitleByID(long id)
    {
        // Key-only lookup. id is sent as text to the BigInt @id.
        SqlParameter[] sp = new SqlParameter[1];
        sp[0] = new SqlParameter("@id", SqlDbType.BigInt);
        return SqlHelper.ExecuteDataSet("Rent_GetTitleByID", "GetTitleByID", sp, id.ToString());
    }
    #endregion

    #region 顶置信息

    /// <summary>
    /// 更新一条顶置信息相关内容
    /// </summary>
    public static bool UpdateTop(long id, bool istop, string enddate)
    {
        // Key, flag and end date in that order. enddate is text of at most 25 characters, the same
        // size as @istopenddate in AddRent.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@id", SqlDbType.BigInt);
        sp[1] = new SqlParameter("@istop", SqlDbType.Bit);
        sp[2] = new SqlParameter("@enddate", SqlDbType.NVarChar, 25);
        return SqlHelper.ExecuteNonQuery("Rent_UpdateTop", sp, id.ToString(), istop.ToString(), enddate);
    }

    /// <summary>
    /// 更新一条推荐信息相关内容
    /// </summary>
    public static bool UpdateRecom(long id, bool isrecom, string enddate)
    {
        // Same shape as UpdateTop. Its @enddate allows 25 characters, whereas AddRent declares
        // @isrecomenddate with 250.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@id", SqlDbType.BigInt);
        sp[1] = new SqlParameter("@isrecom", SqlDbType.Bit);
        sp[2] = new SqlParameter("@enddate", SqlDbType.NVarChar, 25);
        return SqlHelper.ExecuteNonQuery("Rent_UpdateRecom", sp, id.ToString(), isrecom.ToString(), enddate);
    }

    /// <summary>
    /// 得到主页上的经营统计
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetTopDealShop()
    {
        // Takes no inputs and returns the procedure's single result as a DataTable.
        return SqlHelper.ExecuteDataSet("Rent_GetTopDealShops", "GetTopDealShop");
    }

    /// <summary>
    /// 得到指定数量的已租出的房屋对象列表
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetSomeIsHired()
    {
        // Takes no inputs, so how many rows come back is left to Rent_GetSomeIsHired.
        return SqlHelper.ExecuteDataSet("Rent_GetSomeIsHired", "GetSomeIsHired");
    }
    #endregion

    #region 板块页面添加类型区域地区查询



    /// <summary>
    /// 通过类型得到指定数量的房屋对象列表
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetSomeByHouseType(int counts, string housetype)
    {
        // Count first, then housetype, which is declared with 15 characters.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@housetype", SqlDbType.NVarChar, 15);
        return SqlHelper.ExecuteDataSet("Rent_GetSomeByHouseType", "GetSomeByHouseType", sp, counts.ToString(), housetype);
    }

    /// <summary>
    /// 通过类型得到指定数量的户型对象列表
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetSomeByHuXing(int counts, string HuXing)
    {
        // @huxing is 15 characters here, against 20 in the other huxing queries.
        SqlParameter[] sp = new SqlParameter[2];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@huxing", SqlDbType.NVarChar, 15);
        return SqlHelper.ExecuteDataSet("Rent_GetSomeByHuXing", "GetSomeByHuXing", sp, counts.ToString(), HuXing);
    }

    /// <summary>
    /// 通过价格区间得到指定数量的房屋对象列表
    /// </summary>
    /// <returns>返回列表</returns>
    public static DataTable GetSomeByPrices(int counts, int start, int end)
    {
        // The bounds are named @startprice and @endprice for this procedure, after the count, all
        // sent as text.
        SqlParameter[] sp = new SqlParameter[3];
        sp[0] = new SqlParameter("@counts", SqlDbType.Int);
        sp[1] = new SqlParameter("@startprice", SqlDbType.Int);
        sp[2] = new SqlParameter("@endprice", SqlDbType.Int);
        return SqlHelper.ExecuteDataSet("Rent_GetSomeByPrices", "GetSomeByPrices", sp, counts.ToString(), start.ToString(), end.ToString());
    }

    #endregion
}
