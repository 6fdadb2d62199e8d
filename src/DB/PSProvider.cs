/*
 * Reads and writes the site's payment and scoring settings through stored procedures. Update takes
 * no id and requires all twenty-three settings in one call, so a caller changing one value passes
 * the rest as well, for example read back from GetAll. Each getter runs its own procedure with no
 * parameters and returns the DataTable that SqlHelper gives. The class keeps no state, so calls
 * may come in any order.
 */
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// PSProvider 的摘要说明
/// </summary>
public class PSProvider
{
	/// <summary>
	/// 更改信息发布条数设置
	/// </summary>
	/// <param name="ois">信息发布条数</param>
	/// <param name="tc">置顶发布条数</param>
	/// <param name="rfs">刷新消耗分</param>
	/// <param name="rs">推荐消耗分</param>
	/// <param name="ts">置顶消耗分</param>
	/// <param name="sooy">每一元钱充值</param>
    /// <param name="rps">介绍一次消费的积分数量</param>
	/// <param name="alipayid">合作伙伴ID</param>
	/// <param name="alipayemail">卖家邮箱</param>
	/// <param name="alipaykey">支付宝安全校验码</param>
	/// <param name="yiyue">包1月的积分数量</param>
	/// <param name="oneyear">包1年的积分数量</param>
	/// <param name="yiji">包3月的积分数量</param>
	/// <param name="halfyear">包半年的积分数量</param>
	/// <param name="yiyueprice">包1月优惠价格</param>
	/// <param name="oneyearprice">包1年优惠价格</param>
	/// <param name="yijiprice">包3月优惠价格</param>
	/// <param name="halfyearprice">包半年优惠价格</param>
	/// <param name="isusealipay">是否使用支付宝接口</param>
	/// <param name="recomnewsScores">推荐信息所花费的积分</param>
	/// <param name="recomsellcounts">推荐出售信息数量</param>
	/// <param name="recomrentcounts">推荐出租信息数量</param>
	/// <param name="recomagentcounts">推荐经纪人信息数量</param>
	/// <returns></returns>
	public static bool Update(int ois, int tc, int rfs, int rs, int ts, float sooy, int rps, string alipayid, string alipayemail, string alipaykey, int yiyue, int oneyear, int yiji, int halfyear, float yiyueprice, float oneyearprice, float yijiprice, float halfyearprice, bool isusealipay, int recomnewsScores, int recomsellcounts, int recomrentcounts, int recomagentcounts)
	{
		// The order here differs from the argument order. Each package's score count is directly
		// followed by its price, for the month, year, quarter and half-year packages. A parameter
		// and its value must therefore always be moved together.
		SqlParameter[] parms = { new SqlParameter("@oneinfoscores",SqlDbType.Int),
							   new SqlParameter("@topcounts",SqlDbType.Int),
							   new SqlParameter("@refleshscores",SqlDbType.Int),
							   new SqlParameter("@recomscores",SqlDbType.Int),
							   new SqlParameter("@topscores",SqlDbType.Int),
							   new SqlParameter("@sooy",SqlDbType.Real),
							   new SqlParameter("@rps",SqlDbType.Int),
								new SqlParameter("@alipaypartnerid",SqlDbType.NVarChar,100),
							   new SqlParameter("@alipayuseremail",SqlDbType.NVarChar,100),
							   new SqlParameter("@alipaysafekey",SqlDbType.NVarChar,50),
							   new SqlParameter("@baoyiyuescores",SqlDbType.Int),
							   new SqlParameter("@baoyiyueprice",SqlDbType.Real),
							   new SqlParameter("@baoyinianscores",SqlDbType.Int),
							   new SqlParameter("@baoyinianprice",SqlDbType.Real),
							   new SqlParameter("@baojiscores",SqlDbType.Int),
							   new SqlParameter("@baojiprice",SqlDbType.Real),
							   new SqlParameter("@baobannianscores",SqlDbType.Int),
							   new SqlParameter("@baobannianprice",SqlDbType.Real),
							   new SqlParameter("@isusealipay",SqlDbType.Bit),
							   new SqlParameter("@recomnewsscores",SqlDbType.Int),
							   new SqlParameter("@recomsellcounts",SqlDbType.Int),
							   new SqlParameter("@recomrentcounts",SqlDbType.Int),
							   new SqlParameter("@recomagentcounts",SqlDbType.Int)};


		// Values follow parms index for index: index 11 is yiyueprice for @baoyiyueprice, and
		// index 12 is oneyear for @baoyinianscores. The float and bool values go as ToString()
		// text, so a price's decimal separator follows the current culture, and isusealipay
		// becomes "True" or "False".
		string[] strs = { ois.ToString(), tc.ToString(), rfs.ToString(), rs.ToString(), ts.ToString(),sooy.ToString(),rps.ToString(),alipayid,alipayemail,alipaykey,yiyue.ToString(),yiyueprice.ToString(),oneyear.ToString(),oneyearprice.ToString(),yiji.ToString(),yijiprice.ToString(),halfyear.ToString(),halfyearprice.ToString(),isusealipay.ToString(),recomnewsScores.ToString(),recomsellcounts.ToString(),recomrentcounts.ToString(),recomagentcounts.ToString() };

		// No key or row id is passed, so which settings row changes is decided inside
		// PaySettings_Update. The bool result is SqlHelper's, returned unchanged.
		return SqlHelper.ExecuteNonQuery("PaySettings_Update", parms, strs);
	}

