/// <summary>
/// The card lottery kinds: the CLT_ values are the shop's pages, the LT_ values the lottery types
/// the shop data names.
/// </summary>
public enum ECardLotteryType
{
    CLT_Normal = 0,
    CLT_Silver = 0,
    CLT_Weapon = 1,
    CLT_RMB = 2,
    CLT_GOD = 3,
    CLT_Wei = 4,
    CLT_Shu = 5,
    CLT_Wu = 6,
    CLT_Qun = 7,

    LT_Free = 0,
    LT_WeaponLottery = 1,
    LT_CrystalLottery = 2,
    LT_SenLottery = 3,
    LT_WeiLottery = 4,
    LT_ShuLottery = 5,
    LT_WuLottery = 6,
    LT_QunLottery = 7
}
