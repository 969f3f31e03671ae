/// <summary>
/// Enumerates arena kinds; the only member, AT_BOSS, has the explicit value 100 instead of the
/// default 0.
/// </summary>
public enum ArenaType
{
    AT_BOSS = 100,
}
