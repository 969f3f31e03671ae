/*
 * Carries a battle ID and a target name, both defaulting to empty, plus tired_layer.
 */
namespace sanguoprotocol
{
    public partial class SCNotifyPlayerBattle
    {
        public string battle_id = "";
        public string target_name = "";
        public uint tired_layer;
    }
}
