using UnityEngine;

namespace OSSLog
{
    /// <summary>
    /// Operation logs of the fief (resource produce), written to the log.
    /// </summary>
    public static class Fengdi
    {
        /// <summary>
        /// A harvest of the given amount of resources.
        /// </summary>
        public static void Havest(int nResource)
        {
            Debug.Log(string.Format("OSSLog Fengdi.Havest {0}", nResource));
        }

        /// <summary>
        /// A plunder of another player's fief starts.
        /// </summary>
        public static void Rob()
        {
            Debug.Log("OSSLog Fengdi.Rob");
        }
    }
}
