/// <summary>
/// Uncommon material kinds (CSV nUncommon).
/// </summary>
public enum EUnType
{
    NT_JueXing = 1,
    NT_DuoTian = 2,
}
