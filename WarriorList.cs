/*
 * Holds one side's warriors in a dictionary keyed by global ID and forwards update, pause, resume,
 * skill-circle and release calls to all of them. The constructor starts a coroutine on Game that
 * builds the warriors one at a time, waiting for each to initialize, and sets IsInitialized once
 * the last is added. Callers should check IsInitialized before relying on the list. AddWarrior
 * inserts a warrior directly, without that wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sanguoprotocol;

public class WarriorList
{
    private int m_nWarriorCount;
    public float m_fMorale;

    public WarriorList(MilitaryDesc kDef, ESide eMySide)
    {
        IsInitialized = false;
        Game.Instance().StartCoroutine(_Load(kDef, eMySide));
    }

    public bool IsInitialized { get; private set; }

    /// <summary>
    /// Pairs the i-th group definition with the i-th global ID from SYSBattleSystem for this side,
    /// stopping at the shorter list. Yielding the warrior makes the coroutine resume on a later
    /// frame and check again, so each warrior is fully initialized before it is added.
    /// </summary>
    private IEnumerator _Load(MilitaryDesc kDef, ESide side)
    {
        List<int> ids = Singleton<SYSBattleSystem>.Instance().GetSideGids(side);
        m_nWarriorCount = 0;

        for (int i = 0, nCount = kDef.GetGroupDefCount(); i < nCount && i < ids.Count; i++)
        {
            WarriorDesc kGroupDef = kDef.GetGroupDefAt(i);
            Warrior kGroup = new Warrior(kGroupDef, false, this, side, ids[i]);
            while (!kGroup.IsInitialized)
            {
                yield return kGroup;
            }
            // Dictionary.Add throws on a repeated ID.
            m_Warriors.Add(ids[i], kGroup);
            // Only groups whose military type is at or below MIL_LEFT are counted, so
            // m_nWarriorCount can be smaller than m_Warriors.Count.
            if (kGroupDef.m_eMiliType <= MilitaryDesc.MIL_TYPE.MIL_LEFT) {
                ++m_nWarriorCount;
            }
        }

        IsInitialized = true;
    }

    /// <summary>
    /// Adds straight to the dictionary without raising m_nWarriorCount; an ID already present makes
    /// Add throw.
    /// </summary>
    public void AddWarrior(int gid, ESide side, WarriorDesc wdesc)
    {
        Warrior w = new Warrior(wdesc, side, gid);
        m_Warriors.Add(gid, w);
    }
    public Dictionary<int, Warrior> m_Warriors = new Dictionary<int, Warrior>();

    private List<Warrior> m_lsGroups = new List<Warrior>();

    public void Update(float fDelta)
    {
        foreach (Warrior warrior in m_Warriors.Values)
        {
            warrior.Update(fDelta);
        }
    }

    public int GetWarriorCount()
    {
        return m_nWarriorCount;
    }

    /// <summary>
    /// Returns the nIndex-th entry in the dictionary's enumeration order, which .NET does not
    /// define, or null when nIndex is out of range, including negative values.
    /// </summary>
    public Warrior GetWarriorAt(int nIndex)
    {
        Warrior kWarrior = null;
        int nCount = 0;
        if (m_Warriors.Count > nIndex)
        {
            foreach (KeyValuePair<int, Warrior> kPair in m_Warriors)
            {
                if (nCount == nIndex)
                {
                    kWarrior = kPair.Value;
                    break;
                }
                ++nCount;
            }
        }
        return kWarrior;
    }
    /// <summary>
    /// Looks up by dictionary key and returns null for an unknown ID.
    /// </summary>
    public Warrior GetWarriorByGlobalID(int nIndex)
    {
        Warrior kWarrior = null;
        if (m_Warriors.TryGetValue(nIndex, out kWarrior))
        {
            return kWarrior;
        }
        return null;
    }

    public void Pause()
    {
        foreach (Warrior warrior in m_Warriors.Values)
        {
            warrior.Pause();
        }
    }

    public void Resume()
    {
        foreach (Warrior warrior in m_Warriors.Values)
        {
            warrior.Resume();
        }
    }

    public void ClearAllSkillCircle()
    {
        foreach (Warrior warrior in m_Warriors.Values)
        {
            warrior.SetSkillRangeCircle(false);
        }
    }

    /// <summary>
    /// Shows the circle in the given colour on the warrior whose global index matches and hides it
    /// on all others; with no match, every circle is hidden.
    /// </summary>
    public void SetSkillCircle(int index, SkillTargetCircle.Color color)
    {

        foreach (Warrior warrior in m_Warriors.Values)
        {
            if (warrior.GetGlobalIndex() == index)
            {
                warrior.SetSkillRangeCircle(true, color);
            }
            else
            {
                warrior.SetSkillRangeCircle(false);
            }
        }
    }

    public void ReleaseResource()
    {
        foreach (Warrior warrior in m_Warriors.Values)
        {
            warrior.ReleaseResource();
        }
    }
}
