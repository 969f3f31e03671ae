/// <summary>
/// Scene locations numbered 0 to 2: login, city and battle scene.
/// </summary>
public enum ELocationType
{
    LT_LoginScene,
    LT_CityScene,
    LT_BattleScene,
}
