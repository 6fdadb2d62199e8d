/*
 * Wraps stored procedures that add, delete, update and look up regions and the areas filed under a
 * region. Each method that takes input builds a SqlParameter array giving each parameter's name,
 * SQL type and, for text, a size. It also builds an args array listing the values in the same
 * order, then hands both to SqlHelper with the procedure name. Writes return bool, and lookups
 * return either a DataTable or an open SqlDataReader. No fields are kept, so calls are independent
 * and can come in any order.
 */
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// RegionProvider 的摘要说明
/// </summary>

#region 区域管理层
public class RegionProvider
{
    #region 区域

    #region 添加区域
    public static bool Region_Add(string regionname)
    {
        // The region name is declared NVarChar with size 15, the same size used by Region_Update
        // and Region_GetIDBYname, so change all three together if the width changes.
        SqlParameter[] parameters = 
                {                      
                    new SqlParameter("@regionname",SqlDbType.NVarChar,15)
				};
        string[] args = 
                {                        
                        regionname
                    };
        return SqlHelper.ExecuteNonQuery("Region_Add", parameters, args);
    }
    #endregion


    #region 删除区域
    public static bool Region_Delete(int regionid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionid",SqlDbType.Int)
				};
        // The id is turned into text, so regionid 7 is sent as "7", and its slot in args lines up
        // with @regionid in parameters.
        string[] args = 
                {
                        regionid.ToString()
                    };
        return SqlHelper.ExecuteNonQuery("Region_Delete", parameters, args);

    }
    #endregion


    #region 修改区域
    public static bool Region_Update(string regionname, int regionid)
    {
        SqlParameter[] parameters = 
                {                      
                    new SqlParameter("@regionname",SqlDbType.NVarChar,15),
                    new SqlParameter("@regionid",SqlDbType.Int)
				};
        // The args order mirrors the parameters order, name first and id second. Reordering one
        // array without the other would put the name against @regionid.
        string[] args = 
                {                        
                        regionname,
                        regionid.ToString()
                    };
        return SqlHelper.ExecuteNonQuery("Region_Update", parameters, args);
    }
    #endregion


    #region 通过ID获得区域
    public static DataTable Region_GetSingle(int regionid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionid",SqlDbType.Int)
				};
        string[] args = 
                {
                        regionid.ToString()
                    };
        // Returns a DataTable through ExecuteDataSet, with "getsingleregion" passed as its second
        // argument.
        return SqlHelper.ExecuteDataSet("Region_GetSingle", "getsingleregion", parameters, args);
    }
    #endregion

    /// <summary>
    /// 通过区域名称获得区域ID
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static DataTable Region_GetIDBYname(string name)
    {
        // Looks up by the same NVarChar 15 name used when adding, and returns a DataTable rather
        // than a single value, so callers read the result from its rows.
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionname",SqlDbType.NVarChar,15)
				};
        string[] args = 
                {
                    name
                    };
        return SqlHelper.ExecuteDataSet("Region_GetIDBYname", "geleregion", parameters, args);
    }

    #region 根据区域ID查询所对应的源区域
    public static SqlDataReader Region_GetRegionIDByAreaID(int aid)
    {
        // The parameter is named @aid here, not @areaid as in the Area_ methods, so it has to
        // match what Region_GetRegionIDByAreaID expects.
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@aid",SqlDbType.Int)
				};
        string[] args = 
                {
                        aid.ToString()
                    };
        // Returns an open SqlDataReader, which the caller reads and then must close or dispose.
        return SqlHelper.ExecuteDataReader("Region_GetRegionIDByAreaID", parameters, args);
    } 
    #endregion

    #region 获得所有区域
    public static SqlDataReader Region_GetAll()
    {
        return SqlHelper.ExecuteDataReader("Region_GetAll");
    }
    #endregion

    #region 获得所有区域
    public static DataTable Region_GetAllDT()
    {
        // Runs the same Region_GetAll procedure as Region_GetAll() but returns a DataTable;
        // Region_GetAllOfDataTable differs only in the second string passed to ExecuteDataSet.
        return SqlHelper.ExecuteDataSet("Region_GetAll", "getregionall");
    }
    #endregion

    #region 获得所有区域
    public static DataTable Region_GetAllOfDataTable()
    {
        return SqlHelper.ExecuteDataSet("Region_GetAll", "ofdat");
    }
    #endregion

    #region 根据ID获得区域名称
    public static SqlDataReader Region_GetRegionName(int gid)
    {
        // The argument is called gid, but it fills @regionid for Region_GetRegionNameById.
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionid",SqlDbType.Int)
				};
        string[] args = 
                {
                        gid.ToString()
                    };
        return SqlHelper.ExecuteDataReader("Region_GetRegionNameById", parameters, args);
    }
    #endregion

    #endregion


    #region 区域
    #region 添加区域
    public static bool Area_Add(int regionid, string areaname)
    {
        // Adds an area under a region. regionid comes first in both arrays, followed by the area
        // name, which is NVarChar 15 like region names.
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionid",SqlDbType.Int),
                        new SqlParameter("@areaname",SqlDbType.NVarChar,15)
				};
        string[] args = 
                {
                    regionid.ToString(),
                        areaname
                    };
        return SqlHelper.ExecuteNonQuery("Region_Area_Add", parameters, args);
    }
    #endregion


    #region 删除区域
    public static bool Area_Delete(int areaid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@areaid",SqlDbType.Int)
				};
        string[] args = 
                {
                        areaid.ToString()
                    };
        return SqlHelper.ExecuteNonQuery("Region_Area_Delete", parameters, args);

    }
    #endregion


    #region 修改区域
    public static bool Area_Update(string areaname, int areaid)
    {
        // Takes the name before the id, as Region_Update does, and keeps that order in both
        // arrays.
        SqlParameter[] parameters = 
                {                      
                    new SqlParameter("@areaname",SqlDbType.NVarChar,15),
                    new SqlParameter("@areaid",SqlDbType.Int)
				};
        string[] args = 
                {                        
                        areaname,
                        areaid.ToString()
                    };
        return SqlHelper.ExecuteNonQuery("Region_Area_Update", parameters, args);
    }
    #endregion


    #region 获得所有区域

    public static SqlDataReader Area_GetAll()
    {
        return SqlHelper.ExecuteDataReader("Region_Area_GetAll");
    }
    #endregion

    #region 根据区域id获得该区域下的所有区域

    /// <summary>
    /// Reader form of the by-region area lookup. Area_GetByRegionIDDT and
    /// Area_GetByRegionIDOfDataTable call the same Region_Area_GetByRegionID procedure but return
    /// DataTables.
    /// </summary>
    public static SqlDataReader Area_GetByRegionID(int regionid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionid",SqlDbType.Int)
				};
        string[] args = 
                {
                        regionid.ToString()
                    };
        return SqlHelper.ExecuteDataReader("Region_Area_GetByRegionID", parameters, args);
    }
    #endregion

    #region 根据区域id获得该区域下的所有区域DT
    public static DataTable Area_GetByRegionIDDT(int regionid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionid",SqlDbType.Int)
				};
        string[] args = 
                {
                        regionid.ToString()
                    };
        return SqlHelper.ExecuteDataSet("Region_Area_GetByRegionID", "dafsdf", parameters, args);
    }
    #endregion

    #region 根据区域id获得该区域下的所有区域OfDataTable
    public static DataTable Area_GetByRegionIDOfDataTable(int regionid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@regionid",SqlDbType.Int)
				};
        string[] args = 
                {
                        regionid.ToString()
                    };
        // Identical to Area_GetByRegionIDDT except for the second string passed to ExecuteDataSet.
        return SqlHelper.ExecuteDataSet("Region_Area_GetByRegionID", "tdd", parameters, args);
    }
    #endregion

    #region 通过id获得区域
    public static DataTable Area_GetSingle(int areaid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@areaid",SqlDbType.Int)
				};
        string[] args = 
                {
                        areaid.ToString()
                    };

        return SqlHelper.ExecuteDataSet("Region_Area_GetSingle", "getsinglearea", parameters, args);
    }
    #endregion

    #region 通过id获得区域

    public static SqlDataReader Area_GetSingleDR(int areaid)
    {
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@areaid",SqlDbType.Int)
				};
        string[] args = 
                {
                        areaid.ToString()
                    };
        // Runs the same Region_Area_GetSingle procedure as Area_GetSingle but returns a reader the
        // caller must close instead of a DataTable.
        return SqlHelper.ExecuteDataReader("Region_Area_GetSingle", parameters, args);
    }

    #endregion

    #region 根据ID获得区域名称
    public static SqlDataReader Area_GetAreaNameByID(int aid)
    {
        // Uses @areaid, so aid here fills a different parameter name than it does in
        // Region_GetRegionIDByAreaID.
        SqlParameter[] parameters = 
                {
                    new SqlParameter("@areaid",SqlDbType.Int)
                    };
        string[] args = 
                {
                        aid.ToString()
                    };
        return SqlHelper.ExecuteDataReader("Region_Area_GetAreaName", parameters, args);
    }
    #endregion

    #endregion

}
#endregion
