/// <summary>
/// Logic constants; STONE_STAR_COUNT_MAX caps stone stars at 4.
/// </summary>
public class LogicDefine
{
    public const int STONE_STAR_COUNT_MAX = 4;
}
