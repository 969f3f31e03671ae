/// <summary>
/// MIL_LEFT is the last military type counted as a warrior of a side; the types after it are
/// buildings.
/// </summary>
public partial class MilitaryDesc
{
    public static class MIL_TYPE
    {
        public const EMiliType MIL_LEFT = EMiliType.MT_Carriage;
    }
}