	/// <summary>
	/// 获取所有支付、升级设置
	/// </summary>
	/// <returns></returns>
	public static DataTable GetAll()
	{
		// Returns every setting in one table, while each getter below runs a separate procedure
		// for a single figure.
		return SqlHelper.ExecuteDataSet("PaySettings_GetAll", "getall");
	}

	/// <summary>
	/// 获取发布条数
	/// </summary>
	/// <returns></returns>
	public static DataTable GetPersonInfoCounts()
	{
		// The table is returned as is, so callers read the figure out of it themselves, and an
		// empty table reaches them unchanged.
		return SqlHelper.ExecuteDataSet("PaySettings_GetPersonInfoCounts", "getois");
	}

	/// <summary>
	/// 获取置顶条数
	/// </summary>
	/// <returns></returns>
	public static DataTable GetTopCounts()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetTopCounts", "gettc");
	}

	/// <summary>
	/// 获取刷新消耗数
	/// </summary>
	/// <returns></returns>
	public static DataTable GetRefleshScores()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetRefleshScores", "getrfs");
	}

	/// <summary>
	/// 获取推荐信息的积分数
	/// </summary>
	/// <returns></returns>
	public static DataTable GetRecomScores()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetRecomScores", "getrs");
	}

	/// <summary>
	/// 获取置顶消耗数
	/// </summary>
	/// <returns></returns>
	public static DataTable GetTopScores()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetTopScores", "gettps");
	}

	/// <summary>
	/// 获取一元钱所能消费的用户积分值
	/// </summary>
	/// <returns></returns>
	public static DataTable GetScoresOfOneYuang()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetScoresOfOneYuan", "getsooy");
	}


    /// <summary>
    /// 获取推荐一次经纪人送的积分数量
    /// </summary>
    /// <returns></returns>
    public static DataTable GetRecomAgentScores()
    {
        // Reads the figure that Update writes from rps into @rps.
        return SqlHelper.ExecuteDataSet("PaySettings_RecomAgentScores", "getrps");
    }

	/// <summary>
	/// 获取支付宝接口信息
	/// </summary>
	/// <returns></returns>
	public static DataTable GetAliPaySettings()
	{
		// This procedure name uses the singular PaySetting_ prefix, so a search for PaySettings_
		// will not find it.
		return SqlHelper.ExecuteDataSet("PaySetting_GetAliPay", "getalipay");
	}

	/// <summary>
	/// 获取包1月所需积分
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoOneMonth()
	{
		// The package getters come in pairs per term, one for scores and one for price, matching
		// the paired parameters in Update.
		return SqlHelper.ExecuteDataSet("PaySettings_GetYiYueScores", "getonemonth");
	}
	
	/// <summary>
	/// 获取包1月优惠价格
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoOneMonthPrice()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetYiYuePrice", "onemonprice");
	}
	
	/// <summary>
	/// 获取包3月所需积分
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoThreeMonth()
	{
		// YiJi is the three-month package, written by Update from yiji into @baojiscores.
		return SqlHelper.ExecuteDataSet("PaySettings_GetYiJiScores", "GetBaoThreeMonth");
	}
	
	/// <summary>
	/// 获取包3月优惠价格
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoThreeMonthPrice()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetYiJiPrice", "getthreemonprice");
	}
	
	/// <summary>
	/// 获取包半年所需积分
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoHalfYear()
	{
		// BanNian is the half-year package, written by Update from halfyear into
		// @baobannianscores.
		return SqlHelper.ExecuteDataSet("PaySettings_GetBanNianScores", "GetBaoHalfYear");
	}
	
	/// <summary>
	/// 获取包半年优惠价格
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoHalfYearPrice()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetBanNianPrice", "bannianprice");
	}
	
	/// <summary>
	/// 获取包1年所需积分
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoOneYear()
	{
		// This procedure name keeps BaoYiNian, while the month, quarter and half-year procedures
		// leave out Bao.
		return SqlHelper.ExecuteDataSet("PaySettings_GetBaoYiNianScores", "GetBaoOneYear");
	}
	
	/// <summary>
	/// 获取包1年优惠价格
	/// </summary>
	/// <returns></returns>
	public static DataTable GetBaoOneYearPrice()
	{
		return SqlHelper.ExecuteDataSet("PaySettings_GetBaoYiNianPrice", "getoneyearprice");
	}

    /// <summary>
    /// 获取是否使用支付宝接口设置
    /// </summary>
    /// <returns></returns>
    public static DataTable GetIsUseAliPay()
    {
        // Reads the flag that Update sends as "True" or "False" under @isusealipay.
        return SqlHelper.ExecuteDataSet("PaySettings_GetIsUseAliPay", "isusealipay");
    }

    /// <summary>
    /// 获取推荐出售信息数量
    /// </summary>
    /// <returns></returns>
    public static DataTable GetRecomSellCounts()
    {
        // Reads the figure written from recomsellcounts. GetRecomRentCounts below is the matching
        // rent figure.
        return SqlHelper.ExecuteDataSet("PaySettings_GetRecomSellCounts", "recomsellcounts");
    }

    /// <summary>
    /// 获取推荐出租信息数量
    /// </summary>
    /// <returns></returns>
    public static DataTable GetRecomRentCounts()
    {
        return SqlHelper.ExecuteDataSet("PaySettings_GetRecomRentCounts", "GetRecomRentCounts");
    }

    /// <summary>
    /// 获取推荐经纪人数量
    /// </summary>
    /// <returns></returns>
    public static DataTable GetRecomAgentCounts()
    {
        // Like GetRecomAgentScores, this procedure name has no Get after its PaySettings_ prefix.
        return SqlHelper.ExecuteDataSet("PaySettings_RecomAgentCounts", "RecomAgentCounts");
    }
}
