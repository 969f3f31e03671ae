/// <summary>
/// Texts built from the string table: lists picked by index and texts filled from a format. The
/// lists are filled by Initialise once ConstString holds the table.
/// </summary>
public static partial class UTF8String
{
    /// <summary>
    /// Indexed by the name error: too short, too long, sensitive word.
    /// </summary>
    public static string[] m_kCharacterNameError = new string[3];

    /// <summary>
    /// Indexed by EMiliType: spear, bow, cavalry.
    /// </summary>
    public static string[] ms_StrMiliName = new string[3];

    /// <summary>
    /// Indexed by card quality - 1: white, silver, gold, black, diamond.
    /// </summary>
    public static string[] ms_arrCardQuality = new string[5];

    /// <summary>
    /// A second set of quality texts, filled by Initialise in the same order as ms_arrCardQuality,
    /// with white at 0 and diamond at 4.
    /// </summary>
    public static string[] ms_arrFilterQuality = new string[5];

    /// <summary>
    /// Indexed by advance level - 1, for levels 1 to 3.
    /// </summary>
    public static string[] ms_strAdvLevel = new string[3];

    /// <summary>
    /// Reads every slot of the five arrays from ConstString, which must already hold the table.
    /// Until this runs, each entry is null. Each call overwrites all slots, so calling it again
    /// picks up the current ConstString values.
    /// </summary>
    public static void Initialise()
    {
        m_kCharacterNameError[0] = ConstString.CharacterNameError1;
        m_kCharacterNameError[1] = ConstString.CharacterNameError2;
        m_kCharacterNameError[2] = ConstString.CharacterNameError3;

        ms_StrMiliName[0] = ConstString.MilitaryName1;
        ms_StrMiliName[1] = ConstString.MilitaryName2;
        ms_StrMiliName[2] = ConstString.MilitaryName3;

        ms_arrCardQuality[0] = ConstString.CardQualityWhite;
        ms_arrCardQuality[1] = ConstString.CardQualitySilver;
        ms_arrCardQuality[2] = ConstString.CardQualityGold;
        ms_arrCardQuality[3] = ConstString.CardQualityBlack;
        ms_arrCardQuality[4] = ConstString.CardQualityDiamond;

        ms_arrFilterQuality[0] = ConstString.FilterQualityWhite;
        ms_arrFilterQuality[1] = ConstString.FilterQualitySliver;
        ms_arrFilterQuality[2] = ConstString.FilterQualityGold;
        ms_arrFilterQuality[3] = ConstString.FilterQualityBlack;
        ms_arrFilterQuality[4] = ConstString.FilterQualityDiamond;

        ms_strAdvLevel[0] = ConstString.AdvancedLevelReal;
        ms_strAdvLevel[1] = ConstString.AdvancedLevelGhost;
        ms_strAdvLevel[2] = ConstString.AdvancedLevelGod;
    }

    public static string ActivityGoldCardPercentDesc(int nPercent)
    {
        return string.Format(ConstString.ActivityGoldCardPercentDescFormat, nPercent);
    }

    public static string ActivitySFSTianjiangAdd(int nLuckNum)
    {
        return string.Format(ConstString.ActivitySFSTianjiangAddFormat2, nLuckNum);
    }

    public static string ActivitySFSZhanliAdd(int nZhanliLevel, float fRatio)
    {
        // The two formats are filled separately and joined with nothing between them, so any
        // spacing or punctuation between the level part and the ratio part must come from the
        // texts themselves.
        return string.Format(ConstString.ActivitySFSZhanliAddFormat1, nZhanliLevel) +
            string.Format(ConstString.ActivitySFSZhanliAddFormat3, fRatio);
    }

    public static string GetGoldCardBroadcastString(string strPlayer, string strCard)
    {
        return string.Format(ConstString.GoldBroadcastFormat, strPlayer, strCard);
    }

    public static string GetAdvanceCardBroadcastString(string strPlayer, string strQuality, string strAdvLevel, string strCard)
    {
        return string.Format(ConstString.AdvanceCardBroadcastFormat, strPlayer, strQuality, strAdvLevel, strCard);
    }

    public static string GetCoopDesc(string strCardName, float fBonus)
    {
        return string.Format(ConstString.GetCoopDescFormat, strCardName, fBonus);
    }

    public static string GetDecomposeDesc(int nCount)
    {
        return string.Format(ConstString.DecomposeDescFormat, nCount);
    }

    public static string GetWeaponDecomposeDesc(int nCount)
    {
        return string.Format(ConstString.UI_WeaponDecompose, nCount);
    }

    /// <summary>
    /// The largest whole unit of a span in seconds: days, hours, minutes, else seconds.
    /// </summary>
    public static string GetTimeDes(int nSeconds)
    {
        // Integer division keeps only the largest unit and drops the rest. 90061 seconds gives 1
        // day. 7200 gives 2 hours. 3725 gives 1 hour, losing the minutes. A negative span such as
        // -5 truncates to 0 days, passes neither threshold and is shown as -5 seconds.
        int nDays = nSeconds / 86400;
        if (nDays > 0)
        {
            // The singular text is used only for exactly one day; 2 or more days take the plural
            // format.
            return string.Format(nDays == 1 ? ConstString.TimeDesDay : ConstString.TimeDesDays, nDays);
        }
        if (nSeconds >= 3600)
        {
            return string.Format(ConstString.TimeDesHour, nSeconds / 3600);
        }
        if (nSeconds >= 60)
        {
            return string.Format(ConstString.TimeDesMinite, nSeconds / 60);
        }
        return string.Format(ConstString.TimeDesSecond, nSeconds);
    }

