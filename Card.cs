/*
 * Describes a card by its table id, level, advanced level and four stone slots. Everything else is
 * read from the CSVCard, CSVCardAdvanced and CSVCardStyleBonus tables, or from the battle system's
 * skill table, each time a getter runs, so nothing is cached. The advanced level picks the name
 * prefix, the active and friend skills, the morale bonus and the ability ratio, while the style
 * picks the gain per level. Each CoopInfo carries one cooperation entry from the card's row.
 */
using System;
using System.Collections.Generic;

public class CoopInfo
{
    public int nCoopID;
    public string strCoopName;
    public float fCoopBonus;

    public CoopInfo()
    {
    }
};

public class Card
{
    public static int MAX_STONE = 4;

    /// <summary>
    /// Copies the id, the level, the advanced level and the level and stars of all four stones into
    /// a new card through the setters, so the two cards share no array.
    /// </summary>
    public Card Clone()
    {
        Card kCard = new Card();
        kCard.SetCsvId(GetCsvId());
        kCard.SetLevel(GetLevel());
        kCard.SetAdvancedLevel(GetAdvancedLevel());
        for (int i = 0; i < 4; i++)
        {
            kCard.SetStoneLevel(i, GetStoneLevel(i));
            kCard.SetStoneStar(i, GetStoneStar(i));
        }

        return kCard;
    }

    public Card()
    {
        m_nCsvId = 0;
        m_nLevel = 1;
        m_nAdvancedLevel = 0;
    }

    public Card(int nCsvId, int nLevel, int nAdvancedLevel)
    {
        m_nCsvId = nCsvId;
        m_nLevel = nLevel;
        m_nAdvancedLevel = nAdvancedLevel;
    }

    /// <summary>
    /// Copies one entry per stone slot from each array, so both arrays must hold at least four
    /// values.
    /// </summary>
    public Card(int nCsvId, int nLevel, int nAdvancedLevel, int[] arrStoneLevel, int[] arrStoneStar)
    {
        m_nCsvId = nCsvId;
        m_nLevel = nLevel;
        m_nAdvancedLevel = nAdvancedLevel;
        for (int i = 0; i < m_arrStoneLevel.Length; i++)
        {
            m_arrStoneLevel[i] = arrStoneLevel[i];
            m_arrStoneStar[i] = arrStoneStar[i];
        }
    }

    public Card(int nCsvId, int nLevel, int nAdvancedLevel, int[] arrExterBonus)
    {
        m_nCsvId = nCsvId;
        m_nLevel = nLevel;
        m_nAdvancedLevel = nAdvancedLevel;
    }

    public int GetCsvId()
    {
        return m_nCsvId;
    }

    public void SetCsvId(int nCsvId)
    {
        m_nCsvId = nCsvId;
    }
    public int GetLevel()
    {
        return m_nLevel;
    }

    public void SetLevel(int nLevel)
    {
        m_nLevel = nLevel;
    }

    public int GetAdvancedLevel()
    {
        return m_nAdvancedLevel;
    }

    public void SetAdvancedLevel(int nAdvancedLevel)
    {
        m_nAdvancedLevel = nAdvancedLevel;
    }

    /// <summary>
    /// nType is the stone slot, 0 to 3; any other value throws IndexOutOfRangeException. The same
    /// holds for the other stone getters and setters.
    /// </summary>
    public int GetStoneLevel(int nType)
    {
        return m_arrStoneLevel[nType];
    }

    public void SetStoneLevel(int nType, int nStoneLevel)
    {
        m_arrStoneLevel[nType] = nStoneLevel;
    }

    public int GetStoneStar(int nType)
    {
        return m_arrStoneStar[nType];
    }

    public void SetStoneStar(int nType, int nStoneStar)
    {
        m_arrStoneStar[nType] = nStoneStar;
    }

    /// <summary>
    /// 获得进阶前缀的卡牌名称
    /// </summary>
    /// <returns>名称</returns>
    public string PrefixName()
    {
        // Returns the advanced level's prefix followed by ConstString.CardNameDot. When the level
        // has no row it returns an empty string, and Name is then just the table name.
        string strSuffix = string.Empty;
        CSVCardAdvanced.Item cardItem = CSVCardAdvanced.Instance().GetItem(GetAdvancedLevel());
        if (cardItem != null)
        {
			strSuffix = cardItem.strPrefix + ConstString.CardNameDot;
        }

        return strSuffix;
    }

    /// <summary>
    /// 获得在CSV文件中的名称
    /// </summary>
    /// <returns>名称</returns>
    public string CsvName()
    {
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        return csvItem.strName;
    }

    /// <summary>
    /// 获得卡牌名称
    /// </summary>
    /// <returns>名称</returns>
    public string Name()
    {
        // The full display name is the advanced prefix with its separator, followed by the table
        // name.
        return PrefixName() + CsvName();
    }

