using System.Collections.Generic;

/// <summary>
/// What the defeat screen suggests after a lost battle: the ways to grow stronger (guide types)
/// and the resource pages and items, each offered only once its feature is open to the player
/// (SYSInfoSystem.IsOpened). The show flag rises whenever the offered guides change, so the screen
/// rebuilds its list.
/// </summary>
public class SYSDefeatGuideSystem : Singleton<SYSDefeatGuideSystem>
{
    private List<EBattleGuideType> m_lsOpenGuides = new List<EBattleGuideType>();
    private int m_nShowDirtyflag;

    /// <summary>
    /// The feature each guide type, page and item needs; 0 means always open.
    /// </summary>
    private static readonly Dictionary<EBattleGuideType, int> ms_dGuideFeature = new Dictionary<EBattleGuideType, int>
    {
        { EBattleGuideType.BGT_CardSoul, 3 },
        { EBattleGuideType.BGT_TechPower, 0 },
        { EBattleGuideType.BGT_FreeCard, 0 },
        { EBattleGuideType.BGT_Retinue, 0 },
        { EBattleGuideType.BGT_Warrior, 7 },
        { EBattleGuideType.BGT_Strategy, 12 },
    };
    private static readonly Dictionary<EResItemType, int> ms_dItemFeature = new Dictionary<EResItemType, int>
    {
        { EResItemType.RIT_Challenge, 8 },
        { EResItemType.RIT_Hero, 9 },
        { EResItemType.RIT_Lottery, 7 },
        { EResItemType.RIT_Produce, 3 },
        { EResItemType.RIT_Strategy, 12 },
    };

    private static bool isFeatureOpen(int nFeature)
    {
        return nFeature == 0 || SYSInfoSystem.Instance().IsOpened(nFeature);
    }

    public List<EBattleGuideType> GetDefeatGuideOpenList()
    {
        List<EBattleGuideType> lsOpen = new List<EBattleGuideType>();
        for (EBattleGuideType eType = 0; eType < EBattleGuideType.BGT_Count; ++eType)
        {
            if (isFeatureOpen(ms_dGuideFeature[eType]))
                lsOpen.Add(eType);
        }
        if (!System.Linq.Enumerable.SequenceEqual(lsOpen, m_lsOpenGuides))
        {
            m_lsOpenGuides = lsOpen;
            ++m_nShowDirtyflag;
        }
        return m_lsOpenGuides;
    }

    public int GetShowDirtyflag()
    {
        GetDefeatGuideOpenList();
        return m_nShowDirtyflag;
    }

    public EBattleGuideType GetTopItemType()
    {
        List<EBattleGuideType> lsOpen = GetDefeatGuideOpenList();
        return lsOpen.Count > 0 ? lsOpen[0] : EBattleGuideType.BGT_Count;
    }

    public string GetDesc(EBattleGuideType eType)
    {
        switch (eType)
        {
            case EBattleGuideType.BGT_CardSoul: return ConstString.BattleDefeatCardSoulDescFormat;
            case EBattleGuideType.BGT_TechPower: return ConstString.BattleDefeatTechPowerDescFormat;
            case EBattleGuideType.BGT_FreeCard: return ConstString.BattleDefeatCardDescFormat;
            case EBattleGuideType.BGT_Retinue: return ConstString.BattleDefeatRetinueDescFormat;
            case EBattleGuideType.BGT_Warrior: return ConstString.BattleDefeatWarriorDescFormat;
            case EBattleGuideType.BGT_Strategy: return ConstString.BattleDefeatStrategyDescString;
        }
        return string.Empty;
    }

    public bool IsPageOpen(EResPageType ePage)
    {
        if (ePage == EResPageType.RPT_CardSoul)
            return IsItemOpen(EResItemType.RIT_Lottery) || IsItemOpen(EResItemType.RIT_Produce);
        return true;
    }

    public bool IsItemOpen(EResItemType eItem)
    {
        int nFeature;
        return eItem != EResItemType.RIT_None && (!ms_dItemFeature.TryGetValue(eItem, out nFeature) || isFeatureOpen(nFeature));
    }
}
