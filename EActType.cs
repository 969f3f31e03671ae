/// <summary>
/// Activity type with a single value, EAT_Rich, numbered 1.
/// </summary>
public enum EActType
{
    EAT_Rich = 1,
}
