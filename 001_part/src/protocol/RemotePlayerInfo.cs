namespace sanguoprotocol
{
    public partial class RemotePlayerInfo
    {
        public uint playerid;
        public uint avatarid;
        public int zhanLevel;
        public string playername = "";
        public int coreWarriorCardId;
        public int coreWarriorSkillId;
    }
}
