/// <summary>
/// Prize kinds are numbered from 1, so EPT_ShowHuoBanJiangLai is 2 and no member is 0.
/// </summary>
public enum ePrizeType
{
    EPT_UI = 1,
    EPT_ShowHuoBanJiangLai,
}
