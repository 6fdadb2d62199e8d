/*
 * Carries every column of a sale listing as a plain property bag. SellProvider.Add and Update read
 * these properties and pass them to the stored procedures in a fixed order; only Update uses
 * SellID.
 */
using System;
/// <summary>
/// 出售信息实体，SellProvider 的参数
/// </summary>
public class SellObject
{
    public long SellID { get; set; }
    public string NUMBER { get; set; }
    public long UserID { get; set; }
    public int RegionID { get; set; }
    public int AreaID { get; set; }
    public string TITLE { get; set; }
    public string HuXing { get; set; }
    public string LeiXing { get; set; }
    public string QuarterName { get; set; }
    public string Address { get; set; }
    public string HouseSize { get; set; }
    public float SellPrice { get; set; }
    public bool IsAbsoPrice { get; set; }
    public string PayType { get; set; }
    public string ZhuangXiu { get; set; }
    public bool HasLeft { get; set; }
    public string JiaJu { get; set; }
    public string JiaoTong { get; set; }
    public string Floors { get; set; }
    public int TopFloors { get; set; }
    public int AvaiDate { get; set; }
    public string FangWei { get; set; }
    public string HouseAge { get; set; }
    public string FCZ { get; set; }
    public string Details { get; set; }
    public bool IsSelled { get; set; }
    public DateTime AddDate { get; set; }
    public bool IsRecom { get; set; }
    /// <summary>
    /// This is kept as a string rather than a DateTime, matching the NVarChar(25) parameter it is
    /// sent to; IsTopEndDate works the same way.
    /// </summary>
    public string IsRecomEndDate { get; set; }
    public bool IsAudited { get; set; }
    public long Clicked { get; set; }
    public string BPic { get; set; }
    public string SPic { get; set; }
    public bool IsTop { get; set; }
    public string IsTopEndDate { get; set; }
    public string UserIP { get; set; }
    public bool IsAgentRecom { get; set; }
}
