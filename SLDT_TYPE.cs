/// <summary>
/// The two deployment areas of the formation field: the upper and the lower half.
/// </summary>
public enum SLDT_TYPE
{
    SLDT_TYPE1 = 1,
    SLDT_TYPE2 = 2
}
