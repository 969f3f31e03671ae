/// <summary>
/// EShiLianType values numbered 0 to 4, from EST_Absence through EST_Other.
/// </summary>
public enum EShiLianType
{
    EST_Absence = 0,
    EST_Wei,
    EST_Shu,
    EST_Wu,
    EST_Other,
}
