/*
 * Keeps a list of buff records for each warrior, keyed by the warrior's global id.
 * AddWarriorSkillBuff reads the skill entry from SYSBattleSystem to learn how many rounds the buff
 * lasts. Each battle-frame message counts every buff down by one and drops those that reach zero.
 * RemoveWarriorSkillBuff drops a warrior's whole list at once. Listening starts in Awake and stops
 * in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the skill buffs and debuffs lying on each warrior (skill, entry, shown figure, text kind)
/// for the rounds the skill entry lasts; a warrior's buffs go when it dies.
/// </summary>
public class SkillBuffFxManager : MonoBehaviour
{
    class SkillBuff
    {
        public int nSkillID;
        public int nSkillIndex;
        public int nFigures;
        public SKILLTEXT eText;
        public int nLeftRounds;
    }

    private Dictionary<int, List<SkillBuff>> m_dWarriorBuffs = new Dictionary<int, List<SkillBuff>>();

    void Awake()
    {
        MessageHelper.AddListener<int>(MessageName.MN_BattleFrameChanged, OnMSGBattleFrameChanged);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.MN_BattleFrameChanged, OnMSGBattleFrameChanged);
    }

    public void AddWarriorSkillBuff(int nWarriorGID, int nFigures, SKILLTEXT eText, int nSkillID, int nSkillIndex)
    {
        SYSBattleSystem.SkillItem kItem = Singleton<SYSBattleSystem>.Instance().GetSkill(nSkillID, nSkillIndex);
        SkillBuff kBuff = new SkillBuff();
        kBuff.nSkillID = nSkillID;
        kBuff.nSkillIndex = nSkillIndex;
        kBuff.nFigures = nFigures;
        kBuff.eText = eText;
        // A life of 3 gives 3 rounds; a life of 0 or less, or a missing skill entry, gives 1. A
        // buff with 1 round goes at the next frame message.
        kBuff.nLeftRounds = kItem != null ? Mathf.Max(1, kItem.nLifeRound) : 1;
        if (!m_dWarriorBuffs.ContainsKey(nWarriorGID))
            m_dWarriorBuffs[nWarriorGID] = new List<SkillBuff>();
        m_dWarriorBuffs[nWarriorGID].Add(kBuff);
    }

    public void RemoveWarriorSkillBuff(int nWarriorGID)
    {
        // Removing a warrior that has no buffs does nothing.
        m_dWarriorBuffs.Remove(nWarriorGID);
    }

    public string GetWarrirorsBuffStateDebug()
    {
        string s = string.Empty;
        foreach (KeyValuePair<int, List<SkillBuff>> kPair in m_dWarriorBuffs)
        {
            s += kPair.Key + ":";
            foreach (SkillBuff kBuff in kPair.Value)
                s += " " + kBuff.nSkillID + "/" + kBuff.nSkillIndex + " " + kBuff.eText + " " + kBuff.nFigures + " (" + kBuff.nLeftRounds + ")";
            s += "\n";
        }
        return s;
    }

    /// <summary>
    /// Every message counts as one round whatever nFrame is. Lists that become empty stay in the
    /// dictionary.
    /// </summary>
    private void OnMSGBattleFrameChanged(int nFrame)
    {
        foreach (List<SkillBuff> lsBuffs in m_dWarriorBuffs.Values)
        {
            foreach (SkillBuff kBuff in lsBuffs)
                --kBuff.nLeftRounds;
            lsBuffs.RemoveAll(b => b.nLeftRounds <= 0);
        }
    }
}
