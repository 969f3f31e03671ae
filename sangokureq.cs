/// <summary>
/// Reply codes the shop screen waits for; the buy-money reply is the goods purchase reply that
/// SYSShopSystem handles.
/// </summary>
public static class sangokureq
{
    public static class opcode
    {
        public const int OP_BUY_MONEY_RSP = (int)CommunicationGTPS.GC_RLT_BUY_GOODS;
    }
}
