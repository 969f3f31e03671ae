/*
 * Title change request carrying an operation type and a target uid.
 */
namespace sanguoprotocol
{
    public partial class CSReqViceMasterTitleChange
    {
        public uint op_type;
        public uint op_uid;
    }
}
