/// <summary>
/// Two outcome codes: 0 means damaged, 1 means dead.
/// </summary>
public enum PkResult
{
    DAMAGED = 0,
    DEAD = 1,
}
