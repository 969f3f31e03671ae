/*
 * Describes another player: ID, avatar, zhanLevel, name, and a core warrior card ID and skill ID.
 */
namespace sanguoprotocol
{
    public partial class RemotePlayerInfo
    {
        public uint playerid;
        public int avatarid;
        public int zhanLevel;
        public string playername = "";
        public int coreWarriorCardId;
        public int coreWarriorSkillId;
    }
}
