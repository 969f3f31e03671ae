/// <summary>
/// The texts of UTF8String picked by the game's enums.
/// </summary>
public static partial class UTF8String
{
    /// <summary>
    /// Maps a broadcast type to its format string; any other type gets the error format, never
    /// null.
    /// </summary>
    public static string BroadcastFormatter(EBroadcastType eType)
    {
        switch (eType)
        {
            case EBroadcastType.EB_ResProduct_Open: return ConstString.BroadcastFormatterResProduct_Open;
            case EBroadcastType.EB_ResProduct_LevelUp: return ConstString.BroadcastFormatterResProduct_LevelUp;
            case EBroadcastType.EB_ResProduct_Plunder_Win: return ConstString.BroadcastFormatterResProduct_Plunder_Win;
        }
        return ConstString.BroadcastFormatterError;
    }

    /// <summary>
    /// The button texts of a defeat guide page; the strategy page has two buttons.
    /// </summary>
    public static string[] GetBtnLblDesc(EBattleGuideType eGuideType)
    {
        // Builds a new array on each call, so callers may change it freely; its length is the
        // number of buttons to show.
        switch (eGuideType)
        {
            case EBattleGuideType.BGT_CardSoul: return new string[] { ConstString.GetBtnLblDescCardSoul };
            case EBattleGuideType.BGT_TechPower: return new string[] { ConstString.GetBtnLblDescTechPower };
            case EBattleGuideType.BGT_FreeCard: return new string[] { ConstString.GetBtnLblDescFreeCard };
            case EBattleGuideType.BGT_Retinue: return new string[] { ConstString.GetBtnLblDescRetinue };
            case EBattleGuideType.BGT_Warrior: return new string[] { ConstString.GetBtnLblDescWarrior };
            case EBattleGuideType.BGT_Strategy: return new string[] { ConstString.GetBtnLblDescStrategy1, ConstString.GetBtnLblDescStrategy2 };
        }
        // Types without a case get an empty array rather than null, so callers can loop over the
        // result without a check.
        return new string[0];
    }

    public static string GetItemDesc(EResItemType eType)
    {
        // Item types without a case get an empty string.
        switch (eType)
        {
            case EResItemType.RIT_Produce: return ConstString.GetItemDescResProduce;
            case EResItemType.RIT_Decompose: return ConstString.GetItemDescDecompose;
            case EResItemType.RIT_LevelByCardSoul: return ConstString.GetItemDescLevelByCardSoul;
            case EResItemType.RIT_Lottery: return ConstString.GetItemDescLottery;
            case EResItemType.RIT_Challenge: return ConstString.GetItemDescChallenge;
            case EResItemType.RIT_LevelByWarrior: return ConstString.GetItemDescLevelByWarrior;
            case EResItemType.RIT_Hero: return ConstString.GetItemDescHero;
            case EResItemType.RIT_Mall: return ConstString.GetItemDescMall;
        }
        return string.Empty;
    }

    public static string GetStoneUpgradeDesc(ECardStoneType eType, int nLevel, int nStar, int nUseStone, int nNeedCardSoul)
    {
        string strFormat;
        // Fills the stone type's format with level, star, stones used and card souls needed as {0}
        // to {3}; any other stone type returns empty without formatting.
        switch (eType)
        {
            case ECardStoneType.CST_Dragon: strFormat = ConstString.GetDragonStoneUpgradeDescFormat; break;
            case ECardStoneType.CST_Tiger: strFormat = ConstString.GetTigerStoneUpgradeDescFormat; break;
            case ECardStoneType.CST_Rosefinch: strFormat = ConstString.GetRosefinchStoneUpgradeDescFormat; break;
            case ECardStoneType.CST_Redtortoise: strFormat = ConstString.GetRedtortoiseStoneUpgradeDescFormat; break;
            default: return string.Empty;
        }
        // With a format of "Lv{0} star{1}", level 3 and star 2, the result is "Lv3 star2"; extra
        // arguments are ignored, but a placeholder above {3} throws FormatException.
        return string.Format(strFormat, nLevel, nStar, nUseStone, nNeedCardSoul);
    }

    /// <summary>
    /// A follower slot's text: when it opens while shut, the follower and the bonus it gives when
    /// taken, and the role's plain text when empty.
    /// </summary>
    public static string GetFolloerDescText(bool bHasFollower, ETroopRoles eRole, string strFollowerName, float fBenefitValue, bool bOpen)
    {
        string strOpen;
        string strFormat;
        string strEmpty;
        // Each role supplies three texts; an unknown role returns empty before either flag is
        // looked at.
        switch (eRole)
        {
            case ETroopRoles.TR_Forward:
                strOpen = ConstString.GetFolloerDescTextForwardOpen;
                strFormat = ConstString.GetFolloerDescTextForwardFormat;
                strEmpty = ConstString.GetFolloerDescTextForward;
                break;
            case ETroopRoles.TR_Counsellor:
                strOpen = ConstString.GetFolloerDescTextCounsellorOpen;
                strFormat = ConstString.GetFolloerDescTextCounsellorFormat;
                strEmpty = ConstString.GetFolloerDescTextCounsellor;
                break;
            case ETroopRoles.TR_Assistant:
                strOpen = ConstString.GetFolloerDescTextAssistantOpen;
                strFormat = ConstString.GetFolloerDescTextAssistantFormat;
                strEmpty = ConstString.GetFolloerDescTextAssistant;
                break;
            case ETroopRoles.TR_Maid:
                strOpen = ConstString.GetFolloerDescTextMaidOpen;
                strFormat = ConstString.GetFolloerDescTextMaidFormat;
                strEmpty = ConstString.GetFolloerDescTextMaid;
                break;
            default:
                return string.Empty;
        }
        // A shut slot shows the opening text whatever bHasFollower says; only an open slot looks
        // at the follower.
        if (!bOpen)
        {
            return strOpen;
        }
        if (bHasFollower)
        {
            // The name fills {0} and the bonus {1}; for example, a follower named Li with 0.15
            // puts those two values into the role's format.
            return string.Format(strFormat, strFollowerName, fBenefitValue);
        }
        // An open slot with no follower shows the role's plain text.
        return strEmpty;
    }
}
