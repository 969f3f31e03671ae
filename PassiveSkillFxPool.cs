/*
 * Pools effect objects by passive skill type and lends them to warriors for as long as each skill
 * lasts. Callers register a skill per warrior with AddPassiveSkillFx. Each battle-frame-changed
 * message then runs one round. A round extends skills whose bit is set in the warrior's state from
 * SYSBattleSystem, ages every skill, takes a pooled effect for any skill type the warrior has none
 * for, and frees the effects of finished skills. Update, run per frame, shows newly lent effects
 * on the warrior's commander and steps them by hand. Freed effects stay in the pool until
 * OnDestroy destroys them.
 */
using UnityEngine;
using System.Collections.Generic;

public class PassiveSkillFxPool : MonoBehaviour
{
    /// <summary>
    /// Counts the rounds one passive skill on a warrior has lived. With a life of 1, the first
    /// Update brings the tick to 1 and Finished stays false. The second brings it to 2 and Finished
    /// turns true, unless Extend raised the life in between. Extending by one in each round the
    /// skill stays active keeps tick and life rising together, so the skill ends only after a round
    /// passes with no extension.
    /// </summary>
    private class PassiveSkillState
    {
        public readonly EPassiveSkill m_eType;
        public readonly EPosition m_ePos;
        public readonly EDirection m_eDir;
        public readonly float m_fDistance;
        private int m_nLifeRound;
        private int m_nLifeRoundTick;

        public PassiveSkillState(int nLifeRound, EPassiveSkill eType, float fDistance = 0, EPosition ePos = EPosition.None, EDirection eDir = EDirection.None)
        {
            m_nLifeRound = nLifeRound;
            m_nLifeRoundTick = 0;
            m_eType = eType;
            m_fDistance = fDistance;
            m_ePos = ePos;
            m_eDir = eDir;
        }

        public void Update()
        {
            m_nLifeRoundTick++;
        }

        public void Extend(int nLifeRound = 1)
        {
            m_nLifeRound += nLifeRound;
        }

        public int GetRoundTick()
        {
            return m_nLifeRoundTick;
        }

        public bool Finished()
        {
            return m_nLifeRoundTick > m_nLifeRound;
        }
    }

    /// <summary>
    /// One pooled effect instance of a skill type; m_bInUse marks it as lent to a warrior.
    /// </summary>
    private class PassiveFxState
    {
        public CP_FxBinder m_kFx;
        public readonly EPassiveSkill m_eType;
        public readonly EPosition m_ePos;
        public readonly EDirection m_eDir;
        public readonly float m_fDistance;
        public bool m_bLasting;
        public bool m_bInUse;
        public Vector3 m_kRotateDiff;

        public PassiveFxState(EPassiveSkill type, float fDistance = 0, EPosition ePos = EPosition.None, EDirection eDir = EDirection.None)
        {
            m_eType = type;
            m_fDistance = fDistance;
            m_ePos = ePos;
            m_eDir = eDir;
            m_kFx = null;
            m_bInUse = false;
            m_bLasting = false;
            m_kRotateDiff = Vector3.back;
        }
    }

    /// <summary>
    /// Every effect created so far, by skill type; an entry is reused whenever its m_bInUse is
    /// false.
    /// </summary>
    private Dictionary<EPassiveSkill, List<PassiveFxState>> m_kFxPool = new Dictionary<EPassiveSkill, List<PassiveFxState>>();
    /// <summary>
    /// Effects lent to each warrior, keyed by warrior global ID; the value is null from
    /// AddPassiveSkillFx until that warrior's first round.
    /// </summary>
    private Dictionary<int, List<PassiveFxState>> m_kPassiveFxState = new Dictionary<int, List<PassiveFxState>>();
    /// <summary>
    /// Live skill counters per warrior. Every key here also exists in m_kPassiveFxState, because
    /// AddPassiveSkillFx adds both, and only RemovePassiveSkillFx removes the other one, removing
    /// this one too.
    /// </summary>
    private Dictionary<int, List<PassiveSkillState>> m_kWarriorsPassiveSkillState = new Dictionary<int, List<PassiveSkillState>>();

    public PassiveSkillFxPool()
    {
        // Each battle frame change runs one UpdateRound; OnDestroy removes this listener.
        MessageHelper.AddListener<int>(MessageName.MN_BattleFrameChanged, OnMSGBattleFrameChanged);

        // Fills the shared type-to-effect-name table from the passive skill table. It skips rows
        // whose effect name is the text "null" and rows whose row key is already a type in the
        // table. For a type, the first row seen wins.
        foreach (KeyValuePair<int, CSVPassiveSkill.Item> kItem in CSVPassiveSkill.Instance().m_kItems)
        {
            if (false == m_dPassiveSkillFxName.ContainsKey((EPassiveSkill)kItem.Key)
                && "null" != kItem.Value.strFx
                && !m_dPassiveSkillFxName.ContainsKey((EPassiveSkill)kItem.Value.nType))
            {
                m_dPassiveSkillFxName.Add((EPassiveSkill)kItem.Value.nType, kItem.Value.strFx);
            }
        }
    }

