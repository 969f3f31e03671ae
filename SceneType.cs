/// <summary>
/// What kind of scene a map is for the player: ST_NONE is a city map, where the player walks and
/// reports its position.
/// </summary>
public enum SceneType
{
    ST_NONE,
    ST_BATTLEFIELD,
    ST_Guild,
    ST_OTHER,
}
