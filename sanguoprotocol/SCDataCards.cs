/*
 * Lists cards as nested OneCard records, each with a guid, card ID, two levels and two int stone
 * lists, plus arrCollectFlag, a byte array that starts null; SCLotteryCard reuses OneCard.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCDataCards
    {
        public List<SCDataCards.OneCard> cards = new List<SCDataCards.OneCard>();
        public byte[] arrCollectFlag;
        public partial class OneCard
        {
            public int guid;
            public int cardID;
            public int caredLevel;
            public int cardAdvLevel;
            public List<int> arrStoneLevel = new List<int>();
            public List<int> arrStoneStar = new List<int>();
        }
    }
}
