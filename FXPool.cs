using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The effects that stay on a warrior; they are destroyed when the warrior dies.
/// </summary>
public class FXPool : MonoBehaviour
{
    private Dictionary<int, List<GameObject>> m_dWarriorFx = new Dictionary<int, List<GameObject>>();

    public void RemoveWarriorFx(int nWarriorGID)
    {
        List<GameObject> lsFx;
        if (!m_dWarriorFx.TryGetValue(nWarriorGID, out lsFx))
            return;
        foreach (GameObject kFx in lsFx)
            Destroy(kFx);
        m_dWarriorFx.Remove(nWarriorGID);
    }

    void OnDestroy()
    {
        foreach (List<GameObject> lsFx in m_dWarriorFx.Values)
            foreach (GameObject kFx in lsFx)
                Destroy(kFx);
        m_dWarriorFx.Clear();
    }
}
