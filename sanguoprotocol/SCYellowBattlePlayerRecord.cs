/*
 * One record: a rank, a name that starts empty, and the number of killed warriors.
 */
namespace sanguoprotocol
{
    public partial class SCYellowBattlePlayerRecord
    {
        public int nRank;
        public string sName = "";
        public int nKilledWarriors;
    }
}
