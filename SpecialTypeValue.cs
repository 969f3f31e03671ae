/// <summary>
/// Names the value 0 as STV_ResultSuccess; no other member is defined.
/// </summary>
public enum SpecialTypeValue
{
    STV_ResultSuccess = 0
}
