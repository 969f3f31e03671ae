/*
 * Carries another player's details: an id, a name, level and tech values, a challengeDisable int
 * and a troop card list. The name and the list start empty, not null.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCRemotePlayerDetailedInfo
    {
        public int iRemotePlayerID;
        public string strRemotePlayerName = "";
        public int iZhanValue;
        public int iZhanLvl;
        public int iArenaLvl;
        public int challengeDisable;
        public int iTechGong;
        public int iTechQiang;
        public int iTechQi;
        public List<SCDataCards.OneCard> kTroopInfo = new List<SCDataCards.OneCard>();
    }
}
