// The activity types of SYSActivitySystem (CSVActivity nType, ActivityInfoData iType). Other files
// name them as ActivityType too, hence the alias.
global using ActivityType = SYSActivitySystem.ActivityType;

public partial class SYSActivitySystem
{
    public enum ActivityType
    {
        AT_SYSTEM_CARD = 1,
        AT_DIANMOND_CARD = 2,
        AT_DAILYLOGINREWARD = 3,
        AT_INFO = 4,
        AT_HUANGJINZHAN = 5,
        AT_FUZHUANSHI = 6,
        AT_SPECIALLOGINREWARD = 8,
        AT_ACCUMULATION = 9,
        AT_FIRST_RECHARGE = 11,
        AT_FREE_COLLECT = 14,
        AT_NORMAL_RECHARGEBACK = 15,
        AT_CHALLENGE = 16,
        AT_EQUIPEXCHANGE = 17,

        ActivityType_PageLogin = AT_DAILYLOGINREWARD,
        ActivityType_PageLunaCard = AT_FREE_COLLECT,
        ACTIVITY_EXTRAREWARD = AT_SPECIALLOGINREWARD,
        YellowBattle = AT_HUANGJINZHAN,
        Activity_FirstRecharge = AT_FIRST_RECHARGE,
    }

    public enum EActivityType
    {
        EAT_Challenge = ActivityType.AT_CHALLENGE,
    }
}