    /// <summary>
    /// Server states 1 to 4: new, smooth, full, maintenance. Any other state has no text.
    /// </summary>
    public static string GetNetState(int nState)
    {
        switch (nState)
        {
            case 1: return ConstString.UI_Login_ServerState1;
            case 2: return ConstString.UI_Login_ServerState2;
            case 3: return ConstString.UI_Login_ServerState3;
            case 4: return ConstString.UI_Login_ServerState4;
        }
        return string.Empty;
    }

    /// <summary>
    /// The rank list's title followed by the place, e.g. " [title 3]".
    /// </summary>
    public static string GetChatRankDesc(int nRankType, int nRankNum)
    {
        // Unknown rank types return an empty string without the brackets. The known types are 0 to
        // 2, and each maps to the title one number higher.
        string strTitle;
        switch (nRankType)
        {
            case 0: strTitle = ConstString.UI_Rank_Title01; break;
            case 1: strTitle = ConstString.UI_Rank_Title02; break;
            case 2: strTitle = ConstString.UI_Rank_Title03; break;
            default: return string.Empty;
        }
        // nRankNum is appended as plain int text with no separator. Type 1 and rank 3 give " [" +
        // UI_Rank_Title02 + "3]".
        return " [" + strTitle + nRankNum + "]";
    }

    public static string GetStoneDesc(string strName, int nLevel, int nStar, int nWuli, int nZhili, int nBingli)
    {
        // The name, level and star parts are always present. Each attribute adds its own line only
        // when above zero, so nWuli 5 with the others at 0 gives the header plus one force line.
        string strDesc = strName + string.Format(ConstString.StoneLevel, nLevel) + string.Format(ConstString.StoneStar, nStar);
        if (nWuli > 0)
        {
            strDesc += "\n" + ConstString.ForceWithColon + nWuli;
        }
        if (nZhili > 0)
        {
            strDesc += "\n" + ConstString.IntelligenceWithColon + nZhili;
        }
        if (nBingli > 0)
        {
            strDesc += "\n" + ConstString.StrengthWithColon + nBingli;
        }
        return strDesc;
    }

    /// <summary>
    /// One text per level cap, by tens: a cap of 30 gives UpgradeLimitDesc3.
    /// </summary>
    public static string GetUpgradeLimitDesc(int nLimitLevel)
    {
        // The cap is divided by ten with truncation: 35 gives case 3 and 9 gives case 0. A cap of
        // -5 also truncates to 0, but -15 gives -1. Both -15 and any cap of 160 or more fall
        // through to the formatted LevelLimit text.
        switch (nLimitLevel / 10)
        {
            case 0: return ConstString.UpgradeLimitDesc0;
            case 1: return ConstString.UpgradeLimitDesc1;
            case 2: return ConstString.UpgradeLimitDesc2;
            case 3: return ConstString.UpgradeLimitDesc3;
            case 4: return ConstString.UpgradeLimitDesc4;
            case 5: return ConstString.UpgradeLimitDesc5;
            case 6: return ConstString.UpgradeLimitDesc6;
            case 7: return ConstString.UpgradeLimitDesc7;
            case 8: return ConstString.UpgradeLimitDesc8;
            case 9: return ConstString.UpgradeLimitDesc9;
            case 10: return ConstString.UpgradeLimitDesc10;
            case 11: return ConstString.UpgradeLimitDesc11;
            case 12: return ConstString.UpgradeLimitDesc12;
            case 13: return ConstString.UpgradeLimitDesc13;
            case 14: return ConstString.UpgradeLimitDesc14;
            case 15: return ConstString.UpgradeLimitDesc15;
        }
        // This fallback formats the cap itself, not its tens, so 170 is shown as 170.
        return string.Format(ConstString.LevelLimit, nLimitLevel);
    }

    public static string GetAssetAddTitle(int nType)
    {
        // Types 8 and 9 have no case of their own. Like anything outside 1 to 14, they get
        // AssetAddTitleError.
        switch (nType)
        {
            case 1: return ConstString.AssetAddTitle1;
            case 2: return ConstString.AssetAddTitle2;
            case 3: return ConstString.AssetAddTitle3;
            case 4: return ConstString.AssetAddTitle4;
            case 5: return ConstString.AssetAddTitle5;
            case 6: return ConstString.AssetAddTitle6;
            case 7: return ConstString.AssetAddTitle7;
            case 10: return ConstString.AssetAddTitle10;
            case 11: return ConstString.AssetAddTitle11;
            case 12: return ConstString.AssetAddTitle12;
            case 13: return ConstString.AssetAddTitle13;
            case 14: return ConstString.AssetAddTitle14;
        }
        return ConstString.AssetAddTitleError;
    }

    /// <summary>
    /// Two texts a range: SkillRangeDesc(2 * range) for a skill on one's own side, the next one for
    /// a skill on the enemy.
    /// </summary>
    public static string GetSkillRangeDesc(int nRange, bool bEnemy)
    {
        // The key is built by appending the number to the prefix. Range 2 on the enemy gives
        // "SkillRangeDesc5", and on one's own side "SkillRangeDesc4". Range 0 on one's own side
        // gives "SkillRangeDesc0".
        return ConstString.Lan("SkillRangeDesc" + (nRange * 2 + (bEnemy ? 1 : 0)));
    }
}
