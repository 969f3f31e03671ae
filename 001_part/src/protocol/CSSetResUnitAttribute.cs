namespace sanguoprotocol
{
    public partial class CSSetResUnitAttribute
    {
    }
}
