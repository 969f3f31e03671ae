/*
 * Carries two lists of SCDataCards.OneCard, cards and liecards, both created empty on
 * construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCLotteryCard
    {
        public List<SCDataCards.OneCard> cards = new List<SCDataCards.OneCard>();
        public List<SCDataCards.OneCard> liecards = new List<SCDataCards.OneCard>();
    }
}
