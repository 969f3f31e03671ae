/// <summary>
/// Calls of a channel's SDK beyond the common ones, made through CallSdkMethod. The first-purchase
/// tracks of goods 1 to 5 are 51 to 55, as the shop computes them.
/// </summary>
public enum SdkExtensionMethod
{
    SdkInheritSet = 1,
    SdkInheritInput = 2,
    HasGoogleService = 3,
    IsGoogleServiceAvailable = 4,
    GooglePlusLogin = 5,
    DisplayAchievement = 6,
    KlKakaoUnRegister = 7,
    KlKakaoRecoveryUserInfo = 8,
    FlGamePayStatistics = 9,
    SdkCustomEvent1 = 11,
    SdkCustomEvent2 = 12,
    SdkCustomEvent3 = 13,
    SdkCustomEvent4 = 14,
    SdkCustomEvent5 = 15,
    TrackUserStart = 21,
    TrackUserClearFirstChapter = 22,
    TrackUserGacha = 23,
    TrackUserPurchase = 24,
    TrackGachaFree = 31,
    TrackGachaLucky = 32,
    TrackGachaGold = 33,
    TrackGachaCountry1 = 41,
    TrackGachaCountry2 = 42,
    TrackGachaCountry3 = 43,
    TrackGachaCountry4 = 44,
    TrackPurchaseGoods1 = 51,
    TrackPurchaseGoods2 = 52,
    TrackPurchaseGoods3 = 53,
    TrackPurchaseGoods4 = 54,
    TrackPurchaseGoods5 = 55,
    TrackPurchaseGoods6 = 56,
}
