/// <summary>
/// The player's scene kinds as the magic weapon system names them: PST_City is a city map, the
/// SceneType that SYSSceneHelp gives for one.
/// </summary>
public static class EPlayerSceneType
{
    public const SceneType PST_City = SceneType.ST_NONE;
}
