/*
 * Three static methods write level start, level end and energy use to the Unity log as formatted
 * lines tagged with the level type and id or amount. Nothing is stored or sent; each call only
 * formats its arguments.
 */
using UnityEngine;

namespace OSSLog
{
    /// <summary>
    /// Operation logs of the battle levels, written to the log.
    /// </summary>
    public static class Level
    {
        public enum ELevelType
        {
            normal = 0,
            advanced,
            challenge
        }

        public static void Start(ELevelType eType, int nLevelId)
        {
            Debug.Log(string.Format("OSSLog Level.Start {0} {1}", eType, nLevelId));
        }

        public static void End(ELevelType eType, int nLevelId, bool bWin)
        {
            Debug.Log(string.Format("OSSLog Level.End {0} {1} {2}", eType, nLevelId, bWin));
        }

        public static void EnergyConssume(ELevelType eType, int nEnergy)
        {
            Debug.Log(string.Format("OSSLog Level.EnergyConssume {0} {1}", eType, nEnergy));
        }
    }
}
