/*
 * Holds many separate int counters, one per named asset, plus nStone as an int list created empty;
 * every int defaults to zero. bFirstRecharge is declared int, so it is read as a number rather
 * than a bool.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCDataMyAssets
    {
        public List<int> nStone = new List<int>();
        public int nMoney;
        public int nGoldCoin;
        public int nSilverCoin;
        public int nGoldKey;
        public int nSilverKey;
        public int nBlood;
        public int nCardSoul;
        public int nJade;
        public int nMilitaryOrder;
        public int nSmritiReel;
        public int nTechPower;
        public int nGodLottery;
        public int nFreeLotteryCount;
        public int nLotteryStoneTicket;
        public int nDailyLotteryStoneCount;
        public int nMaxZhanli;
        public int bFirstRecharge;
    }
}
