/*
 * Holds a master name that defaults to empty, an avatar ID and a fighting value.
 */
namespace sanguoprotocol
{
    public partial class SCGlobalGuildInfo
    {
        public string master_name = "";
        public uint avatar_id;
        public uint master_fighting;
    }
}
