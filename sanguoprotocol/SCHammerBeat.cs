namespace sanguoprotocol
{
    public partial class SCHammerBeat
    {
    }
}
