/// <summary>
/// The operation carried in intparam[0] of the ET_RECIEVE_CARD game event.
/// </summary>
public enum ECardOperation
{
    CO_ADD = 0,
    CO_DELETE,
    CO_UPGRADE,
    CO_ADVANCED,
    CO_ADVSTAR,
    CO_COMPOUND,
    CO_AD_CS,
    CO_UPGSTONE,
    CO_STARTSTONE
}
