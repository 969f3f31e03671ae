/// <summary>
/// Scenes the game loads.
/// </summary>
public enum ELevel
{
    LVL_Start = 0,
    LVL_CharCreate,
    LVL_Guild_Day,
    LVL_Guild_Night,
    LVL_Guild_Battle,
}
