/// <summary>
/// Guild warrior sub-states: EGWSST_Battle_City_Find is 0, EGWSST_Battle_City_Attack is 1.
/// </summary>
public enum EGuildWarriorSubStateType
{
    EGWSST_Battle_City_Find = 0,
    EGWSST_Battle_City_Attack,
}
