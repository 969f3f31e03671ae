using System.Collections.Generic;

/// <summary>
/// A battlefield warrior's numbers as the battle shows them: troops (HP), force, intelligence and
/// their changes, and the damage and cure amounts gathered per kind until the HP bar shows them.
/// </summary>
public class WarriorData
{
    public class DamageData
    {
        public bool bOnce;
        public float fDamage;
        public int nStartFrame;
        public int nDirty;
    }

    public class CureData
    {
        public bool bOnce;
        public float fCure;
        public int nStartFrame;
        public int nDirty;
    }

    public float m_fHP;
    public float m_fHPInit;
    public float m_fForce;
    public float m_fIntel;
    public float m_fSpeed;
    public float m_fForceChange;
    public float m_fIntelligenceChange;
    public int m_nForceChangeDirtyFlag;
    public int m_nIntelligenceChangeDirtyFlag;
    public EMiliType m_eMiliType;
    public EZhanfa m_eZhanfa;
    public int m_nSkillId;
    public int m_nAdvLevel;
    public int m_nLevel;
    public string m_strName;
    public string m_strBigIcon;
    public bool m_bCritDamage;
    public bool m_bChidun;

    /// <summary>
    /// Every kind has its list, so callers may index any kind.
    /// </summary>
    public Dictionary<ESkillUIEffectType, List<DamageData>> m_DamageData = new Dictionary<ESkillUIEffectType, List<DamageData>>();
    public List<CureData> m_CureData = new List<CureData>();

    public WarriorData()
    {
        foreach (ESkillUIEffectType eType in System.Enum.GetValues(typeof(ESkillUIEffectType)))
        {
            m_DamageData[eType] = new List<DamageData>();
        }
    }

    /// <summary>
    /// The entry of this kind that is shown once (bOnce) or per second; made on first use.
    /// </summary>
    public DamageData GetDamageData(ESkillUIEffectType eType, bool bOnce)
    {
        List<DamageData> lsData;
        if (!m_DamageData.TryGetValue(eType, out lsData))
        {
            lsData = new List<DamageData>();
            m_DamageData[eType] = lsData;
        }
        DamageData kData = lsData.Find(d => d.bOnce == bOnce);
        if (kData == null)
        {
            kData = new DamageData();
            kData.bOnce = bOnce;
            lsData.Add(kData);
        }
        return kData;
    }

    public CureData GetCureData(bool bOnce)
    {
        CureData kData = m_CureData.Find(d => d.bOnce == bOnce);
        if (kData == null)
        {
            kData = new CureData();
            kData.bOnce = bOnce;
            m_CureData.Add(kData);
        }
        return kData;
    }
}
