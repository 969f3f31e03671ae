/// <summary>
/// One card change read from an ET_RECIEVE_CARD game event.
/// </summary>
public class SyncInfo
{
    public ECardOperation eOperation;
    public int nGuid;
    public int nCsvId;
    public int nLevel;
    public int nAdvLevel;
    public int nIndex;
    public int nValue;
}
