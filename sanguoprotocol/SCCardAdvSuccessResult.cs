namespace sanguoprotocol
{
    public partial class SCCardAdvSuccessResult
    {
    }
}
