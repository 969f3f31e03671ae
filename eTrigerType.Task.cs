// eTrigerType (task triggers); kept apart from ETrigerType.cs, whose name differs only in case.
/// <summary>
/// When a task triggers.
/// </summary>
public enum eTrigerType
{
    TRIGER_AUTO = 0,
    TRIGER_NPC,
    TRIGER_SCENE,
    TRIGER_BATTLE_BEGIN,
    TRIGER_BATTLE_END_WIN,
    TRIGER_BATTLE_END_FAIL,
    TRIGER_FRIENDDUEL_END_WIN,
}
