/*
 * Reads and writes shop records through stored procedures named Shops_*, plus Shop_* for the
 * recommendation flag, with SqlHelper doing the execution. Add, Update and UpdateSomeInfo take a
 * ShopObject and copy its properties into an object array in the same order as their SqlParameter
 * arrays. Reads come in three forms: open SqlDataReaders, DataTables from ExecuteDataSet, and the
 * first table of an ExecuteDataAdapter result for the methods that take sin and ein. Each of those
 * paged methods has a separate counting method, so a list and its total are fetched in two calls.
 * No state is shared between calls.
 */
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// ShopProvider 的摘要说明
/// </summary>
public class ShopProvider
{
    #region 增删改=================
    /// <summary>
    /// 保存
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static bool Add(ShopObject obj)
    {
        // There are ten parameters, one for each ShopObject property in objArr below, and the two
        // arrays must keep the same length and order. isrecomenddate is sent as NVarChar 25 text
        // rather than as a date type, and clicked is sent as BigInt.
        SqlParameter[] sqlParams = new SqlParameter[10]
        {
			        new SqlParameter("@regionid",SqlDbType.Int),
                    new SqlParameter("@userid", SqlDbType.BigInt),
			        new SqlParameter("@company", SqlDbType.NVarChar,50),
			        new SqlParameter("@address", SqlDbType.NVarChar,50),
			        new SqlParameter("@intro", SqlDbType.NVarChar,500),
			        new SqlParameter("@bpic", SqlDbType.NVarChar,200),
			        new SqlParameter("@spic", SqlDbType.NVarChar,200),
			        new SqlParameter("@isrecom", SqlDbType.Bit),
			        new SqlParameter("@isrecomenddate", SqlDbType.NVarChar,25),
			        new SqlParameter("@clicked",SqlDbType.BigInt)
			        
        };
        // Unlike the other providers, this method passes the values as objects taken straight from
        // ShopObject instead of converting them with ToString here.
        object[] objArr = new object[10] 
        { 
            obj.RegionID,
            obj.UserID, 
            obj.Company,
            obj.Address,
            obj.Intro,
            obj.BPic,
            obj.SPic,
            obj.IsRecom,
            obj.IsRecomEndDate,
            obj.Clicked
        };
        // The bool from ExecuteNonQuery is returned as is; this method does no further check on
        // whether a row was added.
        return SqlHelper.ExecuteNonQuery(
            "Shops_Add"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            objArr
        );
    }
    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public static bool Delete(long sid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
               new SqlParameter("@shopid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteNonQuery(
            "Shops_Delete"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            sid.ToString()
        );
    }
    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static bool Update(ShopObject obj)
    {
        // Uses the same ten parameters as Add with @shopid appended as the eleventh, which picks
        // the row to rewrite. objArr below adds obj.ShopID at the same position.
        SqlParameter[] sqlParams = new SqlParameter[11]
        {
			        new SqlParameter("@regionid",SqlDbType.Int),
                    new SqlParameter("@userid", SqlDbType.BigInt),
			        new SqlParameter("@company", SqlDbType.NVarChar,50),
			        new SqlParameter("@address", SqlDbType.NVarChar,50),
			        new SqlParameter("@intro", SqlDbType.NVarChar,500),
			        new SqlParameter("@bpic", SqlDbType.NVarChar,200),
			        new SqlParameter("@spic", SqlDbType.NVarChar,200),
			        new SqlParameter("@isrecom", SqlDbType.Bit),
			        new SqlParameter("@isrecomenddate", SqlDbType.NVarChar,25),
			        new SqlParameter("@clicked",SqlDbType.BigInt),
			        new SqlParameter("@shopid", SqlDbType.BigInt)
			        
        };
        object[] objArr = new object[11] 
        { 
            obj.RegionID,
            obj.UserID, 
            obj.Company,
            obj.Address,
            obj.Intro,
            obj.BPic,
            obj.SPic,
            obj.IsRecom,
            obj.IsRecomEndDate,
            obj.Clicked,
            obj.ShopID
        };
        return SqlHelper.ExecuteNonQuery(
            "Shops_Update"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            objArr
        );
    }

