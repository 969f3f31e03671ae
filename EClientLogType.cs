/// <summary>
/// Kinds of client log sent to the log address.
/// </summary>
public enum EClientLogType
{
    ECLT_LoadingTime,
    ECLT_DownLoad,
    ECLT_BattleVerify,
}
