/// <summary>
/// Shared compile-time integer constants: stone type count and level cap, light levels valued 1 to
/// 3, troop limits and a sum scale.
/// </summary>
public class GameConst
{
    public const int STONE_TYPE_COUNT = 4;
    public const int STONE_LEVEL_MAX = 10;
    public const int LIGHT_LEVEL0 = 1;
    public const int LIGHT_LEVEL1 = 2;
    public const int LIGHT_LEVEL2 = 3;
    public const int MAX_TROOPS_COUNT_IN_CITY = 5;
    public const int MAX_TROOPS_PLAN = 3;
    public const int ABILITY_SUM_SCALE = 1;
}
