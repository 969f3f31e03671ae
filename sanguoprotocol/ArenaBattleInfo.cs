/*
 * Describes one arena entry: integer stats, a name that defaults to empty, and three lists that
 * start empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ArenaBattleInfo
    {
        public int iType;
        public int iParam;
        public int iZhanli;
        public int iArenaLevel;
        public string strName = "";
        /// <summary>
        /// iCardID and iCardAdvLevel are separate lists, and nothing here keeps them the same
        /// length.
        /// </summary>
        public List<int> iCardID = new List<int>();
        public List<int> iCardAdvLevel = new List<int>();
        public List<SCDataCards.OneCard> kTroopInfo = new List<SCDataCards.OneCard>();
        public int iCurrentIndex;
    }
}
