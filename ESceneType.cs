/// <summary>
/// Bounds of the scenes in which package downloads wait: from the game's start scene up to (not
/// including) the first scene after it.
/// </summary>
public static class ESceneType
{
    public const ELevel GameStart = ELevel.LVL_CharCreate;
    public const ELevel FriendsBoss = ELevel.LVL_Guild_Day;
}
