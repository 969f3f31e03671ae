/// <summary>
/// Methods of the battle-record web address.
/// </summary>
public enum EUrlMethodType
{
    EUMT_GETBRECORD = 0,
    EUMT_GETBRECORDABS,
    EUMT_GETTROOPINFO,
}
