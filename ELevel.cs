/// <summary>
/// Scenes the game loads (build index; 1 is the transition scene, 2-4 the city maps).
/// </summary>
public enum ELevel
{
    LVL_Start = 0,
    LVL_CharCreate = 5,
    LVL_Guild_Day,
    LVL_Guild_Night,
    LVL_Guild_Battle,
    LVL_Battlefield,
}
