namespace sanguoprotocol
{
    public partial class SSNotifyBuildingConquereState
    {
    }
}
