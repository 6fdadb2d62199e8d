/// <summary>
/// 经纪人店铺实体，ShopProvider 的参数
/// </summary>
public class ShopObject
{
    /// <summary>
    /// ShopID and UserID are long while RegionID is int, so any value copied in must fit those
    /// widths.
    /// </summary>
    public long ShopID { get; set; }
    public int RegionID { get; set; }
    public long UserID { get; set; }
    public string Company { get; set; }
    public string Address { get; set; }
    public string Intro { get; set; }
    public string BPic { get; set; }
    public string SPic { get; set; }
    public bool IsRecom { get; set; }
    /// <summary>
    /// IsRecomEndDate is a string, not a DateTime, so nothing here checks or parses it; IsRecom is
    /// a separate flag.
    /// </summary>
    public string IsRecomEndDate { get; set; }
    public long Clicked { get; set; }
}
