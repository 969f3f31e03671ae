/*
 * Keeps a table of HP fractions keyed by warrior global id. Start adds a full bar for every
 * warrior that exists on each side below neutral. Each frame, every bar still in use is set to
 * current HP over initial HP, clamped to 0..1. SetNotInUse freezes a bar at its last value. PlayFx
 * loads an effect and places it at the warrior commander's position.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The HP bars over the battlefield's warriors: one bar a warrior id, kept at the warrior's share
/// of its troops left, and effects played above a warrior. A dead warrior's bar goes out of use.
/// </summary>
public class UIHPBarMgr : MonoBehaviour
{
    class HPBar
    {
        public bool bInUse;
        public float fPercent;
    }

    private Dictionary<int, HPBar> m_dBars = new Dictionary<int, HPBar>();

    void Start()
    {
        BattleWarriors kWarriors = Game.Instance().GetBattlefield().GetWarriors();
        // Sides are walked by number up to, but not including, SIDE_Neutral, so neutral warriors
        // get no bar.
        for (int nSide = 0; nSide < (int)ESide.SIDE_Neutral; ++nSide)
        {
            foreach (int nGID in Singleton<SYSBattleSystem>.Instance().GetSideGids((ESide)nSide))
            {
                // Only ids whose warrior exists at start get a bar; warriors that appear later
                // need AddWarrior.
                if (kWarriors.GetWarriorByGlobalID(nGID) != null)
                    AddWarrior(nGID);
            }
        }
    }

    public void AddWarrior(int nWarriorGID)
    {
        HPBar kBar = new HPBar();
        kBar.bInUse = true;
        kBar.fPercent = 1.0f;
        // Indexer assignment replaces any existing entry, so adding the same id twice resets that
        // bar to full instead of throwing.
        m_dBars[nWarriorGID] = kBar;
    }

    public void SetNotInUse(int nWarriorGID)
    {
        HPBar kBar;
        // An id that has no bar is ignored.
        if (m_dBars.TryGetValue(nWarriorGID, out kBar))
            kBar.bInUse = false;
    }

    public void PlayFx(int nWarriorGID, string strFx)
    {
        Warrior kWarrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(nWarriorGID);
        if (kWarrior == null)
            return;
        GameObject kFx = ResourceMgr.SyncLoadResource(strFx, true);
        if (kFx != null)
            kFx.transform.position = kWarrior.GetCommander().GetPos();
    }

    void Update()
    {
        // Without a battlefield or a warrior list, every bar keeps its last value.
        if (Game.Instance().GetBattlefield() == null || Game.Instance().GetBattlefield().GetWarriors() == null)
            return;
        foreach (KeyValuePair<int, HPBar> kPair in m_dBars)
        {
            if (!kPair.Value.bInUse)
                continue;
            Warrior kWarrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(kPair.Key);
            // An initial HP of zero or less would make the division infinite or NaN, so those
            // warriors keep their old fraction.
            if (kWarrior == null || kWarrior.GetData().m_fHPInit <= 0)
                continue;
            // Example: 300 HP left of 1200 gives 0.25; HP above the initial value clamps to 1.
            kPair.Value.fPercent = Mathf.Clamp01(kWarrior.GetData().m_fHP / kWarrior.GetData().m_fHPInit);
        }
    }
}
