/*
 * Each AddSkillTarget call queues one hidden effect instance for one target, taken from the free
 * list of its effect name or loaded synchronously. Update counts down one second, places the
 * effect at the target commander's position and shows it. After two more seconds it hides the
 * effect and returns it to its name's free list. OnDestroy destroys both playing and free
 * instances.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a skill's effect (the skill row's strFX, under Battlefield/) on each of its targets, a
/// moment after the cast begins, and takes it back when it has played. Effects are pooled by name.
/// </summary>
public class SkillFXPool : MonoBehaviour
{
    private const float FX_DELAY = 1.0f;
    private const float FX_TIME = 2.0f;

    class SkillFx
    {
        public string strName;
        public GameObject kFx;
        public int nTargetGID;
        public float fDelay;
        public float fLeft;
    }

    private List<SkillFx> m_lsPlaying = new List<SkillFx>();
    private Dictionary<string, List<GameObject>> m_dFree = new Dictionary<string, List<GameObject>>();

    public void AddSkillTarget(int nSkillID, int nSkillIndex, int nTargetGID, int nCasterGID)
    {
        SYSBattleSystem.SkillItem kItem = Singleton<SYSBattleSystem>.Instance().GetSkill(nSkillID, nSkillIndex);
        // A skill row whose strFX is the text "null" counts as having no effect, the same as an
        // empty one.
        if (kItem == null || string.IsNullOrEmpty(kItem.strFX) || kItem.strFX == "null")
            return;

        SkillFx kFx = new SkillFx();
        kFx.strName = kItem.strFX;
        kFx.nTargetGID = nTargetGID;
        kFx.fDelay = FX_DELAY;
        kFx.fLeft = FX_TIME;
        List<GameObject> lsFree;
        if (m_dFree.TryGetValue(kFx.strName, out lsFree) && lsFree.Count > 0)
        {
            // Takes from the end of the free list, so RemoveAt moves no other items.
            kFx.kFx = lsFree[lsFree.Count - 1];
            lsFree.RemoveAt(lsFree.Count - 1);
        }
        else
        {
            kFx.kFx = ResourceMgr.SyncLoadResource("Battlefield/" + kFx.strName, true);
        }
        // If loading fails, the request is dropped without a trace.
        if (kFx.kFx == null)
            return;
        kFx.kFx.SetActive(false);
        m_lsPlaying.Add(kFx);
    }

    void Update()
    {
        // Walks backwards, so RemoveAt does not skip the next entry.
        for (int i = m_lsPlaying.Count - 1; i >= 0; --i)
        {
            SkillFx kFx = m_lsPlaying[i];
            if (kFx.fDelay > 0)
            {
                kFx.fDelay -= Time.deltaTime;
                if (kFx.fDelay <= 0)
                {
                    Warrior kTarget = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(kFx.nTargetGID);
                    // If the target is gone, the effect shows wherever that instance was last
                    // placed.
                    if (kTarget != null)
                        kFx.kFx.transform.position = kTarget.GetCommander().GetPos();
                    kFx.kFx.SetActive(true);
                }
                // The frame on which the delay ends does not also count down the play time, so the
                // total is about three seconds.
                continue;
            }
            kFx.fLeft -= Time.deltaTime;
            if (kFx.fLeft > 0)
                continue;
            kFx.kFx.SetActive(false);
            if (!m_dFree.ContainsKey(kFx.strName))
                m_dFree[kFx.strName] = new List<GameObject>();
            m_dFree[kFx.strName].Add(kFx.kFx);
            // The instance stays hidden in the free list, ready for the next cast of the same
            // effect name.
            m_lsPlaying.RemoveAt(i);
        }
    }

    void OnDestroy()
    {
        foreach (SkillFx kFx in m_lsPlaying)
            Destroy(kFx.kFx);
        foreach (List<GameObject> lsFree in m_dFree.Values)
            foreach (GameObject kObj in lsFree)
                Destroy(kObj);
        m_lsPlaying.Clear();
        m_dFree.Clear();
    }
}
