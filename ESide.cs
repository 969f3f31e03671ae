/// <summary>
/// Sides; ES_Self shares 0 with SIDE_Red, and SIDE_Max is 3.
/// </summary>
public enum ESide
{
    SIDE_Red = 0,
    ES_Self = 0,
    SIDE_Blue = 1,
    SIDE_Neutral = 2,
    SIDE_Max = 3,
}
