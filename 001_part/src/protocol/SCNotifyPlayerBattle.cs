namespace sanguoprotocol
{
    public partial class SCNotifyPlayerBattle
    {
        public uint battle_id;
        public string target_name = "";
        public uint tired_layer;
    }
}
