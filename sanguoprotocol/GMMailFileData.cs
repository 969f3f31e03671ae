namespace sanguoprotocol
{
    public partial class GMMailFileData
    {
    }
}
