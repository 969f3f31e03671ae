/// <summary>
/// Reply of a goods purchase.
/// </summary>
public enum CommunicationGTPS
{
    GC_RLT_BUY_GOODS = 3001,
}
