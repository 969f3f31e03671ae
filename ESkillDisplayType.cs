/// <summary>
/// Fourteen skill display types with consecutive values 1 to 14, ESDT_QiangHua through
/// ESDT_TianBian.
/// </summary>
public enum ESkillDisplayType
{
    ESDT_QiangHua = 1,
    ESDT_RuoHua,
    ESDT_ZhiLiao,
    ESDT_HuoJi,
    ESDT_LuoLei,
    ESDT_HaoLing,
    ESDT_WuShuang,
    ESDT_DuZhen,
    ESDT_JuYan,
    ESDT_FengZhen,
    ESDT_XuanBing,
    ESDT_BingJiang,
    ESDT_YuanJunJi,
    ESDT_TianBian,
}
