/*
 * Describes one enemy entry: an ID, a name that defaults to empty, a uint LastTime, LostRes,
 * iMaxZhanli and five separate warrior ID fields.
 */
namespace sanguoprotocol
{
    public partial class EnemyItem
    {
        public int iEnemyPID;
        public string strName = "";
        public uint LastTime;
        public int LostRes;
        public int iMaxZhanli;
        public int WarriorID1;
        public int WarriorID2;
        public int WarriorID3;
        public int WarriorID4;
        public int WarriorID5;
    }
}
