/// <summary>
/// The last military type that counts as a warrior of a side: the types above it are buildings.
/// </summary>
public partial class MilitaryDesc
{
    public static class MIL_TYPE
    {
        public const EMiliType MIL_LEFT = EMiliType.MT_Carriage;
    }
}
