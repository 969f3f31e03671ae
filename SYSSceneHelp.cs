/// <summary>
/// Tells what a scene (map id, the ELevel number) is: a city map, the battlefield, a guild scene,
/// or a scene before the game (start, character creation).
/// </summary>
public class SYSSceneHelp : Singleton<SYSSceneHelp>
{
    /// <summary>
    /// The city maps, as CityPlayer numbers them.
    /// </summary>
    private static readonly int[] ms_arrCityMaps = { 2, 3, 4 };

    public bool IsInCityScene(int nSceneID)
    {
        return System.Array.IndexOf(ms_arrCityMaps, nSceneID) >= 0;
    }

    public bool IsInGameScene(int nSceneID)
    {
        return nSceneID != (int)ELevel.LVL_Start && nSceneID != (int)ELevel.LVL_CharCreate;
    }

    public SceneType GetPlayerSceneType(int nSceneID)
    {
        if (IsInCityScene(nSceneID))
            return SceneType.ST_NONE;
        if (nSceneID == (int)ELevel.LVL_Battlefield)
            return SceneType.ST_BATTLEFIELD;
        if (nSceneID == (int)ELevel.LVL_Guild_Day || nSceneID == (int)ELevel.LVL_Guild_Night || nSceneID == (int)ELevel.LVL_Guild_Battle)
            return SceneType.ST_Guild;
        return SceneType.ST_OTHER;
    }
}
