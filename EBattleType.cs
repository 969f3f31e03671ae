/// <summary>
/// Battle types numbered explicitly from EBT_None at 0 up to EBT_PVP_GUILD_WAR at 12, with no gaps.
/// </summary>
public enum EBattleType
{
    EBT_None = 0,
    EBT_PVE = 1,
    EBT_PVP = 2,
    EBT_Activity = 3,
    EBT_Arena_PVE = 4,
    EBT_Arena_PVP = 5,
    EBT_Casual_Fight = 6,
    EBT_Challenge = 7,
    EBT_Competitor = 8,
    EBT_CupTeam = 9,
    EBT_Guild = 10,
    EBT_Kakao = 11,
    EBT_PVP_GUILD_WAR = 12,
}