    /// <summary>
    /// 修改Shop部分信息
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static bool UpdateSomeInfo(ShopObject obj)
    {
        // Eight parameters: the first seven fields of Add plus @shopid. @isrecom, @isrecomenddate
        // and @clicked are left out, so this path sends neither the recommendation state nor the
        // click count.
        SqlParameter[] sqlParams = new SqlParameter[8]
        {
			        new SqlParameter("@regionid",SqlDbType.Int),
                    new SqlParameter("@userid", SqlDbType.BigInt),
			        new SqlParameter("@company", SqlDbType.NVarChar,50),
			        new SqlParameter("@address", SqlDbType.NVarChar,50),
			        new SqlParameter("@intro", SqlDbType.NVarChar,500),
			        new SqlParameter("@bpic", SqlDbType.NVarChar,200),
			        new SqlParameter("@spic", SqlDbType.NVarChar,200),
			        new SqlParameter("@shopid", SqlDbType.BigInt)
			        
        };
        object[] objArr = new object[8] 
        { 
            obj.RegionID,
            obj.UserID, 
            obj.Company,
            obj.Address,
            obj.Intro,
            obj.BPic,
            obj.SPic,
            obj.ShopID
        };
        return SqlHelper.ExecuteNonQuery(
            "Shops_UpdateSomeInfo"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            objArr
        );
    }
    #endregion

