/// <summary>
/// Level types: LT_NORMAL is 0 and LT_CHALLENGE is 1.
/// </summary>
public enum LevelType
{
    LT_NORMAL = 0,
    LT_CHALLENGE = 1,
}
