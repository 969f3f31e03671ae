/// <summary>
/// Parameters of the battle-record web address.
/// </summary>
public enum EUrlParamType
{
    EUPT_Method = 0,
    EUPT_Battleid,
    EUPT_Playerid,
    EUPT_BattleType,
}
