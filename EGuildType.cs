/// <summary>
/// Guild sides red 0 and blue 1; EGT_COUNT, 2, gives their number.
/// </summary>
public enum EGuildType
{
    EGT_RED = 0,
    EGT_BLUE,
    EGT_COUNT,
}
