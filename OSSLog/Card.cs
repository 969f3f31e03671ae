using UnityEngine;

namespace OSSLog
{
    /// <summary>
    /// Operation logs of the card system (namespace OSSLog), written to the log.
    /// </summary>
    public static class Card
    {
        /// <summary>
        /// The advanced levels of the five troops' commanders.
        /// </summary>
        public static void CardAdvancementInTroops(int nTroop1, int nTroop2, int nTroop3, int nTroop4, int nTroop5)
        {
            Debug.Log(string.Format("OSSLog Card.AdvancementInTroops {0},{1},{2},{3},{4}", nTroop1, nTroop2, nTroop3, nTroop4, nTroop5));
        }

        /// <summary>
        /// The advanced levels of every troop's followers, four a troop.
        /// </summary>
        public static void CardAdvancementInFollowers(int[] nLevels)
        {
            Debug.Log("OSSLog Card.AdvancementInFollowers " + string.Join(",", nLevels));
        }
    }
}
