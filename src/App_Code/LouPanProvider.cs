/*
 * Wraps stored procedures for LouPan records as static calls on SqlHelper. Most methods name one
 * procedure, build a SqlParameter array and pass a second array holding the values in the same
 * order. Writes return the bool from ExecuteNonQuery. Short lists and single lookups return a
 * SqlDataReader. Paged lists return the first table of an ExecuteDataAdapter result, and a
 * GetCountsOf… method with the same filter returns a DataTable from ExecuteDataSet. The class
 * keeps no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Static methods only and no fields, so nothing carries over between calls and one call never
/// affects the parameters of another.
/// </summary>
public class LouPanProvider
{
   /// <summary>
   /// Sends 38 columns of obj to LouPan_Add, with no id among them. The value array below lists
   /// obj's properties in exactly the order of the parameter array, so a new column must be added
   /// to both arrays at the same position.
   /// </summary>
   public static bool Add( LouPanObject obj )
   {
      // Unlike most methods here, the values go as an object[], so ints, bools, the DateTime and
      // the long UserID are passed in their own types rather than as strings.
      return SqlHelper.ExecuteNonQuery( "LouPan_Add" ,new SqlParameter[]{
        new SqlParameter("@lpname",SqlDbType.NVarChar,30),
        new SqlParameter("@lpaddress",SqlDbType.NVarChar,100),
        new SqlParameter("@lpintro",SqlDbType.NText),
        new SqlParameter("@lpprice",SqlDbType.Int),
        new SqlParameter("@regionid",SqlDbType.Int),
        new SqlParameter("@areaid",SqlDbType.Int),
        new SqlParameter("@kaifashang",SqlDbType.NVarChar,100),
        new SqlParameter("@schools",SqlDbType.NVarChar,200),
        new SqlParameter("@leixing",SqlDbType.NVarChar,30),
        new SqlParameter("@ditei",SqlDbType.NVarChar,200),
        new SqlParameter("@bus",SqlDbType.NVarChar,300),
        new SqlParameter("@shopping",SqlDbType.NVarChar,300),
        new SqlParameter("@hospital",SqlDbType.NVarChar,200),
        new SqlParameter("@videourl",SqlDbType.NVarChar,300),
        new SqlParameter("@isaudited",SqlDbType.Bit),
        new SqlParameter("@isrecom",SqlDbType.Bit),
        new SqlParameter("@uploader",SqlDbType.NVarChar,50),
        new SqlParameter("@adddate",SqlDbType.DateTime),
        new SqlParameter("@userid",SqlDbType.BigInt),
        new SqlParameter("@userip",SqlDbType.NVarChar,20),
        new SqlParameter("@clicked",SqlDbType.Int),
        new SqlParameter("@spic",SqlDbType.NVarChar,255),
        new SqlParameter("@bpic",SqlDbType.NVarChar,255),
        new SqlParameter("@jindu",SqlDbType.NVarChar,20),
        new SqlParameter("@kaipandate",SqlDbType.NVarChar,15),
        new SqlParameter("@jiaofangdate",SqlDbType.NVarChar,15),
        new SqlParameter("@allsize",SqlDbType.NVarChar,50),
        new SqlParameter("@allcounts",SqlDbType.NVarChar,20),
        new SqlParameter("@keshou",SqlDbType.NVarChar,20),
        new SqlParameter("@rongji",SqlDbType.NVarChar,10),
        new SqlParameter("@chewei",SqlDbType.NVarChar,50),
        new SqlParameter("@luhua",SqlDbType.NVarChar,10),
        new SqlParameter("@wuye",SqlDbType.NVarChar,200),
        new SqlParameter("@guanglifei",SqlDbType.NVarChar,50),
        new SqlParameter("@shoulouaddress",SqlDbType.NVarChar,300),
        new SqlParameter("@shouloutel",SqlDbType.NVarChar,100),
        new SqlParameter("@mapurl",SqlDbType.NVarChar,400),
        new SqlParameter("@bbsurl",SqlDbType.NVarChar,400)
       }, new object[]
       {
        obj.LPName,
        obj.LPAddress,
        obj.LPIntro,
        obj.LPPrice,
        obj.RegionID,
        obj.AreaID,
        obj.KaiFaShang,
        obj.Schools,
        obj.LeiXing,
        obj.DiTei,
        obj.Bus,
        obj.Shopping,
        obj.Hospital,
        obj.VideoUrl,
        obj.IsAudited,
        obj.IsRecom,
        obj.Uploader,
        obj.AddDate,
        obj.UserID,
        obj.UserIP,
        obj.Clicked,
        obj.SPic,
        obj.BPic,
        obj.JinDu,
        obj.KaiPanDate,
        obj.JiaoFangDate,
        obj.AllSize,
        obj.AllCounts,
        obj.KeShou,
        obj.RongJi,
        obj.CheWei,
        obj.LuHua,
        obj.WuYe,
        obj.GuangLiFei,
        obj.ShouLouAddress,
        obj.ShouLouTel,
        obj.MapUrl,
        obj.BBSUrl
       } );
   }

   public static bool Update( LouPanObject obj )
   {
      // Parameter sizes and types here repeat those in Add one for one, so a change to a column's
      // size belongs in both methods.
      return SqlHelper.ExecuteNonQuery(  "LouPan_Update" ,new SqlParameter[]{
        new SqlParameter("@lpname",SqlDbType.NVarChar,30),
        new SqlParameter("@lpaddress",SqlDbType.NVarChar,100),
        new SqlParameter("@lpintro",SqlDbType.NText),
        new SqlParameter("@lpprice",SqlDbType.Int),
        new SqlParameter("@regionid",SqlDbType.Int),
        new SqlParameter("@areaid",SqlDbType.Int),
        new SqlParameter("@kaifashang",SqlDbType.NVarChar,100),
        new SqlParameter("@schools",SqlDbType.NVarChar,200),
        new SqlParameter("@leixing",SqlDbType.NVarChar,30),
        new SqlParameter("@ditei",SqlDbType.NVarChar,200),
        new SqlParameter("@bus",SqlDbType.NVarChar,300),
        new SqlParameter("@shopping",SqlDbType.NVarChar,300),
        new SqlParameter("@hospital",SqlDbType.NVarChar,200),
        new SqlParameter("@videourl",SqlDbType.NVarChar,300),
        new SqlParameter("@isaudited",SqlDbType.Bit),
        new SqlParameter("@isrecom",SqlDbType.Bit),
        new SqlParameter("@uploader",SqlDbType.NVarChar,50),
        new SqlParameter("@adddate",SqlDbType.DateTime),
        new SqlParameter("@userid",SqlDbType.BigInt),
        new SqlParameter("@userip",SqlDbType.NVarChar,20),
        new SqlParameter("@clicked",SqlDbType.Int),
        new SqlParameter("@spic",SqlDbType.NVarChar,255),
        new SqlParameter("@bpic",SqlDbType.NVarChar,255),
        new SqlParameter("@jindu",SqlDbType.NVarChar,20),
        new SqlParameter("@kaipandate",SqlDbType.NVarChar,15),
        new SqlParameter("@jiaofangdate",SqlDbType.NVarChar,15),
        new SqlParameter("@allsize",SqlDbType.NVarChar,50),
        new SqlParameter("@allcounts",SqlDbType.NVarChar,20),
        new SqlParameter("@keshou",SqlDbType.NVarChar,20),
        new SqlParameter("@rongji",SqlDbType.NVarChar,10),
        new SqlParameter("@chewei",SqlDbType.NVarChar,50),
        new SqlParameter("@luhua",SqlDbType.NVarChar,10),
        new SqlParameter("@wuye",SqlDbType.NVarChar,200),
        new SqlParameter("@guanglifei",SqlDbType.NVarChar,50),
        new SqlParameter("@shoulouaddress",SqlDbType.NVarChar,300),
        new SqlParameter("@shouloutel",SqlDbType.NVarChar,100),
        new SqlParameter("@mapurl",SqlDbType.NVarChar,400),
        new SqlParameter("@bbsurl",SqlDbType.NVarChar,400),
        new SqlParameter("@lpid",SqlDbType.BigInt)
       }, new object[]
       {
        obj.LPName,
        obj.LPAddress,
        obj.LPIntro,
        obj.LPPrice,
        obj.RegionID,
        obj.AreaID,
        obj.KaiFaShang,
        obj.Schools,
        obj.LeiXing,
        obj.DiTei,
        obj.Bus,
        obj.Shopping,
        obj.Hospital,
        obj.VideoUrl,
        obj.IsAudited,
        obj.IsRecom,
        obj.Uploader,
        obj.AddDate,
        obj.UserID,
        obj.UserIP,
        obj.Clicked,
        obj.SPic,
        obj.BPic,
        obj.JinDu,
        obj.KaiPanDate,
        obj.JiaoFangDate,
        obj.AllSize,
        obj.AllCounts,
        obj.KeShou,
        obj.RongJi,
        obj.CheWei,
        obj.LuHua,
        obj.WuYe,
        obj.GuangLiFei,
        obj.ShouLouAddress,
        obj.ShouLouTel,
        obj.MapUrl,
        obj.BBSUrl,
		obj.LPID
       } );
   }

   /// <summary>
   /// Removes the row with this key. The id goes in a string[] as its decimal text (42 becomes
   /// "42") while the parameter is declared BigInt.
   /// </summary>
   public static bool Delete( long lpid )
   {
      // The single-element arrays show the pattern used by every lookup below: one parameter, one
      // value at the same index.
      return SqlHelper.ExecuteNonQuery(  "LouPan_Delete"
         ,new SqlParameter[]{ new SqlParameter( "@lpid",SqlDbType.BigInt ) }
         ,new string[]{ lpid.ToString() }
      );
   }

   /// <summary>
   /// Returns a reader over the row for lpid. As with every SqlDataReader returned by this class,
   /// the caller must read it and close it.
   /// </summary>
   public static SqlDataReader GetSingle( long lpid )
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSingle",
      new SqlParameter[]{ new SqlParameter( "@lpid", SqlDbType.BigInt ) },
      new string[]{ lpid.ToString() }
      );
   }

    public static SqlDataReader GetSomeRecomLouPan(int counts, bool isrecom, string lx)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeRecomLouPan", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@isrecom", SqlDbType.Bit ),
	  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
      counts.ToString(),
      isrecom.ToString(),
	  lx }
      );
	}

	/// <summary>
	/// This overload has no type filter. It calls the separate "two" procedure and returns a
	/// DataTable from ExecuteDataSet rather than a reader, so there is nothing for the caller to
	/// close.
	/// </summary>
	public static DataTable GetSomeRecomLouPan(int counts, bool isrecom)
	{
		return SqlHelper.ExecuteDataSet("LouPan_GetSomeRecomLouPantwo", "GetSomeRecomLouPan", new SqlParameter[]{
		new SqlParameter("@counts", SqlDbType.Int ),
		new SqlParameter("@isrecom", SqlDbType.Bit) }, new string[]{
		counts.ToString(),
		isrecom.ToString() }
		);
	}

   public static SqlDataReader GetSomeRecomLouPanByRegionID(int counts, bool isrecom, int gid, string lx)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeRecomLouPanByRegionID", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@isrecom", SqlDbType.Bit ),
      new SqlParameter( "@regionid", SqlDbType.Int ),
	  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
      counts.ToString(),
      isrecom.ToString(),
      gid.ToString(),
	  lx }
      );
   }



   public static SqlDataReader GetSomeRecomLouPanByAreaID(int counts, bool isrecom, int aid, string lx)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeRecomLouPanByAreaID", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@isrecom", SqlDbType.Bit ),
      new SqlParameter( "@aid", SqlDbType.Int ),
	  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
      counts.ToString(),
      isrecom.ToString(),
      aid.ToString(),
	  lx }
      );
   }

   /// <summary>
   /// Hot list filtered only by type, with no isrecom flag. Values are counts then lx, matching the
   /// parameter order.
   /// </summary>
   public static SqlDataReader GetSomeHotLouPan(int counts, string lx)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotLouPan", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
	  new SqlParameter( "@leixing", SqlDbType.NVarChar,30) }, new string[]{
      counts.ToString(),
	  lx });
   }

   /// <summary>
   /// Overload without the type filter. Like the recommended-list overload, it returns a DataTable
   /// through ExecuteDataSet under the label "GetSomeHotLouPan".
   /// </summary>
   public static DataTable GetSomeHotLouPan(int counts)
   {
        return SqlHelper.ExecuteDataSet("LouPan_GetSomeHotLouPantwo", "GetSomeHotLouPan",
        new SqlParameter[]{ new SqlParameter("@counts", SqlDbType.Int) },
        new string[]{ counts.ToString() });
	}

   /// <summary>
   /// Same parameter shape as GetSomeHotLouPan (counts, then leixing) but a separate procedure,
   /// LouPan_GetSomeHotCZC.
   /// </summary>
   public static SqlDataReader GetSomeHotCZC(int counts, string lx)
   {
     return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotCZC", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
      counts.ToString(),
      lx });
   }

   /// <summary>
   /// Only counts is passed; no type, region or flag filter is sent to the procedure.
   /// </summary>
   public static SqlDataReader GetSomeLouPan(int counts)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeLouPan",
      new SqlParameter[]{ new SqlParameter( "@counts", SqlDbType.Int ) },
      new string[]{ counts.ToString() } );
   }

   /// <summary>
   /// Order is counts, region, type, and the string array follows it: gid before hx.
   /// </summary>
   public static SqlDataReader GetSomeHotLouPanByRegionID(int counts, int gid, string hx)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotLouPanByRegionID", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@regionid", SqlDbType.Int ),
	  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
      counts.ToString(),
      gid.ToString(),
	  hx });
   }

   public static SqlDataReader GetSomeHotLouPanByRegionID(int counts, int gid)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotLouPanByRegionIDtwo", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@regionid", SqlDbType.Int ) }, new string[]{
      counts.ToString(),
      gid.ToString() });
   }

   /// <summary>
   /// The argument order differs from GetSomeHotLouPanByRegionID: the type string comes before the
   /// region id in the signature and in both arrays.
   /// </summary>
   public static SqlDataReader GetSomeHotCZCByRegionID(int counts, string lx, int gid)
   {
     return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotCZCByRegionID", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ),
      new SqlParameter( "@regionid", SqlDbType.Int ) }, new string[]{
      counts.ToString(),
      lx,
      gid.ToString() });
   }

   public static SqlDataReader GetSomeHotLouPanByAreaID(int counts, int aid, string lx)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotLouPanByAreaID", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@areaid", SqlDbType.Int ),
	  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
      counts.ToString(),
      aid.ToString(),
	  lx });
   }

   /// <summary>
   /// Overload without the type filter, returning a reader like its region counterpart above.
   /// </summary>
   public static SqlDataReader GetSomeHotLouPanByAreaID(int counts, int aid)
   {
      return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotLouPanByAreaIDwo", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@areaid", SqlDbType.Int ) }, new string[]{
      counts.ToString(),
      aid.ToString() });
   }
   /// <summary>
   /// The type string precedes the area id, mirroring GetSomeHotCZCByRegionID.
   /// </summary>
   public static SqlDataReader GetSomeHotCZCByAreaID(int counts, string lx, int aid)
   {
     return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotCZCByAreaID", new SqlParameter[]{
      new SqlParameter( "@counts", SqlDbType.Int ),
      new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ),
      new SqlParameter( "@areaid", SqlDbType.Int ) }, new string[]{
      counts.ToString(),
      lx,
      aid.ToString() });
   }
   /// <summary>
   /// Paged list filtered by the audited flag. sin and ein are handed to ExecuteDataAdapter
   /// unchanged, and only Tables[0] of the returned DataSet is returned. GetCountsOfByIsAudited
   /// takes the same flag.
   /// </summary>
   public static DataTable GetByIsAudited(bool isaudited, int sin, int ein)
   {
      return SqlHelper.ExecuteDataAdapter( "LouPan_GetByIsAudited",
      new SqlParameter[]{ new SqlParameter( "@isaudited", SqlDbType.Bit) },
      new string[]{ isaudited.ToString() },sin,ein).Tables[0];
   }

   /// <summary>
   /// Same paging pattern as GetByIsAudited, filtered by the recommended flag instead. Its counts
   /// partner is GetCountsOfByIsRecom.
   /// </summary>
   public static DataTable GetByIsRecom(bool isrecom, int sin, int ein)
   {
      return SqlHelper.ExecuteDataAdapter( "LouPan_GetByIsRecom",
      new SqlParameter[]{ new SqlParameter( "@isrecom", SqlDbType.Bit) },
      new string[]{ isrecom.ToString() },sin,ein).Tables[0];
   }

      /// <summary>
      /// Takes the same flag value as GetByIsAudited. "getcbyau" is the label argument
      /// ExecuteDataSet takes, and the procedure decides what the returned table holds.
      /// </summary>
      public static DataTable GetCountsOfByIsAudited(bool isaudited)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfByIsAudited", "getcbyau",
          new SqlParameter[]{ new SqlParameter( "@isaudited", SqlDbType.Bit) },
          new string[]{ isaudited.ToString() });
	  }

      /// <summary>
      /// Counts partner of GetByIsRecom, with "getcbrecom" as its label argument.
      /// </summary>
      public static DataTable GetCountsOfByIsRecom(bool isrecom)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfByIsRecom", "getcbrecom",
         new SqlParameter[]{ new SqlParameter( "@isrecom", SqlDbType.Bit) },
          new string[]{ isrecom.ToString() });
	  }
	  /// <summary>
	  /// Unfiltered paged list, using the ExecuteDataAdapter overload that takes only the procedure
	  /// name and the two paging values. GetCountsOfAll is its counts partner.
	  /// </summary>
	  public static DataTable GetAll(int sin,int ein)
	  {
	       return SqlHelper.ExecuteDataAdapter("LouPan_GetAll",sin,ein).Tables[0];
	  }

	  public static SqlDataReader GetLPIntroByName(string name)
      {
          return SqlHelper.ExecuteDataReader("LouPan_GetLPIntroByName",
		  new SqlParameter[]{ new SqlParameter("@lpname", SqlDbType.NVarChar, 30) },
          new string[]{ name });
	  }

	  /// <summary>
	  /// Reader over what LouPan_GetLPNameByID returns for the id, sent as text.
	  /// </summary>
	  public static SqlDataReader GetLPNameByID(long lpid)
	  {
	     return SqlHelper.ExecuteDataReader("LouPan_GetLPNameByID",
		 new SqlParameter[]{ new SqlParameter("@lpid",SqlDbType.BigInt) },
		 new string[]{ lpid.ToString() });
	  }

      /// <summary>
      /// Reader for lpid from LouPan_GetLouPanCoverExist. Whether a row comes back is decided by
      /// the procedure, so the caller checks the reader.
      /// </summary>
      public static SqlDataReader GetLouPanCoverExist(long lpid)
      {
         return SqlHelper.ExecuteDataReader( "LouPan_GetLouPanCoverExist",
         new SqlParameter[]{ new SqlParameter( "@lpid",SqlDbType.BigInt ) },
         new string[]{ lpid.ToString() });
	  }

	  public static SqlDataReader ValidateLouPanIsExist(string name)
	  {
	     return SqlHelper.ExecuteDataReader("LouPan_ValidateLouPanIsExist",
		 new SqlParameter[]{ new SqlParameter("@lpname", SqlDbType.NVarChar, 30) },
		 new string[]{ name });
	  }

      /// <summary>
      /// The only ExecuteDataSet call here without parameters; "getcal" is its label argument.
      /// </summary>
      public static DataTable GetCountsOfAll()
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfAll", "getcal");
	  }

      /// <summary>
      /// Sets the audited flag on one row. The flag comes before the id in both arrays, so (42,
      /// true) sends "True" then "42".
      /// </summary>
      public static bool AuditedLouPan(long lpid, bool isaudited)
      {
         return SqlHelper.ExecuteNonQuery( "LouPan_AuditedLouPan", new SqlParameter[]{
         new SqlParameter( "@isaudited",SqlDbType.Bit ),
         new SqlParameter( "@lpid",SqlDbType.BigInt ) }, new string[]{
		 isaudited.ToString(),
		 lpid.ToString() });
      }

      public static DataTable GetByRegion(int gid, int sin, int ein)
      {
         return SqlHelper.ExecuteDataAdapter( "LouPan_GetByRegion",
          new SqlParameter[]{ new SqlParameter( "@gid", SqlDbType.Int ) },
          new string[]{ gid.ToString() }, sin, ein).Tables[0];
	  }

	  /// <summary>
	  /// Adds the leixing filter to GetByRegion. GetCountsOfByRegiodAndLeiXing takes the same two
	  /// values.
	  /// </summary>
	  public static DataTable GetByRegionLeiXing(int gid,string leixing, int sin, int ein)
      {
         return SqlHelper.ExecuteDataAdapter( "LouPan_GetByRegionLeiXing", new SqlParameter[]{
          new SqlParameter( "@gid", SqlDbType.Int ),
		  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
          gid.ToString(),
		  leixing }, sin, ein).Tables[0];
	  }


      public static DataTable GetCountsOfByRegion(int gid)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfByRegion", "getcbyregion",
          new SqlParameter[]{ new SqlParameter( "@gid", SqlDbType.Int ) },
          new string[]{ gid.ToString() });
	  }

      /// <summary>
      /// Takes gid then leixing in the same order as GetByRegionLeiXing; "getcbyregionlx" is the
      /// label argument.
      /// </summary>
      public static DataTable GetCountsOfByRegiodAndLeiXing(int gid, string leixing)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfByRegiodAndLeiXing", "getcbyregionlx", new SqlParameter[]{
          new SqlParameter( "@gid", SqlDbType.Int ),
		  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) }, new string[]{
          gid.ToString(),
		  leixing });
	  }

      public static DataTable GetByArea(int aid, int sin, int ein)
      {
         return SqlHelper.ExecuteDataAdapter( "LouPan_GetByArea",
          new SqlParameter[]{ new SqlParameter( "@aid", SqlDbType.Int ) },
          new string[]{ aid.ToString() }, sin, ein).Tables[0];
	  }

	  /// <summary>
	  /// Adds the leixing filter to GetByArea, with values in parameter order: aid, then leixing.
	  /// </summary>
	  public static DataTable GetByAreaLeiXing(int aid, string leixing, int sin, int ein)
      {
         return SqlHelper.ExecuteDataAdapter( "LouPan_GetByAreaLeiXing", new SqlParameter[]{
          new SqlParameter( "@aid", SqlDbType.Int ),
		  new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) },
          new string[]{ aid.ToString(), leixing }, sin, ein).Tables[0];
	  }

      public static DataTable GetCountsOfByArea(int aid)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfByArea", "getcbyarea",
          new SqlParameter[]{ new SqlParameter( "@aid", SqlDbType.Int ) },
          new string[]{ aid.ToString() });
	  }

      /// <summary>
      /// Counts partner of GetByAreaLeiXing, taking aid and leixing in the same order.
      /// </summary>
      public static DataTable GetCountsOfByAreaAndLeiXing(int aid, string leixing)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfByAreaAndLeiXing", "getcbyarealx", new SqlParameter[]{
          new SqlParameter( "@aid", SqlDbType.Int ),
		  new SqlParameter( "@leixing", SqlDbType.NVarChar,30) }, new string[]{
          aid.ToString(),
		  leixing });
	  }

	  //获取楼盘信息ID
	  public static SqlDataReader GetIDByName(string name)
	  {
	      // Same @lpname parameter as the other name lookups. The returned reader must be closed
	      // by the caller.
	      return SqlHelper.ExecuteDataReader("LouPan_GetIDByName",
		  new SqlParameter[]{ new SqlParameter("@lpname",SqlDbType.NVarChar,30) },
		  new string[]{ name });
	  }

	  //更新楼盘图片
	  public static bool UpdateLouPanCover(long lpid, string spic, string bpic)
	  {
	      // Writes both picture paths and the id, all as strings. The value order spic, bpic, lpid
	      // must match the parameter array; swapping the two paths would store each in the other's
	      // column.
	      return SqlHelper.ExecuteNonQuery("LouPan_UpdateLouPanCover", new SqlParameter[]{
		  new SqlParameter("@spic",SqlDbType.NVarChar,255),
		  new SqlParameter("@bpic",SqlDbType.NVarChar,255),
		  new SqlParameter("@lpid",SqlDbType.BigInt) },
		  new string[]{ spic,bpic,lpid.ToString() });
	  }
  
      /// <summary>
      /// Same shape as GetSomeHotLouPan (counts, then leixing) but calls
      /// LouPan_GetSomeHotChengZhongCun.
      /// </summary>
      public static SqlDataReader GetSomeHotChengZhongCun(int counts, string leixing)
      {
         return SqlHelper.ExecuteDataReader( "LouPan_GetSomeHotChengZhongCun", new SqlParameter[]{
          new SqlParameter( "@counts",SqlDbType.Int ),
		  new SqlParameter("@leixing",SqlDbType.NVarChar,30) },
          new string[]{ counts.ToString(),leixing });
	  }

	  /// <summary>
	  /// Paged list by type, returning Tables[0]. GetCountsOfAllChengZhongCun takes the same
	  /// leixing.
	  /// </summary>
	  public static DataTable GetAllChengZhongCun(string leixing, int sin, int ein)
      {
         return SqlHelper.ExecuteDataAdapter( "LouPan_GetAllChengZhongCun",
		 new SqlParameter[]{ new SqlParameter("@leixing", SqlDbType.NVarChar,30) },
         new string[]{ leixing },
		 sin, ein).Tables[0];
	  }

	  /// <summary>
	  /// Counts partner of GetAllChengZhongCun, with "czc" as its label argument.
	  /// </summary>
	  public static DataTable GetCountsOfAllChengZhongCun(string leixing)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfAllChengZhongCun", "czc",
		  new SqlParameter[]{ new SqlParameter( "@leixing", SqlDbType.NVarChar,30 ) },
          new string[]{ leixing });
	  }

	  public static bool UpdateClicked(long id)
      {
         return SqlHelper.ExecuteNonQuery( "LouPan_UpdateClicked",
          new SqlParameter[]{ new SqlParameter( "@id", SqlDbType.BigInt ) },
          new string[]{ id.ToString() });
	  }

	  /// <summary>
	  /// The keyword is declared NVarChar(15), narrower than the name columns. This pairs with
	  /// GetBySearch for paging.
	  /// </summary>
	  public static DataTable GetCountsOfSearch(string kw)
	  {
	     return SqlHelper.ExecuteDataSet("LouPan_GetCountsOfSearch", "GetCountsOfSearch",
		 new SqlParameter[]{ new SqlParameter("@kw", SqlDbType.NVarChar,15) },
		 new string[]{ kw });
	  }

	  public static DataTable GetBySearch(string kw, int sin, int ein)
	  {
	     return SqlHelper.ExecuteDataAdapter("LouPan_GetBySearch",
		 new SqlParameter[]{ new SqlParameter("@kw",SqlDbType.NVarChar,15) },
		 new string[]{ kw },sin,ein).Tables[0];
	  }

	  /// <summary>
	  /// Counts for the CZC search, using the same NVarChar(15) keyword parameter as
	  /// GetBySearchCZC.
	  /// </summary>
	  public static DataTable GetCountsOfSearchCZC(string kw)
	  {
	     return SqlHelper.ExecuteDataSet("LouPan_GetCountsOfSearchCZC","GetCountsOfSearchCZC",
		 new SqlParameter[]{ new SqlParameter("@kw",SqlDbType.NVarChar,15) },
		 new string[]{ kw });
	  }

	  /// <summary>
	  /// Paged CZC search, the counterpart of GetBySearch with its own procedure.
	  /// </summary>
	  public static DataTable GetBySearchCZC(string kw, int sin, int ein)
	  {
	     return SqlHelper.ExecuteDataAdapter("LouPan_GetBySearchCZC",
		 new SqlParameter[]{ new SqlParameter("@kw", SqlDbType.NVarChar, 15) },
		 new string[]{ kw },sin,ein).Tables[0];
      }
	    
	    public static DataTable GetCountsOfByRegionCZC(int gid)
       {
           return SqlHelper.ExecuteDataSet("LouPan_GetCountsOfByRegionCZC", "getcbyregionczc",
            new SqlParameter[]{ new SqlParameter("@gid", SqlDbType.Int) },
            new string[]{ gid.ToString() });
	    }

	  public static DataTable GetCountsOfByAreaCZC(int aid)
      {
         return SqlHelper.ExecuteDataSet( "LouPan_GetCountsOfByAreaCZC", "getcbyareaczc",
          new SqlParameter[]{ new SqlParameter( "@aid", SqlDbType.Int ) },
          new string[]{ aid.ToString() });
	  }
}
