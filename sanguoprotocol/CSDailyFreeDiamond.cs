namespace sanguoprotocol
{
    public partial class CSDailyFreeDiamond
    {
    }
}