    /// <summary>
    /// 获得士兵类型类型
    /// </summary>
    /// <returns></returns>
    public EMiliType Militype()
    {
        // Defaults to MT_GongBing when the card's row is missing; otherwise the row's nMiliType is
        // cast to the enum.
        EMiliType eMiliType = EMiliType.MT_GongBing;
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem != null)
        {
            eMiliType = (EMiliType)csvItem.nMiliType;
        }

        return eMiliType;
    }

    /// <summary>
    /// Country, Quality and Style default to 1 when the card's row is missing, and Gender and
    /// TroopID default to 0.
    /// </summary>
    public int Country()
    {
        int nRet = 1;
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem != null)
        {
            nRet = csvItem.nCountry;
        }

        return nRet;
    }

    public int GetCardType()
    {
        return CSVCard.Instance().GetItem(GetCsvId()).nUncommon;
    }

    /// <summary>
    /// 获得卡牌质量
    /// </summary>
    /// <returns></returns>
    public int Quality()
    {
        int nRet = 1;
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem != null)
        {
            nRet = csvItem.nQuality;
        }

        return nRet;
    }

    /// <summary>
    /// 获得卡牌类型
    /// </summary>
    /// <returns></returns>
    public int Style()
    {
        int nRet = 1;
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem != null)
        {
            nRet = csvItem.nStyle;
        }

        return nRet;
    }

    /// <summary>
    /// 性别
    /// </summary>
    public int Gender() 
    {
        int nRet = 0;
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem != null)
        {
            nRet = csvItem.nGender;
        }

        return nRet;
    }

    public int TroopID()
    {
        int nRet = 0;
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem != null)
        {
            nRet = csvItem.nTroopID;
        }

        return nRet;
    }

    /// <summary>
    /// 描述
    /// </summary>
    public string Desc()
    {
        string strRet = string.Empty;
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem != null)
        {
            strRet = csvItem.strDesc;
        }

        return strRet;
    }

    /// <summary>
    /// Advanced levels 0 to 3 pick the normal, real, ghost and god skill columns, and any other
    /// level falls back to the normal skill. FriendSkillId uses the same mapping on the friend
    /// columns.
    /// </summary>
    public int SkillId() // 该武将进阶等级所对应的技能
    {
        int nAdvLevel = GetAdvancedLevel();
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());

        if (nAdvLevel == 0)
        {
            return csvItem.nNormalSkill;
        }
        else if (nAdvLevel == 1)
        {
            return csvItem.nRealSkill;
        }
        else if (nAdvLevel == 2)
        {
            return csvItem.nGhostSkill;
        }
        else if (nAdvLevel == 3)
        {
            return csvItem.nGodSkill;
        }

        return csvItem.nNormalSkill;
    }
    public int FriendSkillId()
    {
        int nAdvLevel = GetAdvancedLevel();
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());

        if (nAdvLevel == 0)
        {
            return csvItem.nFriendNormalSkill;
        }
        else if (nAdvLevel == 1)
        {
            return csvItem.nFriendRealSkill;
        }
        else if (nAdvLevel == 2)
        {
            return csvItem.nFriendGhostSkill;
        }
        else if (nAdvLevel == 3)
        {
            return csvItem.nFriendGodSkill;
        }

        return csvItem.nFriendNormalSkill;
    }

    /// <summary>
    /// Returns the morale needed by the skill for the current advanced level, or 0 when the battle
    /// system has no entry for that skill.
    /// </summary>
    public float SkillMorale() // 该技能需要的士气值
    {
        SYSBattleSystem.CSVSkillItem csvItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(SkillId());
        if (csvItem != null)
        {
            return csvItem.fNeedMorale;
        }

        return 0;
    }

    /// <summary>
    /// Gender 1 gives 0 before quality is checked. Quality 3 gives 0.1, 0.2, 0.3 and 0.4 for
    /// advanced levels 0 to 3, quality 4 gives 0.2, 0.4, 0.6 and 0.8, and quality 5 gives 0.8 at
    /// any level. Other qualities, or levels outside 0 to 3, give 0. Example: quality 4 at advanced
    /// level 2 gives 0.6.
    /// </summary>
    public float BattleMoraleBonus() // 获取该战斗时的士气值
    {
        int nQuality = Quality();
        int nAdvLevel = GetAdvancedLevel();

        // 舞姬类武将特殊处理
        if (Gender() == 1)
        {
            return 0;
        }

        if (nQuality == 3)
        {
            if (nAdvLevel == 0)
            {
                return 0.1f;
            }
            else if (nAdvLevel == 1)
            {
                return 0.2f;
            }
            else if (nAdvLevel == 2)
            {
                return 0.3f;
            }
            else if (nAdvLevel == 3)
            {
                return 0.4f;
            }
            else
            {
                return 0;
            }
        }
        else if (nQuality == 4)
        {
            if (nAdvLevel == 0)
            {
                return 0.2f;
            }
            else if (nAdvLevel == 1)
            {
                return 0.4f;
            }
            else if (nAdvLevel == 2)
            {
                return 0.6f;
            }
            else if (nAdvLevel == 3)
            {
                return 0.8f;
            }
            else
            {
                return 0;
            }
        }
        else if (nQuality == 5)
        {
            return 0.8f;
        }

        return 0;
    }

    /// <summary>
    /// Index 0 to 2 selects one of the three passive skill columns, and any other index returns -1.
    /// </summary>
    public int PassiveSkillId(int nIndex)
    {
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (nIndex == 0)
        {
            return csvItem.nPassiveSkill1;
        }
        else if (nIndex == 1)
        {
            return csvItem.nPassiveSkill2;
        }
        else if (nIndex == 2)
        {
            return csvItem.nPassiveSkill3;
        }

        return -1;
    }


    /// <summary>
    /// Appends the card's passive skill ids to the caller's list in column order without clearing
    /// it. Ids of zero or below are skipped, and a missing row adds nothing.
    /// </summary>
    public void PassiveSkillIDS(List<Int32> passives)
    {
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem == null)
            return;

        if (csvItem.nPassiveSkill1 > 0)
            passives.Add(csvItem.nPassiveSkill1);

        if (csvItem.nPassiveSkill2 > 0)
            passives.Add(csvItem.nPassiveSkill2);

        if (csvItem.nPassiveSkill3 > 0)
            passives.Add(csvItem.nPassiveSkill3); 
    }

    public string PassiveSkillDesc(int nIndex)
    {
        int nSkillId = PassiveSkillId(nIndex);
        CSVPassiveSkill.Item passiveSkill = CSVPassiveSkill.Instance().GetItem(nSkillId);
        return passiveSkill.strDesc;
    }

    /// <summary>
    /// Builds one CoopInfo for each of the six cooperation columns whose id is not -1, in column
    /// order. When the card's row is missing it returns null, not an empty list.
    /// </summary>
    public List<CoopInfo> GetCoopInfo()
    {
        List<CoopInfo> infoList = new List<CoopInfo>();

        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        if (csvItem == null)
        {
            UnityEngine.Debug.LogError("Can not find card csv id: " + GetCsvId());
            return null;
        }

        if (csvItem.nCoopID1 != -1)
        {
            CoopInfo info = new CoopInfo();
            info.nCoopID = csvItem.nCoopID1;
            info.strCoopName = csvItem.strCoopName1;
            info.fCoopBonus = csvItem.fCoopBonus1;
            infoList.Add(info);
        }

        if (csvItem.nCoopID2 != -1)
        {
            CoopInfo info = new CoopInfo();
            info.nCoopID = csvItem.nCoopID2;
            info.strCoopName = csvItem.strCoopName2;
            info.fCoopBonus = csvItem.fCoopBonus2;
            infoList.Add(info);
        }

        if (csvItem.nCoopID3 != -1)
        {
            CoopInfo info = new CoopInfo();
            info.nCoopID = csvItem.nCoopID3;
            info.strCoopName = csvItem.strCoopName3;
            info.fCoopBonus = csvItem.fCoopBonus3;
            infoList.Add(info);
        }

        if (csvItem.nCoopID4 != -1)
        {
            CoopInfo info = new CoopInfo();
            info.nCoopID = csvItem.nCoopID4;
            info.strCoopName = csvItem.strCoopName4;
            info.fCoopBonus = csvItem.fCoopBonus4;
            infoList.Add(info);
        }

        if (csvItem.nCoopID5 != -1)
        {
            CoopInfo info = new CoopInfo();
            info.nCoopID = csvItem.nCoopID5;
            info.strCoopName = csvItem.strCoopName5;
            info.fCoopBonus = csvItem.fCoopBonus5;
            infoList.Add(info);
        }

        if(csvItem.nCoopID6 != -1)
        {
            CoopInfo info = new CoopInfo();
            info.nCoopID = csvItem.nCoopID6;
            info.strCoopName = csvItem.strCoopName6;
            info.fCoopBonus = csvItem.fCoopBonus6;
            infoList.Add(info);
        }

        return infoList;
    }

    /// <summary>
    /// Returns the row's force, intelligence or troops value for those three types. Any other type,
    /// CA_Zhanli included, gives 0, and so does a missing row; only the force case logs a warning
    /// then.
    /// </summary>
    public int AbilityBase(ECardAbility eCardAbilityType)
    {
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        int nRet = 0;
        if (eCardAbilityType == ECardAbility.CA_Wuli)
        {
            if (csvItem == null)
            {
                UnityEngine.Debug.LogWarning(GetCsvId());
                return nRet;
            }
            nRet = csvItem.fForce;
        }
        else if (eCardAbilityType == ECardAbility.CA_Zhili && csvItem != null)
        {
            nRet = csvItem.fIntelligence;
        }
        else if (eCardAbilityType == ECardAbility.CA_Bingli && csvItem != null)
        {
            nRet = csvItem.fTroops;
        }

        return nRet;
    }

    /// <summary>
    /// 计算因为等级而增加的属性
    /// </summary>
    /// <param name="eCardAbilityType">属性类型</param>
    /// <returns></returns>
    int AbilityLevel(ECardAbility eCardAbilityType)
    {
        // The gain from levels is the style's per-level bonus times the levels above 1. A bonus of
        // 5 at level 10 gives 5 * 9 = 45, and level 1 gives 0.
        int nAbilityLevel = 0;
        int nLevel = GetLevel() - 1;
        int nUpgradeBonus = UpgradeBonus(eCardAbilityType);
        nAbilityLevel = nUpgradeBonus * nLevel;

        return nAbilityLevel;
    }

    /// <summary>
    /// 计算因为进阶而增加的属性
    /// </summary>
    /// <param name="eCardAbilityType">属性类型</param>
    /// <returns></returns>
    int AbilityAdv(ECardAbility eCardAbilityType)
    {
        // The gain from advancement is the base ability times the ratio from AdvBonus, truncated
        // toward zero by the cast. A base of 100 with a ratio of 0.35 gives 35.
        int nAbilityBase = AbilityBase(eCardAbilityType);
        int nAbilityAdv = 0;
        nAbilityAdv = (int)(nAbilityBase * AdvBonus());


        return nAbilityAdv;
    }

    /// <summary>
    /// Reads the same nUncommon column as GetCardType.
    /// </summary>
    public int Common()
    {
        CSVCard.Item csvItem = CSVCard.Instance().GetItem(GetCsvId());
        return csvItem.nUncommon;
    }

    /// <summary>
    /// 每级增加的属性
    /// </summary>
    /// <param name="eCardAbilityType">属性类型</param>
    /// <returns></returns>
    int UpgradeBonus(ECardAbility eCardAbilityType)
    {
        // CA_Zhanli is twice the sum of the other three per-level bonuses: 3, 2 and 5 give (3 + 2
        // + 5) * 2 = 20. The other types come from the CSVCardStyleBonus row for the card's Style,
        // which is 1 when there is no card row. A missing style row logs an error and gives 0.
        if (eCardAbilityType == ECardAbility.CA_Zhanli)
        {
            int nWuli = UpgradeBonus(ECardAbility.CA_Wuli);
            int nZhili = UpgradeBonus(ECardAbility.CA_Zhili);
            int nBingli = UpgradeBonus(ECardAbility.CA_Bingli);
            int nRet = (nWuli + nZhili + nBingli) * 2;
            return nRet;
        }

        CSVCardStyleBonus.Item styleItem = CSVCardStyleBonus.Instance().GetItem(Style());
        if (styleItem == null)
        {
            UnityEngine.Debug.LogError("Can not find card style: " + Style());
            return 0;
        }

        if (eCardAbilityType == ECardAbility.CA_Wuli)
        {
            return styleItem.nWuliBonus;
        }
        else if (eCardAbilityType == ECardAbility.CA_Zhili)
        {
            return styleItem.nZhiliBonus;
        }
        else if (eCardAbilityType == ECardAbility.CA_Bingli)
        {
            return styleItem.nBingliBonus;
        }

        return 0;
    }

    /// <summary>
    /// 进阶增加的比例
    /// </summary>
    /// <returns></returns>
    float AdvBonus()
    {
        // Returns the ratio for the current advanced level, taken from the column that matches the
        // card's quality, 1 to 5. Any other quality, or a missing level row, gives 0.
        float fBonus = 0.0f;
        CSVCardAdvanced.Item advItem = CSVCardAdvanced.Instance().GetItem(m_nAdvancedLevel);
        if (advItem != null)
        {
            if (Quality() == 1) { fBonus = advItem.fGAbility; }
            else if (Quality() == 2) { fBonus = advItem.fBAbility; }
            else if (Quality() == 3) { fBonus = advItem.fVAbility; }
            else if (Quality() == 4) { fBonus = advItem.fOAbility; }
            else if (Quality() == 5) { fBonus = advItem.fDAbility; }
        }

        return fBonus;
    }

    int m_nCsvId;
    int m_nLevel;
    int m_nAdvancedLevel;
    /// <summary>
    /// Four stone slots indexed by type 0 to 3. A new card's stones start at level 1 with 0 stars.
    /// </summary>
    int[] m_arrStoneLevel = new int[4]{1,1,1,1};
    int[] m_arrStoneStar = new int[4];
}
