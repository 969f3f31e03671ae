public enum EPlayerSceneType
{
    PST_None,
    PST_City,
    PST_Battle,
    PST_Guild,
}
