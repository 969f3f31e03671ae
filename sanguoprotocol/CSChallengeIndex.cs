namespace sanguoprotocol
{
    public partial class CSChallengeIndex
    {
    }
}
