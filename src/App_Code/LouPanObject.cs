/*
 * Holds one record's values as a plain mutable object. Each public property reads and writes its
 * own private field with no checks, conversion or side effects, so callers can fill the fields in
 * any order and read them back unchanged. No constructor is declared, so a new instance starts
 * with strings null, numeric fields zero, both flags false and AddDate at DateTime's default
 * value.
 */
using System;
/// <summary>
/// Declares only field accessors, and setting one property never changes any other.
/// </summary>
public class LouPanObject
{
	/// <summary>
	/// This is a long, unlike the int RegionID and AreaID, so LPID passes values beyond int range
	/// through intact.
	/// </summary>
	private long  lpid;
	private string  lpname;
	private string  lpaddress;
	private string  lpintro;
	/// <summary>
	/// Whole numbers only, so a fractional price cannot be kept here and must be rounded by whoever
	/// sets it.
	/// </summary>
	private int  lpprice;
	private int  regionid;
	private int  areaid;
	private string  kaifashang;
	private string  schools;
	private string  leixing;
	private string  ditei;
	private string  bus;
	private string  shopping;
	private string  hospital;
	private string  videourl;
	/// <summary>
	/// Both flags stay false on a new instance until a caller sets them.
	/// </summary>
	private bool  isaudited;
	private bool  isrecom;
	private string  uploader;
	/// <summary>
	/// Until set this holds DateTime's default value, so this class alone cannot tell an unset
	/// record from one deliberately given that value.
	/// </summary>
	private DateTime  adddate;
	private long  userid;
	private string  userip;
	private int  clicked;
    private string spic;
    private string bpic;
    /// <summary>
    /// SPic and BPic each keep their own string, and setting one leaves the other untouched.
    /// </summary>
    public string SPic
    {
        set { spic = value; }
        get { return spic; }
    }

    public string BPic
    {
        set { bpic = value; }
        get { return bpic; }
    }
    public long  LPID{
		set{lpid=value;}
		get{return lpid;}
	}
	public string  LPName{
		set{lpname=value;}
		get{return lpname;}
	}
	public string  LPAddress{
		set{lpaddress=value;}
		get{return lpaddress;}
	}
	public string  LPIntro{
		set{lpintro=value;}
		get{return lpintro;}
	}
	public int  LPPrice{
		set{lpprice=value;}
		get{return lpprice;}
	}
	public int  RegionID{
		set{regionid=value;}
		get{return regionid;}
	}
	public int  AreaID{
		set{areaid=value;}
		get{return areaid;}
	}
	public string  KaiFaShang{
		set{kaifashang=value;}
		get{return kaifashang;}
	}
	public string  Schools{
		set{schools=value;}
		get{return schools;}
	}
	public string  LeiXing{
		set{leixing=value;}
		get{return leixing;}
	}
	public string  DiTei{
		set{ditei=value;}
		get{return ditei;}
	}
	public string  Bus{
		set{bus=value;}
		get{return bus;}
	}
	public string  Shopping{
		set{shopping=value;}
		get{return shopping;}
	}
	public string  Hospital{
		set{hospital=value;}
		get{return hospital;}
	}
	public string  VideoUrl{
		set{videourl=value;}
		get{return videourl;}
	}
	public bool  IsAudited{
		set{isaudited=value;}
		get{return isaudited;}
	}
	public bool  IsRecom{
		set{isrecom=value;}
		get{return isrecom;}
	}
	public string  Uploader{
		set{uploader=value;}
		get{return uploader;}
	}
	public DateTime  AddDate{
		set{adddate=value;}
		get{return adddate;}
	}
	public long  UserID{
		set{userid=value;}
		get{return userid;}
	}
	public string  UserIP{
		set{userip=value;}
		get{return userip;}
	}
	/// <summary>
	/// Only stored and returned here; any counting happens in code that sets it.
	/// </summary>
	public int  Clicked{
		set{clicked=value;}
		get{return clicked;}
	}

    /// <summary>
    /// 楼盘开发进度
    /// </summary>
    private string jindu;
    public string JinDu
    {
        set { jindu = value; }
        get { return jindu; }
    } 

    /// <summary>
    /// 楼盘开盘日期
    /// </summary>
    private string kaipandate;
    /// <summary>
    /// Kept as free text rather than a DateTime, so no date format is checked or parsed here,
    /// unlike AddDate.
    /// </summary>
    public string KaiPanDate
    {
        set { kaipandate = value; }
        get { return kaipandate; }
    }

    /// <summary>
    /// 交房日期
    /// </summary>
    private string jiaofangdate;
    public string JiaoFangDate
    {
        set { jiaofangdate = value; }
        get { return jiaofangdate; }
    }

    /// <summary>
    /// 占地面积
    /// </summary>
    private string allsize;
    /// <summary>
    /// Sizes, counts and ratios in the fields that follow are strings too, so numeric input arrives
    /// unvalidated and any arithmetic needs parsing by the caller.
    /// </summary>
    public string AllSize
    {
        set { allsize = value; }
        get { return allsize; }
    }

    /// <summary>
    /// 总户数
    /// </summary>
    private string allcounts;
    public string AllCounts
    {
        set { allcounts = value; }
        get { return allcounts; }
    }

    /// <summary>
    /// Stored and returned exactly as given, null included.
    /// </summary>
    private string keshou;
    public string KeShou
    {
        set { keshou = value; }
        get { return keshou; }
    }

    /// <summary>
    /// 容积率
    /// </summary>
    private string rongji;
    public string RongJi
    {
        set { rongji = value; }
        get { return rongji; }
    }

    /// <summary>
    /// 车位
    /// </summary>
    private string chewei;
    public string CheWei
    {
        set { chewei = value; }
        get { return chewei; }
    }

    /// <summary>
    /// 绿化率
    /// </summary>
    private string luhua;
    public string LuHua
    {
        set { luhua = value; }
        get { return luhua; }
    }

    /// <summary>
    /// 物业管理
    /// </summary>
    private string wuye;
    public string WuYe
    {
        set { wuye = value; }
        get { return wuye; }
    }

    /// <summary>
    /// 管理费
    /// </summary>
    private string guanglifei;
    public string GuangLiFei
    {
        set { guanglifei = value; }
        get { return guanglifei; }
    }

    /// <summary>
    /// 售楼处地址
    /// </summary>
    private string shoulouaddress;
    public string ShouLouAddress
    {
        set { shoulouaddress = value; }
        get { return shoulouaddress; }
    }

    /// <summary>
    /// 售楼处电话
    /// </summary>
    private string shouloutel;
    /// <summary>
    /// Kept as text, so any spacing, dashes or prefixes pass through unchanged.
    /// </summary>
    public string ShouLouTel
    {
        set { shouloutel = value; }
        get { return shouloutel; }
    }
    
    /// <summary>
    /// 地图图片地址
    /// </summary>
    private string mapurl;
    /// <summary>
    /// MapUrl and BBSUrl hold whatever string is set; nothing here checks that it forms a valid
    /// address.
    /// </summary>
    public string MapUrl
    {
        set { mapurl = value; }
        get { return mapurl; }
    }
    /// <summary>
    /// 楼盘对应论坛帖子地址
    /// </summary>
    private string bbsurl;
    public string BBSUrl
    {
        set { bbsurl = value; }
        get { return bbsurl; }
    }
}
