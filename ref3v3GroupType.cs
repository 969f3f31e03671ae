/// <summary>
/// Ranking types whose first place wears the top-list effect on its portrait (the friend rows
/// write the same type as 100).
/// </summary>
public enum ref3v3GroupType
{
    REFTYPE_VELOCITY = 100,
}
