namespace sanguoprotocol
{
    public partial class SCTransferCardToBlood
    {
    }
}
