namespace sanguoprotocol
{
    public partial class SPvPWarriorInfo
    {
    }
}
