using UnityEngine;

/// <summary>
/// Lookups in the config tables and small naming rules shared by the screens and the battle.
/// </summary>
public class CSVUtility
{
    public static string GetWarriorName(int nCsvId)
    {
        CSVCard.Item kItem = CSVCard.Instance().GetItem(nCsvId);
        return kItem == null ? string.Empty : kItem.strName;
    }

    public static string GetWarriorBitIcon(int nCsvId)
    {
        CSVCard.Item kItem = CSVCard.Instance().GetItem(nCsvId);
        return kItem == null ? string.Empty : kItem.strCard;
    }

    public static string GetWarriorSkillCastVoice(int nCsvId)
    {
        CSVCard.Item kItem = CSVCard.Instance().GetItem(nCsvId);
        return kItem == null ? string.Empty : kItem.strSkillVoice;
    }

    public static string GetWarriorDeathVoice(int nCsvId)
    {
        CSVCard.Item kItem = CSVCard.Instance().GetItem(nCsvId);
        return kItem == null ? string.Empty : kItem.strDeathVoice;
    }

    public static string GetGolemName(int nCsvId)
    {
        CSVEquipmentGolem.Item kItem = CSVEquipmentGolem.Instance().GetItem(nCsvId);
        return kItem == null ? string.Empty : kItem.strDesc;
    }

    /// <summary>
    /// The small card portrait of an avatar id.
    /// </summary>
    public static string GetHeadPath(int nAvatar)
    {
        return "UITexture/card_list/scard" + nAvatar;
    }

    /// <summary>
    /// Skill damage (the first skill and what follows it) shows as skill numbers, the rest as
    /// normal hits.
    /// </summary>
    public static ESkillUIEffectType GetDamageNumShowType(EDamageType eType)
    {
        if (eType >= EDamageType.DT_FirstSkill)
        {
            return ESkillUIEffectType.SUET_Skill;
        }
        return ESkillUIEffectType.SUET_Normal;
    }

    public static string GetUrlParamName(EUrlParamType eType)
    {
        switch (eType)
        {
            case EUrlParamType.EUPT_Method: return "method";
            case EUrlParamType.EUPT_Battleid: return "battleid";
            case EUrlParamType.EUPT_Playerid: return "playerid";
            case EUrlParamType.EUPT_BattleType: return "battletype";
        }
        return string.Empty;
    }

    public static string GetPhpMethodName(EUrlMethodType eType)
    {
        switch (eType)
        {
            case EUrlMethodType.EUMT_GETBRECORD: return "getbrecord";
            case EUrlMethodType.EUMT_GETBRECORDABS: return "getbrecordabs";
            case EUrlMethodType.EUMT_GETTROOPINFO: return "gettroopinfo";
        }
        return string.Empty;
    }

    /// <summary>
    /// The key a battle record is stored under: battle type, player id and battle time.
    /// </summary>
    public static string MakeBattleRecordKey(EBattleType eType, int nPlayerId, int nTime)
    {
        return string.Format("{0}_{1}_{2}", (int)eType, nPlayerId, nTime);
    }

    public static bool IsKakao()
    {
        SdkSource eChannel = Singleton<SdkInterface>.Instance().Data.ChannelType;
        return eChannel == SdkSource.SelteNor_Kakao_GooglePlay || eChannel == SdkSource.SelteNor_Kakao_Kakao;
    }

    /// <summary>
    /// Names longer than nMaxLength are cut to that length and end in "...".
    /// </summary>
    public static string TruncName(string strName, int nMaxLength)
    {
        if (strName == null || strName.Length <= nMaxLength)
        {
            return strName;
        }
        return strName.Substring(0, nMaxLength) + "...";
    }

    /// <summary>
    /// The first transform named strName below kParent, searched depth first; null when none.
    /// </summary>
    public static Transform FindInChildren(Transform kParent, string strName)
    {
        for (int i = 0; i < kParent.childCount; i++)
        {
            Transform kChild = kParent.GetChild(i);
            if (kChild.name == strName)
            {
                return kChild;
            }
            Transform kFound = FindInChildren(kChild, strName);
            if (kFound != null)
            {
                return kFound;
            }
        }
        return null;
    }
}
