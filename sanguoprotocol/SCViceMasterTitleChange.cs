namespace sanguoprotocol
{
    public partial class SCViceMasterTitleChange
    {
    }
}
