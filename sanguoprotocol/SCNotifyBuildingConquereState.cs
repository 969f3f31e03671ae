namespace sanguoprotocol
{
    public partial class SCNotifyBuildingConquereState
    {
    }
}
