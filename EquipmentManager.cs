using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The battle equipment on the battlefield: which are triggered, and the warriors each one hit.
/// </summary>
public class EquipmentManager : MonoBehaviour
{
    HashSet<int> m_kTriggered = new HashSet<int>();
    Dictionary<int, List<int>> m_kTargets = new Dictionary<int, List<int>>();

    public void TriggerEquip(int nEquipID)
    {
        m_kTriggered.Add(nEquipID);
    }

    /// <summary>
    /// The equipment's action is over; its hit warriors are forgotten.
    /// </summary>
    public void EnterOver(int nEquipID)
    {
        m_kTriggered.Remove(nEquipID);
        m_kTargets.Remove(nEquipID);
    }

    public void TriggerWarrior(int nEquipID, List<int> kTargets)
    {
        List<int> kList;
        if (!m_kTargets.TryGetValue(nEquipID, out kList))
        {
            kList = new List<int>();
            m_kTargets.Add(nEquipID, kList);
        }
        kList.AddRange(kTargets);
    }

}
