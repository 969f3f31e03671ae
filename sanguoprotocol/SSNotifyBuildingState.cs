namespace sanguoprotocol
{
    public partial class SSNotifyBuildingState
    {
    }
}
