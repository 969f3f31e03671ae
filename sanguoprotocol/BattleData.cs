/*
 * Describes a battle setup: a string id, integer settings, and three BattleTroop references that
 * stay null until assigned.
 */
namespace sanguoprotocol
{
    public partial class BattleData
    {
        public string id = "";
        public int type;
        public int runmode;
        public int limitround;
        public int randnum;
        public BattleTroop attack;
        public BattleTroop defence;
        public BattleTroop npc;
    }
}