    /// <summary>
    /// Static, so it is shared by every instance; a type missing here can never get an effect.
    /// </summary>
    private static Dictionary<EPassiveSkill, string> m_dPassiveSkillFxName = new Dictionary<EPassiveSkill, string>();
    /// <summary>
    /// nPos and nDir are bit indices turned into single-flag values; for example, nPos 2 gives
    /// (EPosition)4. Each call adds a new counter with a life of one round, even if the warrior
    /// already has one of that type. The effect itself is only taken from the pool on the next
    /// round.
    /// </summary>
    public void AddPassiveSkillFx(int nWarriorId, int nLifeRound, EPassiveSkill eType, int nPos = 0, int nDir = 0, float fDistance = 10.0f)
    {
        EPosition ePos = (EPosition)(1 << nPos);
        EDirection eDir = (EDirection)(1 << nDir);
        if (!m_kWarriorsPassiveSkillState.ContainsKey(nWarriorId))
        {
            m_kWarriorsPassiveSkillState.Add(nWarriorId, new List<PassiveSkillState>());

            if (!m_kPassiveFxState.ContainsKey(nWarriorId))
            {
                m_kPassiveFxState.Add(nWarriorId, null);
            }
        }
        m_kWarriorsPassiveSkillState[nWarriorId].Add(new PassiveSkillState(1, eType, fDistance, ePos, eDir));
    }

    /// <summary>
    /// Returns the warrior's effects to the pool hidden, and drops both tracking entries; the
    /// effect objects remain in m_kFxPool for reuse.
    /// </summary>
    public void RemovePassiveSkillFx(int nWarriorId)
    {
        m_kWarriorsPassiveSkillState.Remove(nWarriorId);

        if (m_kPassiveFxState.ContainsKey(nWarriorId))
        {
            if (null != m_kPassiveFxState[nWarriorId])
            {
                foreach (PassiveFxState kState in m_kPassiveFxState[nWarriorId])
                {
                    kState.m_bInUse = false;
                    kState.m_kFx.gameObject.SetActive(false);
                }
            }
            m_kPassiveFxState.Remove(nWarriorId);
        }
    }