    #region 自定义函数====================
    /// <summary>
    /// （分页）读取店铺表中的所有记录
    /// </summary>
    /// <returns></returns>
    public static DataTable GetAllShop(int sin, int ein)
    {
        // sin and ein go to ExecuteDataAdapter with the procedure name and no SqlParameter array.
        // Only Tables[0] of the result is returned, so any further result sets are dropped. The
        // total for this listing comes separately from GetCountsOfAll.
        return SqlHelper.ExecuteDataAdapter("Shops_GetAll", sin, ein).Tables[0];
    }
    /// <summary>
    /// 获取店铺表中数据的总条数
    /// </summary>
    /// <returns></returns>
    public static DataTable GetCountsOfAll()
    {
        return SqlHelper.ExecuteDataSet(
            "Shops_GetCountsOfAll"/*存储过程名称*/,
            "getcounoall"
        );
    }
    /// <summary>
    /// 读取几个店铺信息
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetSomeShop(int counts)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@counts",SqlDbType.Int)
        };
        // Runs the same procedure as GetSomeShopWidthDT. This method returns an open reader that
        // the caller must dispose, and the other returns a DataTable.
        return SqlHelper.ExecuteDataReader(
            "Shops_GetSome"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            counts.ToString()
        );
    }

    /// <summary>
    /// 读取几个店铺信息：返回DataTable类型
    /// </summary>
    /// <returns></returns>
    public static DataTable GetSomeShopWidthDT(int counts)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@counts",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_GetSome"/*存储过程名称*/,
             "getsome",
            sqlParams/*存储过程的参数集合*/,
            counts.ToString()
        );
    }

    /// <summary>
    /// 依据ID获取店铺信息
    /// </summary>
    /// <param name="sid"></param>
    /// <returns></returns>
    public static SqlDataReader GetSingle(long sid)
    {
        SqlParameter[] sqlItems = new SqlParameter[1]
        {
            new SqlParameter("@shopid",SqlDbType.BigInt)
        };
        // sid is passed as text for a BigInt parameter. The reader is still open when returned, so
        // the caller must dispose it after reading the shop row.
        return SqlHelper.ExecuteDataReader(
            "Shops_GetSingle"/*存储过程名称*/,
            sqlItems/*存储过程的参数集合*/,
            sid.ToString()
        );
    }
    /// <summary>
    /// 根据用户ID获取店铺信息
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static SqlDataReader GetShopByUserID(long uid)
    {
        SqlParameter[] sqlItems = new SqlParameter[1]
        {
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        // GetShopByUserID and GetShopIDByUserID both send @userid but call different procedures,
        // so the columns returned are decided by each procedure.
        return SqlHelper.ExecuteDataReader(
            "Shops_GetShopByUserID"/*存储过程名称*/,
            sqlItems/*存储过程的参数集合*/,
            uid.ToString()
        );
    }
    /// <summary>
    /// 根据用户ID获取店铺ID
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static SqlDataReader GetShopIDByUserID(long uid)
    {
        SqlParameter[] sqlItems = new SqlParameter[1]
        {
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteDataReader(
            "Shops_GetShopIDByUserID"/*存储过程名称*/,
            sqlItems/*存储过程的参数集合*/,
            uid.ToString()
        );
    }
    /// <summary>
    /// 获取点击最多的Shop
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetHotShop()
    {
        // No parameters are sent, so how many shops come back and how they are ranked is decided
        // by Shops_GetHotShop. GetSomeHotShop below passes a count instead.
        return SqlHelper.ExecuteDataReader(
            "Shops_GetHotShop"
        );
    }

    public static DataTable GetSomeHotShop(int counts)
    {
        SqlParameter[] sqlItems = new SqlParameter[1]
        {
            new SqlParameter("@counts",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_GetSomeHotShop"/*存储过程名称*/,
            "GetSomeHotShop",
            sqlItems/*存储过程的参数集合*/,
            counts.ToString()
        );
    }

    /// <summary>
    /// 获取点击最近打开站点的几个Shop
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetActiveAgent(int counts)
    {
        SqlParameter[] sqlItems = new SqlParameter[1]
        {
            new SqlParameter("@counts",SqlDbType.Int)
        };
        // The procedure called is Shops_GetActiveShop, with counts sent as @counts. The returned
        // reader is open and must be disposed by the caller.
        return SqlHelper.ExecuteDataReader(
            "Shops_GetActiveShop"/*存储过程名称*/,
            sqlItems/*存储过程的参数集合*/,
            counts.ToString()
        );
    }
    #endregion

    #region 推荐商店函数==============
    /// <summary>
    /// （分页）读取推荐店铺表中的所有记录：返回DataTable
    /// </summary>
    /// <returns></returns>
    public static DataTable GetRecomShop(int sin, int ein)
    {
        // Follows the same pattern as GetAllShop for the recommended listing: sin and ein are
        // passed through and the first table is returned. GetCountsOfRecomShop supplies the
        // matching total.
        return SqlHelper.ExecuteDataAdapter("Shops_GetRecomShop", sin, ein).Tables[0];
    }

    /// <summary>
    /// 获取商店表中数据的总条数
    /// </summary>
    /// <returns></returns>
    public static DataTable GetCountsOfRecomShop()
    {
        // Returns the total inside a DataTable, so callers read it from the table's rows rather
        // than getting a scalar.
        return SqlHelper.ExecuteDataSet(
            "Shops_GetCountsOfRecomShop"/*存储过程名称*/,
            "getcountsofrecomsho"
        );
    }
    /// <summary>
    /// 读取几个推荐店铺信息
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetSomeRecomShop(int counts)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@counts",SqlDbType.Int)
        };
        // GetSomeRecomShop and GetSomeRecomShopDT run the same procedure with the same @counts.
        // They differ only in whether they return an open reader or a DataTable.
        return SqlHelper.ExecuteDataReader(
            "Shops_GetSomeRecomShop"/*存储过程名称*/,
            sqlParams/*存储过程的参数集合*/,
            counts.ToString()
        );
    }
    /// <summary>
    /// 读取几个推荐店铺信息:返回DataTable类型
    /// </summary>
    /// <param name="counts"></param>
    /// <returns></returns>
    public static DataTable GetSomeRecomShopDT(int counts)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@counts",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_GetSomeRecomShop"/*存储过程名称*/,
            "someresho",
            sqlParams/*存储过程的参数集合*/,
            counts.ToString()
        );
    }

    /// <summary>
    /// 读取不同地区的几个推荐商家
    /// </summary>
    /// <param name="counts"></param>
    /// <param name="gid"></param>
    /// <returns></returns>
    public static DataTable GetSomeRecomShopAndRegion(int counts,int gid)
    {
        // Two Int parameters, @counts and @gid, filled in that order from counts and gid.
        SqlParameter[] sqlParams = new SqlParameter[2]
        {
        new SqlParameter("@counts",SqlDbType.Int),
        new SqlParameter("@gid",SqlDbType.Int)
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_GetSomeRecomShopAndRegion"/*存储过程名称*/,
            "GetSomeRecomShopAndRegion",
            sqlParams/*存储过程的参数集合*/,
            counts.ToString(),
            gid.ToString()
        );
    }
    /// <summary>
    /// 读取所有推荐店铺信息
    /// </summary>
    /// <returns></returns>
    public static SqlDataReader GetAllRecomShop()
    {
        return SqlHelper.ExecuteDataReader(
            "Shops_GetAllRecomShop"
        );
    }
    #endregion
    /// <summary>
    /// 根据GoogleRegionID获取所有商家
    /// </summary>
    /// <param name="gid"></param>
    /// <returns></returns>
    public static DataTable GetShopByRegion(int gid,int sin,int ein)
    {
        // The region filter is bound as @regionid, even though the argument is named gid.
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@regionid",SqlDbType.Int)
        };
        // The single value is wrapped in a string array because sin and ein follow it, so it
        // cannot be passed as a trailing list as in the ExecuteNonQuery calls. Only Tables[0] of
        // the result is returned.
        return SqlHelper.ExecuteDataAdapter(
            "Shops_GetShopByRegion"/*存储过程名称*/,
           sqlParams/*SQL语句的参数集合*/,
            new string[] { gid.ToString() },
            sin,
            ein
        ).Tables[0];
    }
    /// <summary>
    /// 根据GoogleRegionID获取商家数量
    /// </summary>
    /// <param name="gid"></param>
    /// <returns></returns>
    public static SqlDataReader GetCountsOfShopByRegion(int gid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@regionid",SqlDbType.Int)
        };
        // Unlike GetCountsOfAll and GetCountsOfSearchResult, this count comes back through an open
        // reader, which the caller must dispose.
        return SqlHelper.ExecuteDataReader(
            "Shops_GetCountsOfShopByRegion"/*存储过程名称*/,
            sqlParams/*SQL语句的参数集合*/,
            gid.ToString()
        );
    }
    /// <summary>
    /// 根据UserID获取图片
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static SqlDataReader GetUserPicByID(long uid)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@userid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteDataReader(
            "Shops_GetPicByUserID"/*存储过程名称*/,
            sqlParams/*SQL语句的参数集合*/,
            uid.ToString()
        );
    }
    /// <summary>
    /// 访问数
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static bool UpdateClicked(long id)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@id",SqlDbType.BigInt)
        };
        // Only @id is sent. No click value is passed, so any new value for the click count must be
        // worked out by the procedure.
        return SqlHelper.ExecuteNonQuery(
            "Shops_UpdateClicked"/*存储过程名称*/,
            sqlParams/*SQL语句的参数集合*/,
            id.ToString()
        );
    }

    /// <summary>
    /// 依据关键字查询获取商店
    /// </summary>
    /// <param name="kw"></param>
    /// <returns></returns>
    public static DataTable GetSearchResult(string kw, int sin, int ein)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@kw",SqlDbType.NVarChar,15)
        };
        // kw is declared NVarChar 15 here and in GetCountsOfSearchResult. The page is bounded by
        // sin and ein, and only the first result table is returned.
        return SqlHelper.ExecuteDataAdapter(
              "Shops_GetSearchResult"/*存储过程名称*/,
              sqlParams/*SQL语句的参数集合*/,
              new string[] { kw },
             sin,
             ein
          ).Tables[0];
    }

    /// <summary>
    /// 依据关键字查询获商店的数量
    /// </summary>
    /// <returns></returns>
    public static DataTable GetCountsOfSearchResult(string kw)
    {
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@kw",SqlDbType.NVarChar,15)
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_GetCountsOfSearchResult"/*存储过程名称*/,
            "getcbysr",
            sqlParams/*SQL语句的参数集合*/,
            kw
        );
    }

    /// <summary>
    /// 通过登录账号搜索店铺
    /// </summary>
    /// <param name="acc"></param>
    /// <returns></returns>
    public static DataTable SearchShop(string acc)
    {
        // Looks up shops by login account: acc is bound as @loginacc, declared NVarChar 15, and
        // sent to Shops_QueryShop.
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
        new SqlParameter("@loginacc",SqlDbType.NVarChar,15)
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_QueryShop"/*存储过程名称*/,
            "SearchShop",
            sqlParams/*SQL语句的参数集合*/,
            acc
        );
    }

    /// <summary>
    /// 修改是否推荐
    /// </summary>
    /// <param name="isrecom"></param>
    /// <returns></returns>
    public static bool UpdateRecom(long id,bool isrecom,string enddate)
    {
        SqlParameter[] sqlParams = new SqlParameter[3]
        {
            new SqlParameter("@id",SqlDbType.BigInt),
            new SqlParameter("@isrecom", SqlDbType.Bit),
            new SqlParameter("@enddate", SqlDbType.NVarChar, 25)
        };
        // isrecom.ToString() yields True or False, which is the text handed over for the Bit
        // parameter. enddate is passed as a plain string, matching the NVarChar 25 type that Add
        // and Update use for isrecomenddate.
        return SqlHelper.ExecuteNonQuery(
            "Shop_UpdateRecom",
            sqlParams,
            id.ToString(),
            isrecom.ToString(),
            enddate
        );
    }
    /// <summary>
    /// 根据代理商或商家的ID查询其店铺是否推荐
    /// </summary>
    /// <param name="shopid"></param>
    /// <returns></returns>
    public static DataTable GetIsRecomByShopID(long shopid)
    {
            SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@shopid",SqlDbType.BigInt)
        };
            // This procedure is named with the Shop_ prefix, like Shop_UpdateRecom, rather than
            // Shops_.
            return SqlHelper.ExecuteDataSet(
                "Shop_GetIsRecomByShopID",
                "getbyshop",
                sqlParams,
                shopid.ToString()
            );
    }

    /// <summary>
    /// /获取登录商家的logo图片地址
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static DataTable GetShopPic(long uid)
    {
        // The key sent is a user id bound as @uid, not a shop id.
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@uid",SqlDbType.BigInt)
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_GetShopPic",
            "getshoppic",
            sqlParams,
            uid.ToString()
        );
    }

    /// <summary>
    /// 使用shopid的查询region的名称
    /// </summary>
    /// <param name="shopid"></param>
    /// <returns></returns>
    public static DataTable GetRegionNameByShopID(long shopid)
    {
        // C# allows the trailing comma inside the array initializer, and the array still holds one
        // element, @shopid.
        SqlParameter[] sqlParams = new SqlParameter[1]
        {
            new SqlParameter("@shopid",SqlDbType.BigInt),
        };
        return SqlHelper.ExecuteDataSet(
            "Shops_GetRegionNameByShopID",
            "GetRegionNameByShopID",
            sqlParams,
            shopid.ToString()
        );
    }
}
