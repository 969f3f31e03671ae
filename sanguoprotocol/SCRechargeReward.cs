/*
 * Carries a recharge reply's type with its shop card entries, listed from empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCRechargeReward
    {
        public int rspType;
        public List<SCShopCardData> cards = new List<SCShopCardData>();
    }
}