    /// <summary>
    /// Destroys every pooled effect object, in use or not, and empties the three instance tables;
    /// the static name table is kept.
    /// </summary>
    public void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.MN_BattleFrameChanged, OnMSGBattleFrameChanged);
        foreach (KeyValuePair<EPassiveSkill, List<PassiveFxState>> kPair in m_kFxPool)
        {
            foreach (PassiveFxState kState in kPair.Value)
            {
                GameObject.Destroy(kState.m_kFx.gameObject);
                kState.m_kFx = null;
            }
        }
        m_kFxPool.Clear();
        m_kPassiveFxState.Clear();
        m_kWarriorsPassiveSkillState.Clear();
    }

    /// <summary>
    /// Returns the first idle entry of the type, marking it in use. Otherwise it loads a new one
    /// from under Battlefield/ by its name in m_dPassiveSkillFxName and adds it to the pool. Either
    /// way the entry stays inactive until Update shows it. A reused entry keeps the distance,
    /// position and direction it was created with; the arguments shape new entries only. Returns
    /// null when the type has no effect name.
    /// </summary>
    private PassiveFxState getAvailableSkillBuff(EPassiveSkill fxType, float fDistance = 0, EPosition ePos = EPosition.None, EDirection eDir = EDirection.None)
    {
        if (false == m_kFxPool.ContainsKey(fxType))
        {
            m_kFxPool.Add(fxType, new List<PassiveFxState>());
        }

        List<PassiveFxState> kList = m_kFxPool[fxType];
        for (int i = 0; i < kList.Count; ++i)
        {
            if (false == kList[i].m_bInUse)
            {
                kList[i].m_bInUse = true;
                return kList[i];
            }
        }

        PassiveFxState kState = null;
        if (m_dPassiveSkillFxName.ContainsKey(fxType))
        {
            kState = new PassiveFxState(fxType, fDistance, ePos, eDir);
            kState.m_kFx = ResourceMgr.SyncLoadResource("Battlefield/" + m_dPassiveSkillFxName[fxType], true).AddComponent<CP_FxBinder>();
            // Effects without a HideSelfAfterTime component count as lasting; UpdateRound hides
            // only these when their skill ends.
            kState.m_bLasting = null == kState.m_kFx.GetComponent<HideSelfAfterTime>();
            kState.m_kFx.gameObject.SetActive(false);
            kState.m_bInUse = true;

            kList.Add(kState);
        }

        return kState;
    }

    /// <summary>
    /// For each warrior's lent effects, an in-use effect found inactive is bound to the commander's
    /// transform with its stored distance, position and direction, then shown. This covers a newly
    /// lent effect or one that became inactive for any other reason. Every in-use effect is then
    /// stepped with ManualUpdate.
    /// </summary>
    public void Update()
    {
        foreach (var item in m_kPassiveFxState)
        {
            Warrior kWarrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(item.Key);
            if (null != item.Value)
            {
                foreach (PassiveFxState kState in item.Value)
                {
                    if (kState.m_kFx != null && kState.m_bInUse)
                    {
                        if (!kState.m_kFx.gameObject.activeSelf)
                        {
                            kState.m_kFx.SetTarget(kWarrior.GetCommander().GetGameObject().transform, kState.m_fDistance, true, kState.m_ePos, kState.m_eDir);
                            kState.m_kFx.gameObject.SetActive(true);
                        }
                        kState.m_kFx.ManualUpdate();
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each warrior of the side that has tracked skills, reads its state flags and extends by
    /// one round every skill whose type value equals a set bit. For example, iState 5 (bits 0 and
    /// 2) extends skills of type 0 and type 2.
    /// </summary>
    private void UpdateWarriors(ESide eSide)
    {
        var tmpMilitary = Game.Instance().GetBattlefield().GetWarriors().GetMilitary(eSide);
        foreach (var item in tmpMilitary.m_Warriors.Values)
        {
            int iState = 0;
            bool bHidden = false;
            if (!m_kWarriorsPassiveSkillState.ContainsKey(item.GetGlobalIndex()))
            {
                continue;
            }

            Singleton<SYSBattleSystem>.Instance().GetWarriorState(item.GetGlobalIndex(), ref bHidden, ref iState);

            for (int i = 0; i < 1007; ++i)
            {
                // Shifts on int use only the low five bits of the count, so only counts below 32
                // are tested against the state flags.
                if (i < 32 && 0 != (iState & (1 << i)))
                {
                    List<PassiveSkillState> kStateList = m_kWarriorsPassiveSkillState[item.GetGlobalIndex()];
                    foreach (PassiveSkillState kBuff in kStateList)
                    {
                        if ((int)kBuff.m_eType == i)
                        {
                            kBuff.Extend();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs one round: extend from warrior states, age each skill, pair it with an effect or free a
    /// finished one, then prune. Warriors whose skill list was already empty are dropped from
    /// m_kWarriorsPassiveSkillState, while their m_kPassiveFxState entry stays.
    /// </summary>
    private void UpdateRound()
    {
        UpdateWarriors(ESide.SIDE_Red);
        UpdateWarriors(ESide.SIDE_Blue);

        List<int> kDeleteList = new List<int>();
        foreach (KeyValuePair<int, List<PassiveSkillState>> item in m_kWarriorsPassiveSkillState)
        {
            if (0 == item.Value.Count)
            {
                kDeleteList.Add(item.Key);
                continue;
            }

            // The key is present because AddPassiveSkillFx adds it alongside the skill-state key;
            // the value can still be null.
            List<PassiveFxState> tmpList = m_kPassiveFxState[item.Key];
            foreach (PassiveSkillState kBuff in item.Value)
            {
                kBuff.Update();

                // Stays true only when the warrior holds no effect of this type yet, which is when
                // a pooled effect is requested below.
                bool bTypeExisted = true;
                if (null != tmpList)
                {
                    foreach (PassiveFxState kState in tmpList)
                    {
                        if (kState.m_eType == kBuff.m_eType)
                        {
                            // A finished skill frees its effect; lasting effects are also hidden,
                            // while effects with HideSelfAfterTime are only marked free here.
                            if (kBuff.Finished())
                            {
                                kState.m_bInUse = false;
                                if (kState.m_bLasting)
                                {
                                    kState.m_kFx.gameObject.SetActive(false);
                                }
                            }
                            bTypeExisted = false;
                            break;
                        }
                    }
                }
                else
                {
                    // First round for this warrior: an empty list is started and stored back
                    // below.
                    tmpList = new List<PassiveFxState>();
                }

                if (bTypeExisted)
                {
                    PassiveFxState kState = getAvailableSkillBuff(kBuff.m_eType, kBuff.m_fDistance, kBuff.m_ePos, kBuff.m_eDir);
                    if (null != kState)
                    {
                        tmpList.Add(kState);
                    }
                    else
                    {
                        // No effect is configured for the type, so the skill is aged until
                        // finished and removed below, instead of asking the pool again every
                        // round.
                        while (!kBuff.Finished())
                        {
                            kBuff.Update();
                        }
                    }
                }
            }

            // Drops finished skills and freed effects from the warrior's lists; freed effects stay
            // in m_kFxPool.
            item.Value.RemoveAll(kBuff => kBuff.Finished());
            tmpList.RemoveAll(kState => false == kState.m_bInUse);
            m_kPassiveFxState[item.Key] = tmpList;
        }
        foreach (int nWarriorId in kDeleteList)
        {
            m_kWarriorsPassiveSkillState.Remove(nWarriorId);
        }
    }

    /// <summary>
    /// The frame number is not used; each message counts as one round.
    /// </summary>
    private void OnMSGBattleFrameChanged(int nCurFrame)
    {
        UpdateRound();
    }
};
