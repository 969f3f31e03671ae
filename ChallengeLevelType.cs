/// <summary>
/// Lists challenge level kinds numbered from 1, so CLT_YONG is 1 and CLT_XIN is 5.
/// </summary>
public enum ChallengeLevelType
{
    CLT_YONG = 1,
    CLT_ZHI,
    CLT_LI,
    CLT_TI,
    CLT_XIN,
}
