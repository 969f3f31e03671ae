/*
 * Command request pairing a building id with an unsigned command type.
 */
namespace sanguoprotocol
{
    public partial class CSReqGuildWarMasterCmd
    {
        public uint building_id;
        public uint cmd_type;
    }
}
