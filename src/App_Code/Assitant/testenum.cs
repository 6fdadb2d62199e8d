/*
 * Defines enumSearchOption, which has fifteen values numbered 0 to 14 in the order they are
 * declared.
 */
using System.Web;

public enum enumSearchOption
{
    enumKeytype, enumKeyword, enumZhuangxiu, enumXingjiaobi, enumPrice, enumArea, enumLeixing, enumMianji, enumChaoxiang, enumDiantaixian,
    enumYoushida, enumGongjiaoxian, enumGouwu, enumLouceng, enumFitment
};
