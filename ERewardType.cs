/// <summary>
/// Reward and resource types as the tables and the server give them.
/// </summary>
public enum ERewardType
{
    RT_Card = 1,
    RT_CardSoul = 2,
    RT_Junling = 3,
    RT_Money = 5,
    RT_TechPower = 9,
    RT_GoldCoin = 19,
    RT_SilverCoin = 20,
    RT_Gear = 30,

    REWARDTYPE_HERO = RT_Card,
    ERT_FEMALE = 100
}
