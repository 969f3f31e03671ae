/*
 * Exposes localized interface texts as static read-only string properties of the partial
 * ConstString class. Each getter passes one fixed key literal to Lan and returns the result
 * unchanged, so the property name is only the caller's handle and the literal is what selects the
 * entry. No getter takes input, caches, formats or checks the returned text, and none depends on
 * another, so they can be read in any order and any number of times. Adding a text means adding a
 * property whose literal matches an entry in the language table.
 */
using UnityEngine;

public static partial class ConstString
{
    /// <summary>
    /// Every property here calls Lan on each read and stores nothing, so a read after the language
    /// table changes gets the new text. Callers that keep the result must read it again to follow a
    /// language switch.
    /// </summary>
    public static string FilterDescFormat1 { get { return Lan("FilterDescFormat1"); } }

    /// <summary>
    /// Read raw: the getter fills no placeholders, so the number and order of arguments are fixed
    /// only by the table entry and by the code that formats it.
    /// </summary>
    public static string FilterDescFormat2 { get { return Lan("FilterDescFormat2"); } }

    /// <summary>
    /// The literal repeats the property name exactly. Renaming only the property keeps it pointing
    /// at the old table entry, while changing the literal points it elsewhere.
    /// </summary>
    public static string Label2TextFormat { get { return Lan("Label2TextFormat"); } }

    /// <summary>
    /// SkillMoraleFormat is returned unformatted, like the other Format keys; any values it needs
    /// are inserted after the getter returns.
    /// </summary>
    public static string SkillMoraleFormat { get { return Lan("SkillMoraleFormat"); } }

    /// <summary>
    /// FriendTroopSkillDesFormat is a key of its own and shares no lookup with SkillMoraleFormat,
    /// even though both names mention Skill.
    /// </summary>
    public static string FriendTroopSkillDesFormat { get { return Lan("FriendTroopSkillDesFormat"); } }

    public static string PlunderNameFormat { get { return Lan("PlunderNameFormat"); } }

    /// <summary>
    /// OpenUnitTextFormat and the UpgradeUnitTextFormat keys are unrelated entries; the open text
    /// is not built from an upgrade text or the reverse.
    /// </summary>
    public static string OpenUnitTextFormat { get { return Lan("OpenUnitTextFormat"); } }

    public static string UpgradeUnitTextFormat1 { get { return Lan("UpgradeUnitTextFormat1"); } }

    public static string UpgradeUnitTextFormat2 { get { return Lan("UpgradeUnitTextFormat2"); } }

    public static string SoldierBonusTextFormat { get { return Lan("SoldierBonusTextFormat"); } }

    /// <summary>
    /// UpgradeUnitTextFormat1, 2 and 3 are three independent keys. Number 3 comes after
    /// SoldierBonusTextFormat in the class, which changes nothing because lookup goes by literal
    /// only.
    /// </summary>
    public static string UpgradeUnitTextFormat3 { get { return Lan("UpgradeUnitTextFormat3"); } }

    /// <summary>
    /// The tech, gold and advance-card broadcast formats follow the same pattern: three keys, three
    /// separate Lan calls and no shared template.
    /// </summary>
    public static string TechBroadcastFormat { get { return Lan("TechBroadcastFormat"); } }

    public static string GoldBroadcastFormat { get { return Lan("GoldBroadcastFormat"); } }

    public static string AdvanceCardBroadcastFormat { get { return Lan("AdvanceCardBroadcastFormat"); } }

    /// <summary>
    /// ResDecTextFormat and BonusTextFormat below are unrelated keys, and neither text is built
    /// from the other.
    /// </summary>
    public static string ResDecTextFormat { get { return Lan("ResDecTextFormat"); } }

    public static string BonusTextFormat { get { return Lan("BonusTextFormat"); } }

    /// <summary>
    /// FinishDescFormat is fetched fresh on every read, like the rest; keeping the returned string
    /// means it will not follow a later language switch.
    /// </summary>
    public static string FinishDescFormat { get { return Lan("FinishDescFormat"); } }

    /// <summary>
    /// RetFormat and TextFormat are complete keys, not suffixes added to another name, so the table
    /// needs an entry named just TextFormat.
    /// </summary>
    public static string RetFormat { get { return Lan("RetFormat"); } }

    public static string TextFormat { get { return Lan("TextFormat"); } }

    /// <summary>
    /// The two warrior formats differ only in the final digit of the literal, and each digit
    /// selects its own entry.
    /// </summary>
    public static string WarriorTextFormat1 { get { return Lan("WarriorTextFormat1"); } }

    public static string WarriorTextFormat2 { get { return Lan("WarriorTextFormat2"); } }

    /// <summary>
    /// Wuli is returned as a single label. Zhili, further down, is a separate key fetched the same
    /// way.
    /// </summary>
    public static string Wuli { get { return Lan("Wuli"); } }

    /// <summary>
    /// SystemError is one fixed text; nothing here adds an error code or detail to it.
    /// </summary>
    public static string SystemError { get { return Lan("SystemError"); } }

    public static string SystemName1 { get { return Lan("SystemName1"); } }

    /// <summary>
    /// SystemName10 to SystemName13 sit between 1 and 2 only by textual order. Each number is a
    /// separate literal key and nothing here builds a key from an index.
    /// </summary>
    public static string SystemName10 { get { return Lan("SystemName10"); } }

    public static string SystemName11 { get { return Lan("SystemName11"); } }

    public static string SystemName12 { get { return Lan("SystemName12"); } }

    public static string SystemName13 { get { return Lan("SystemName13"); } }

    /// <summary>
    /// SystemName2 to SystemName9 each pass their own full literal, using the same single-call
    /// pattern as SystemName1.
    /// </summary>
    public static string SystemName2 { get { return Lan("SystemName2"); } }

    public static string SystemName3 { get { return Lan("SystemName3"); } }

    public static string SystemName4 { get { return Lan("SystemName4"); } }

    public static string SystemName5 { get { return Lan("SystemName5"); } }

    public static string SystemName6 { get { return Lan("SystemName6"); } }

    public static string SystemName7 { get { return Lan("SystemName7"); } }

    public static string SystemName8 { get { return Lan("SystemName8"); } }

    public static string SystemName9 { get { return Lan("SystemName9"); } }

    /// <summary>
    /// Tech, TechPower, TechLevelIsTop and TechPowerNotEnough are four distinct keys despite the
    /// shared prefix; changing one entry leaves the others as they are.
    /// </summary>
    public static string Tech { get { return Lan("Tech"); } }

    public static string TechLevelIsTop { get { return Lan("TechLevelIsTop"); } }

    public static string TechPower { get { return Lan("TechPower"); } }

    public static string TechPowerNotEnough { get { return Lan("TechPowerNotEnough"); } }

    /// <summary>
    /// A complete sentence-style key; the getter returns whatever the entry holds and inserts no
    /// card name.
    /// </summary>
    public static string TheCardHasBeenToTop { get { return Lan("TheCardHasBeenToTop"); } }

    /// <summary>
    /// The singular and plural day texts are separate keys. The caller picks which one to use;
    /// nothing here decides by count.
    /// </summary>
    public static string TimeDesDay { get { return Lan("TimeDesDay"); } }

    public static string TimeDesDays { get { return Lan("TimeDesDays"); } }

    /// <summary>
    /// Hour and second have one key each, unlike the day texts, so there is no plural variant to
    /// choose between for them.
    /// </summary>
    public static string TimeDesHour { get { return Lan("TimeDesHour"); } }

    /// <summary>
    /// The lookup uses the key exactly as written, "TimeDesMinite", so the table entry must match
    /// that spelling.
    /// </summary>
    public static string TimeDesMinite { get { return Lan("TimeDesMinite"); } }

    public static string TimeDesSecond { get { return Lan("TimeDesSecond"); } }

    /// <summary>
    /// ToBattle and ToFind are separate short labels, and neither is derived from the other.
    /// </summary>
    public static string ToBattle { get { return Lan("ToBattle"); } }

    public static string ToFind { get { return Lan("ToFind"); } }

    /// <summary>
    /// TroopRoleLimit1 to TroopRoleLimit4 are four fixed keys; a caller that wants one by number
    /// has to map the number to the property itself.
    /// </summary>
    public static string TroopRoleLimit1 { get { return Lan("TroopRoleLimit1"); } }

    public static string TroopRoleLimit2 { get { return Lan("TroopRoleLimit2"); } }

    public static string TroopRoleLimit3 { get { return Lan("TroopRoleLimit3"); } }

    public static string TroopRoleLimit4 { get { return Lan("TroopRoleLimit4"); } }

    /// <summary>
    /// UpdateTo stands apart from the Uab texts below; it is its own key and nothing is filled into
    /// it here.
    /// </summary>
    public static string UpdateTo { get { return Lan("UpdateTo"); } }

    /// <summary>
    /// UpdateUabFailed, UpdateUabListFailed, UpdatingUab and UpdatingUabList are four independent
    /// keys; the getters do not pair a progress text with its failure text.
    /// </summary>
    public static string UpdateUabFailed { get { return Lan("UpdateUabFailed"); } }

    public static string UpdateUabListFailed { get { return Lan("UpdateUabListFailed"); } }

    public static string UpdatingUab { get { return Lan("UpdatingUab"); } }

    public static string UpdatingUabList { get { return Lan("UpdatingUabList"); } }

    /// <summary>
    /// Returned as stored; this getter names no level or card.
    /// </summary>
    public static string UpgradeIsComplete { get { return Lan("UpgradeIsComplete"); } }

    /// <summary>
    /// UpgradeLimitDesc0 to UpgradeLimitDesc15 are sixteen independent keys. Supporting another
    /// value needs both a new property and a new table entry, because no key is computed from a
    /// number here.
    /// </summary>
    public static string UpgradeLimitDesc0 { get { return Lan("UpgradeLimitDesc0"); } }

    public static string UpgradeLimitDesc1 { get { return Lan("UpgradeLimitDesc1"); } }

    public static string UpgradeLimitDesc10 { get { return Lan("UpgradeLimitDesc10"); } }

    public static string UpgradeLimitDesc11 { get { return Lan("UpgradeLimitDesc11"); } }

    public static string UpgradeLimitDesc12 { get { return Lan("UpgradeLimitDesc12"); } }

    public static string UpgradeLimitDesc13 { get { return Lan("UpgradeLimitDesc13"); } }

    public static string UpgradeLimitDesc14 { get { return Lan("UpgradeLimitDesc14"); } }

    public static string UpgradeLimitDesc15 { get { return Lan("UpgradeLimitDesc15"); } }

    public static string UpgradeLimitDesc2 { get { return Lan("UpgradeLimitDesc2"); } }

    public static string UpgradeLimitDesc3 { get { return Lan("UpgradeLimitDesc3"); } }

    public static string UpgradeLimitDesc4 { get { return Lan("UpgradeLimitDesc4"); } }

    public static string UpgradeLimitDesc5 { get { return Lan("UpgradeLimitDesc5"); } }

    public static string UpgradeLimitDesc6 { get { return Lan("UpgradeLimitDesc6"); } }

    public static string UpgradeLimitDesc7 { get { return Lan("UpgradeLimitDesc7"); } }

    public static string UpgradeLimitDesc8 { get { return Lan("UpgradeLimitDesc8"); } }

    public static string UpgradeLimitDesc9 { get { return Lan("UpgradeLimitDesc9"); } }

    /// <summary>
    /// UsedAlready and VerificationCodeError are independent one-off messages, each read fresh on
    /// every access.
    /// </summary>
    public static string UsedAlready { get { return Lan("UsedAlready"); } }

    public static string VerificationCodeError { get { return Lan("VerificationCodeError"); } }

    /// <summary>
    /// The key "VesionError" is looked up exactly as spelled, so the table must use the same
    /// spelling.
    /// </summary>
    public static string VesionError { get { return Lan("VesionError"); } }

    /// <summary>
    /// WarriorCard is a plain label key, separate from WarriorTextFormat1 and WarriorTextFormat2
    /// above.
    /// </summary>
    public static string WarriorCard { get { return Lan("WarriorCard"); } }

    public static string WhatAPity { get { return Lan("WhatAPity"); } }

    /// <summary>
    /// AssetAddTitleError is read like the rest and has no link to SystemError.
    /// </summary>
    public static string AssetAddTitleError { get { return Lan("AssetAddTitleError"); } }

    /// <summary>
    /// Each follower role (Forward, Counsellor, Assistant, Maid) has three separate keys: an Open
    /// text, a Format text and a plain text. Changing one role's set does not affect the others.
    /// </summary>
    public static string GetFolloerDescTextForwardOpen { get { return Lan("GetFolloerDescTextForwardOpen"); } }

    /// <summary>
    /// The literal for this role keeps the GetFolloer spelling exactly as written, and the table
    /// key must match it letter for letter.
    /// </summary>
    public static string GetFolloerDescTextForwardFormat { get { return Lan("GetFolloerDescTextForwardFormat"); } }

    public static string GetFolloerDescTextForward { get { return Lan("GetFolloerDescTextForward"); } }

    public static string GetFolloerDescTextCounsellorOpen { get { return Lan("GetFolloerDescTextCounsellorOpen"); } }

    public static string GetFolloerDescTextCounsellorFormat { get { return Lan("GetFolloerDescTextCounsellorFormat"); } }

    public static string GetFolloerDescTextCounsellor { get { return Lan("GetFolloerDescTextCounsellor"); } }

    public static string GetFolloerDescTextAssistantOpen { get { return Lan("GetFolloerDescTextAssistantOpen"); } }

    public static string GetFolloerDescTextAssistantFormat { get { return Lan("GetFolloerDescTextAssistantFormat"); } }

    public static string GetFolloerDescTextAssistant { get { return Lan("GetFolloerDescTextAssistant"); } }

    /// <summary>
    /// The Maid set is read the same way as the other three roles; no role name is inserted into
    /// any of its texts.
    /// </summary>
    public static string GetFolloerDescTextMaidOpen { get { return Lan("GetFolloerDescTextMaidOpen"); } }

    public static string GetFolloerDescTextMaidFormat { get { return Lan("GetFolloerDescTextMaidFormat"); } }

    public static string GetFolloerDescTextMaid { get { return Lan("GetFolloerDescTextMaid"); } }

    /// <summary>
    /// The Get prefix is part of the key literal too, so the table entry must include it. The
    /// property takes no argument.
    /// </summary>
    public static string GetCoopDescFormat { get { return Lan("GetCoopDescFormat"); } }


    /// <summary>
    /// One key holds the whole prompt; this getter supplies no button captions for it.
    /// </summary>
    public static string WhetherToContinueTheLastFight { get { return Lan("WhetherToContinueTheLastFight"); } }

    
    /// <summary>
    /// The multi-line getters below behave exactly like the one-line ones above. The layout
    /// differs, but each still makes a single Lan call on every read.
    /// </summary>
    public static string ChatType1
    {
        get
        {
            return Lan("ChatType1");
        }
    }


    
    /// <summary>
    /// ChatType1 and ChatType2 are numbered keys; a chat type value has to be mapped to one of them
    /// by the caller.
    /// </summary>
    public static string ChatType2
    {
        get
        {
            return Lan("ChatType2");
        }
    }


    
    /// <summary>
    /// GeneralName is a single label key; nothing here appends an actual name.
    /// </summary>
    public static string GeneralName
    {
        get
        {
            return Lan("GeneralName");
        }
    }


    
    /// <summary>
    /// The three CharacterNameError texts are separate. The getters do not check any name, so the
    /// caller decides which error applies.
    /// </summary>
    public static string CharacterNameError1
    {
        get
        {
            return Lan("CharacterNameError1");
        }
    }


    
    public static string CharacterNameError2
    {
        get
        {
            return Lan("CharacterNameError2");
        }
    }


    
    public static string CharacterNameError3
    {
        get
        {
            return Lan("CharacterNameError3");
        }
    }


    
    public static string AskCleanTechPower
    {
        get
        {
            return Lan("AskCleanTechPower");
        }
    }


    
    /// <summary>
    /// AskCleanTechPowerCardSoul is a full key, not AskCleanTechPower with a suffix added; both
    /// literals are looked up whole.
    /// </summary>
    public static string AskCleanTechPowerCardSoul
    {
        get
        {
            return Lan("AskCleanTechPowerCardSoul");
        }
    }


    
    /// <summary>
    /// NoChatTarget, ChatMsgFrom and ChatMsgTo are separate keys; no sender or receiver is filled
    /// into the from and to texts here.
    /// </summary>
    public static string NoChatTarget
    {
        get
        {
            return Lan("NoChatTarget");
        }
    }

    public static string ChatMsgFrom
    {
        get
        {
            return Lan("ChatMsgFrom");
        }
    }

    public static string ChatMsgTo
    {
        get
        {
            return Lan("ChatMsgTo");
        }
    }

    /// <summary>
    /// NoOnlineFriend, GroupChatMsg and SendFriendReq are independent and are not shared with the
    /// Chat_ prefixed texts further down.
    /// </summary>
    public static string NoOnlineFriend
    {
        get
        {
            return Lan("NoOnlineFriend");
        }
    }

    public static string GroupChatMsg
    {
        get
        {
            return Lan("GroupChatMsg");
        }
    }

    public static string SendFriendReq
    {
        get
        {
            return Lan("SendFriendReq");
        }
    }

    /// <summary>
    /// The four stone description formats (Dragon, Tiger, Rosefinch, Redtortoise) each use their
    /// own key. They are not derived from a shared stone name.
    /// </summary>
    public static string GetDragonStoneDescFormat
    {
        get
        {
            return Lan("GetDragonStoneDescFormat");
        }
    }

    public static string GetTigerStoneDescFormat
    {
        get
        {
            return Lan("GetTigerStoneDescFormat");
        }
    }

    public static string GetRosefinchStoneDescFormat
    {
        get
        {
            return Lan("GetRosefinchStoneDescFormat");
        }
    }
    /// <summary>
    /// The closing brace above sits directly against this declaration; layout aside, this getter is
    /// the same single Lan call as its neighbours.
    /// </summary>
    public static string GetRedtortoiseStoneDescFormat
    {
        get
        {
            return Lan("GetRedtortoiseStoneDescFormat");
        }
    }

    /// <summary>
    /// StoneLevel and StoneStar are plain labels; the getter adds no level or star count.
    /// </summary>
    public static string StoneLevel
    {
        get
        {
            return Lan("StoneLevel");
        }
    }

    public static string StoneStar
    {
        get
        {
            return Lan("StoneStar");
        }
    }

    /// <summary>
    /// FriendFullMy and FriendFullTarget are two separate keys, chosen by the caller and not by any
    /// check here.
    /// </summary>
    public static string FriendFullMy
    {
        get
        {
            return Lan("FriendFullMy");   
        }
    }

    public static string FriendFullTarget
    {
        get
        {
            return Lan("FriendFullTarget");
        }
    }

    /// <summary>
    /// The arena texts from ArenaBattleCountLab to ArenaTotalLevelUp are each looked up alone; no
    /// counts, times or levels are inserted here.
    /// </summary>
    public static string ArenaBattleCountLab
    {
        get
        {
            return Lan("ArenaBattleCountLab");
        }
    }
    public static string ArenaCountDown
    {
        get
        {
            return Lan("ArenaCountDown");
        }
    }
    /// <summary>
    /// ArenaCantBuyChance and ArenaCantBuyMaxChance are distinct entries, and neither getter falls
    /// back to the other.
    /// </summary>
    public static string ArenaCantBuyChance
    {
        get
        {
            return Lan("ArenaCantBuyChance");
        }
    }
    public static string ArenaCantBuyMaxChance
    {
        get
        {
            return Lan("ArenaCantBuyMaxChance");
        }
    }
    /// <summary>
    /// ArenaCantGetGift is a single message key; no gift details are added to it.
    /// </summary>
    public static string ArenaCantGetGift
    {
        get
        {
            return Lan("ArenaCantGetGift");
        }
    }
    /// <summary>
    /// ArenaStreakWin and ArenaTotalWin are separate keys, as are ArenaBattleLevelUp and
    /// ArenaTotalLevelUp that follow.
    /// </summary>
    public static string ArenaStreakWin
    {
        get
        {
            return Lan("ArenaStreakWin");
        }
    }
    public static string ArenaTotalWin
    {
        get
        {
            return Lan("ArenaTotalWin");
        }
    }
    public static string ArenaBattleLevelUp
    {
        get
        {
            return Lan("ArenaBattleLevelUp");
        }
    }
    public static string ArenaTotalLevelUp
    {
        get
        {
            return Lan("ArenaTotalLevelUp");
        }
    }
    /// <summary>
    /// PlayerCenter, Logout and Forum are plain labels read on each access; no action is tied to
    /// them here.
    /// </summary>
    public static string PlayerCenter
    {
        get
        {
            return Lan("PlayerCenter");
        }
    }
    public static string Logout
    {
        get
        {
            return Lan("Logout");
        }
    }
    public static string Forum
    {
        get
        {
            return Lan("Forum");
        }
    }

    /// <summary>
    /// ArenaInRank and ArenaNotInRank are two keys. The getters do not test rank, so the caller
    /// picks one.
    /// </summary>
    public static string ArenaInRank
    {
        get
        {
            return Lan("ArenaInRank");
        }
    }

    public static string ArenaNotInRank
    {
        get
        {
            return Lan("ArenaNotInRank");
        }
    }

    /// <summary>
    /// ArenaExitNotice is its own text, separate from the ConfirmExit texts further down.
    /// </summary>
    public static string ArenaExitNotice
    {
        get
        {
            return Lan("ArenaExitNotice");
        }
    }
    //抢四神器
    public static string FourStone
    {
        // Same single-call pattern as the others; FourStone is its own key and does not combine
        // the four stone names below.
        get { return Lan("FourStone"); }
    }

    /// <summary>
    /// These upgrade description formats are separate keys from the plain description formats
    /// above, so changing one text leaves the other unchanged.
    /// </summary>
    public static string GetDragonStoneUpgradeDescFormat
    {
        get { return Lan("GetDragonStoneUpgradeDescFormat"); }
    }

    public static string GetTigerStoneUpgradeDescFormat
    {
        get { return Lan("GetTigerStoneUpgradeDescFormat"); }
    }

    public static string GetRosefinchStoneUpgradeDescFormat
    {
        get { return Lan("GetRosefinchStoneUpgradeDescFormat"); }
    }

    public static string GetRedtortoiseStoneUpgradeDescFormat
    {
        get { return Lan("GetRedtortoiseStoneUpgradeDescFormat"); }
    }

    public static string Zhili
    {
        get { return Lan("Zhili"); }
    }

    /// <summary>
    /// NetGood, NetBad and NetNormal are three fixed labels. The getters measure nothing, so the
    /// caller chooses which to show.
    /// </summary>
    public static string NetGood
    {
        get { return Lan("NetGood"); }
    }

    public static string NetBad
    {
        get { return Lan("NetBad"); }
    }

    public static string NetNormal
    {
        get { return Lan("NetNormal"); }
    }

    /// <summary>
    /// The exit prompt and its two button captions are three independent keys. A translation has to
    /// supply all three for the dialog to be fully localized.
    /// </summary>
    public static string ConfirmExit
    {
        get { return Lan("ConfirmExit"); }
    }

    public static string ConfirmExitYes
    {
        get { return Lan("ConfirmExitYes"); }
    }

    public static string ConfirmExitNo
    {
        get { return Lan("ConfirmExitNo"); }
    }

    /// <summary>
    /// InvalidName is not one of the CharacterNameError texts; it is a separate key read on its
    /// own.
    /// </summary>
    public static string InvalidName
    {
        get { return Lan("InvalidName"); }
    }

    //回忆引导
    public static string SmritiReelDesc
    {
        // SmritiReelDesc and the Smriti_ texts after it use different key styles, with and without
        // the underscore, and each literal must match its entry exactly.
        get {return Lan("SmritiReelDesc"); }
    }
    public static string Smriti_UseReelAsk
    {
        get
        {
            return Lan("Smriti_UseReelAsk");
        }
    }
    /// <summary>
    /// The reel and diamond prompts are separate keys, as are the two not-enough messages that
    /// follow.
    /// </summary>
    public static string Smriti_UseDiamondAsk
    {

        get {return Lan("Smriti_UseDiamondAsk"); }
    }
    public static string Smriti_SmritiReelNotEnough
    {
        get {return Lan("Smriti_SmritiReelNotEnough"); }
    }
    public static string Smriti_DiamondNotEnough
    {

        get {return Lan("Smriti_DiamondNotEnough"); }
    }
    //聊天
    public static string Chat_ChannelNumLimit
    {
        // The space before the parenthesis in these calls has no effect; the call and the key are
        // the same as elsewhere.
        get {return Lan ("Chat_ChannelNumLimit");}
    }

    /// <summary>
    /// Each Chat_ text is its own key. Nothing here checks channel counts, input length or
    /// cooldown; the getter only returns the message.
    /// </summary>
    public static string Chat_EmptyInput
    {
        get {return Lan ("Chat_EmptyInput");}
    }

    public static string Chat_DisableWorld
    {
        get {return Lan ("Chat_DisableWorld");}
    }

    public static string Chat_CD
    {
        get {return Lan ("Chat_CD");}
    }

    public static string Chat_FriendOffline
    {
        get {return Lan ("Chat_FriendOffline");}
    }

    public static string Chat_WordNumLimit
    {
        get {return Lan ("Chat_WordNumLimit");}
    }

    public static string Chat_Banned
    {
        get {return Lan ("Chat_Banned");}
    }
    /// <summary>
    /// The extra space in this declaration changes nothing; the property name and its key are still
    /// Chat_WorldUsedOut.
    /// </summary>
    public static string  Chat_WorldUsedOut
    {
        get {return Lan ("Chat_WorldUsedOut");}
    }
    public static string Chat_NotFriend
    {
        get {return Lan ("Chat_NotFriend");}
    }
    /// <summary>
    /// Chat_ChannelWorld is a label key among the Chat_ message texts and is fetched the same way.
    /// </summary>
    public static string Chat_ChannelWorld
    {
        get {return Lan ("Chat_ChannelWorld");}
    }
    public static string Chat_WrongData
    {
        get {return Lan ("Chat_WrongData");}
    }
    //体力管理!
    public static string FatigueDeductedAlready
    {
        // FatigueDeductedAlready, FatigueGain, FatigueBuy and FatigueOut are independent keys, and
        // these getters insert no amounts.
        get {return Lan ("FatigueDeductedAlready");}
    }

    public static string FatigueGain
    {
        get {return Lan("FatigueGain");}
    }

    /// <summary>
    /// YellowBattleOver sits among the fatigue texts but has no Fatigue prefix; its key is exactly
    /// its own name.
    /// </summary>
    public static string YellowBattleOver
    {
        get {return Lan("YellowBattleOver");}
    }

    public static string FatigueBuy
    {
        get {return Lan("FatigueBuy");}
    }

    public static string FatigueOut
    {

        get {return Lan("FatigueOut");}
    }

    /// <summary>
    /// The in-card and out-card selection errors are two keys; the getters do not inspect which
    /// card was picked.
    /// </summary>
    public static string Smriti_SelectInCardError
    {
        get {
            return Lan("Smriti_SelectInCardError");
        }
    }

    public static string Smriti_SelectOutCardError
    {
        get {
            return Lan("Smriti_SelectOutCardError");
        }
    }
    /// <summary>
    /// EnterSingleMode and EnterFiveMode are two separate keys, and nothing here switches modes.
    /// </summary>
    public static string EnterSingleMode
    {
        get {
            return Lan("EnterSingleMode");
        }
    }
    public static string EnterFiveMode
    {
        get {
            return Lan("EnterFiveMode");
        }
    }
    /// <summary>
    /// ShowReward_Down and ShowReward_Center are two separate keys; neither getter shows anything,
    /// it only returns text.
    /// </summary>
    public static string ShowReward_Down
    {
        get {
            return Lan("ShowReward_Down");
        }
    }
    public static string ShowReward_Center
    {
        get {
            return Lan("ShowReward_Center");
        }
    }

    /// <summary>
    /// TicketNotEnough and LotteryStoneCountNotEnough are distinct shortage messages, each with its
    /// own key.
    /// </summary>
    public static string TicketNotEnough
    {
        get { return Lan("TicketNotEnough"); }
    }

    public static string LotteryStoneCountNotEnough
    {
        get { return Lan("LotteryStoneCountNotEnough"); }
    }

    /// <summary>
    /// UseMoneyToLottery, UseMoreMoneyToLottery and NoMoneyToLottery are three keys, and no price
    /// is filled in here.
    /// </summary>
    public static string UseMoneyToLottery
    {
        get { return Lan("UseMoneyToLottery"); }
    }

    public static string UseMoreMoneyToLottery
    {
        get { return Lan("UseMoreMoneyToLottery"); }
    }

    public static string NoMoneyToLottery
    {
        get { return Lan("NoMoneyToLottery"); }
    }

    /// <summary>
    /// GodValue is a single label key, read fresh on each access.
    /// </summary>
    public static string GodValue
    {
        get { return Lan("GodValue"); }
    }

    /// <summary>
    /// These stone names are plain labels, kept apart from the Get...DescFormat and
    /// Get...UpgradeDescFormat texts above.
    /// </summary>
    public static string DragonStone
    {
        get { return Lan("DragonStone"); }
    }

    public static string TigerStone
    {
        get { return Lan("TigerStone"); }
    }

    public static string RosefinchStone
    {
        get { return Lan("RosefinchStone"); }
    }

    public static string RedtortoiseStone
    {
        get { return Lan("RedtortoiseStone"); }
    }

    /// <summary>
    /// SmritiConsume follows the no-underscore style of SmritiReelDesc, so its literal has no
    /// underscore either.
    /// </summary>
    public static string SmritiConsume
    {
        get { return Lan("SmritiConsume"); }
    }

    /// <summary>
    /// Chat_ServerBusy sits apart from the other Chat_ texts but is read the same way; only its
    /// literal matters.
    /// </summary>
    public static string Chat_ServerBusy
    {
        get { return Lan("Chat_ServerBusy"); }
    }

    /// <summary>
    /// TechPowerCardSoul and TechPowerMoney are separate keys from TechPower above, and none is
    /// built by adding a suffix.
    /// </summary>
    public static string TechPowerCardSoul
    {
        get {
            return Lan("TechPowerCardSoul");
        }
    }

    public static string TechPowerMoney
    {
        get
        {
            return Lan("TechPowerMoney");
        }
    }

    /// <summary>
    /// No space is appended in code. Any padding that the WithBlank name suggests has to be in the
    /// table text itself.
    /// </summary>
    public static string UpGradeWithBlank
    {
        get 
        {
            return Lan("UpGradeWithBlank");
        }
    }

    /// <summary>
    /// UpGradeRequirement, CurrentOwn and ArmyAbility are plain label keys; requirement amounts and
    /// owned counts are not inserted here.
    /// </summary>
    public static string UpGradeRequirement
    {
        get
        {
            return Lan("UpGradeRequirement");
        }
    }

    public static string CurrentOwn
    {
        get
        {
            return Lan("CurrentOwn");
        }
    }

    public static string ArmyAbility
    {
        get
        {
            return Lan("ArmyAbility");
        }
    }


    /// <summary>
    /// The extra space after string has no effect; the key is DescriptionOfArch as written in the
    /// literal.
    /// </summary>
    public static string  DescriptionOfArch
    {
        get
        {
            return Lan("DescriptionOfArch");
        }
    }

    /// <summary>
    /// DescriptionOfSpear, ForcesSpear and DamageTypeSpearPromote are three separate keys naming
    /// Spear, and none is derived from another.
    /// </summary>
    public static string DescriptionOfSpear
    {
        get
        {
            return Lan("DescriptionOfSpear");
        }
    }

    public static string ForcesSpear
    {
        get
        {
            return Lan("ForcesSpear");
        }
    }

    public static string DamageTypeSpearPromote
    {
        get
        {
            return Lan("DamageTypeSpearPromote");
        }
    }


    /// <summary>
    /// SpecialAbility, ArmyUpGrade and TechUpGrade are separate keys; the mixed-case UpGrade
    /// spelling is part of each literal.
    /// </summary>
    public static string SpecialAbility
    {
        get
        {
            return Lan("SpecialAbility");
        }
    }

    public static string ArmyUpGrade
    {
        get
        {
            return Lan("ArmyUpGrade");
        }
    }

    public static string TechUpGrade
    {
        get
        {
            return Lan("TechUpGrade");
        }
    }

    
    /// <summary>
    /// TechEffect and TechDescription are separate from TechUpGrade, and each getter makes its own
    /// Lan call.
    /// </summary>
    public static string TechEffect
    {
        get
        {
            return Lan("TechEffect");
        }
    }


    public static string TechDescription
    {
        get
        {
            return Lan("TechDescription");
        }
    }

    /// <summary>
    /// ForcesCorselet and EnoughToUpGrade are independent labels; this getter checks no resources.
    /// </summary>
    public static string ForcesCorselet
    {
        get
        {
            return Lan("ForcesCorselet");
        }
    }
    public static string EnoughToUpGrade
    {
        get
        {
            return Lan("EnoughToUpGrade");
        }
    }

    /// <summary>
    /// AttackEnhance and AttackRangeEnhance are separate keys, as are AttackRangeOfArch and
    /// AttackEnhanceToSpear below.
    /// </summary>
    public static string AttackEnhance
    {
        get
        {
            return Lan("AttackEnhance");
        }
    }


    public static string AttackRangeEnhance
    {
        get
        {
            return Lan("AttackRangeEnhance");
        }
    }

    /// <summary>
    /// The uneven indentation here has no effect; TechEnter works like every other getter.
    /// </summary>
    public static string TechEnter
    {
            get
        {
            return Lan("TechEnter");
        }
    }

    /// <summary>
    /// TechPercent returns its text raw; no percentage value is computed or appended here.
    /// </summary>
    public static string TechPercent
    {
        get
        {
            return Lan("TechPercent");
        }
    }

    public static string AttackRangeOfArch
    {
        get
        {
            return Lan("AttackRangeOfArch");
        }
    }

    public static string AttackEnhanceToSpear
    {
        get
        {
            return Lan("AttackEnhanceToSpear");
        }
    }


    /// <summary>
    /// ArchWithBlank is a separate key from DescriptionOfArch and AttackRangeOfArch, and any
    /// trailing space must come from the table text.
    /// </summary>
    public static string ArchWithBlank
    {
        get
        {
            return Lan("ArchWithBlank");
        }
    }

    /// <summary>
    /// High, Low and Middle are three independent keys, with Reboot placed between them in the
    /// class; class order has no effect on lookup.
    /// </summary>
    public static string High
    {
        get
        {
            return Lan("High");
        }
    }
    public static string Reboot
    {
        get
        {
            return Lan("Reboot");
        }
    }
    public static string Low
    {
        get
        {
            return Lan("Low");
        }
    }
    public static string Middle
    {
        get
        {
            return Lan("Middle");
        }
    }
    /// <summary>
    /// Open, GameEffects, GameMusic, ContactService, ContactInformation and Setting are plain
    /// labels; no setting value is read or stored here.
    /// </summary>
    public static string Open
    {
        get
        {
            return Lan("Open");
        }
    }
    public static string GameEffects
    {
        get
        {
            return Lan("GameEffects");
        }
    }
    public static string GameMusic
    {
        get
        {
            return Lan("GameMusic");
        }
    }
    public static string ContactService
    {
        get
        {
            return Lan("ContactService");
        }
    }
    public static string ContactInformation
    {
        get
        {
            return Lan("ContactInformation");
        }
    }
    public static string Setting
    {
        get
        {
            return Lan("Setting");
        }
    }
    /// <summary>
    /// OK and UI_MessageBox_Confirm_Ok are different keys. Editing one table entry does not change
    /// the other caption.
    /// </summary>
    public static string OK
    {
        get
        {
            return Lan("OK");
        }
    }
    /// <summary>
    /// CharInfContent keys are separate literals and the number is only part of each key. No code
    /// here steps through them by index, so the set need not be contiguous.
    /// </summary>
    public static string CharInfContent1
    {
        get {
            return Lan("CharInfContent1");
        }
    }
    public static string CharInfContent2
        {
            get
            {
                return Lan("CharInfContent2");
            }
        }
    public static string CharInfContent3
        {
            get
            {
                return Lan("CharInfContent3");
            }
        }
    public static string CharInfContent4
        {
            get
            {
                return Lan("CharInfContent4");
            }
        }
    public static string CharInfContent5
        {
            get
            {
                return Lan("CharInfContent5");
            }
        }
    public static string CharInfContent6
        {
            get
            {
                return Lan("CharInfContent6");
            }
        }
    public static string CharInfContent8
        {
            get
            {
                return Lan("CharInfContent8");
            }
        }
    public static string CharInfContent9
        {
            get
            {
                return Lan("CharInfContent9");
            }
        }
    public static string CharInfContent10
        {
            get
            {
                return Lan("CharInfContent10");
            }
        }
    /// <summary>
    /// From 10 up the keys are two-digit literals; CharInfContent1 and CharInfContent10 are
    /// unrelated entries despite sharing a prefix.
    /// </summary>
    public static string CharInfContent11
        {
            get
            {
                return Lan("CharInfContent11");
            }
        }
    public static string CharInfContent12
        {
            get
            {
                return Lan("CharInfContent12");
            }
        }
    public static string CharInfContent13
        {
            get
            {
                return Lan("CharInfContent13");
            }
        }
    public static string CharInfContent14
        {
            get
            {
                return Lan("CharInfContent14");
            }
        }
    public static string CharInfContent15
        {
            get
            {
                return Lan("CharInfContent15");
            }
        }
    public static string CharInfContent16
        {
            get
            {
                return Lan("CharInfContent16");
            }
        }
    public static string CharInfContent17
        {
            get
            {
                return Lan("CharInfContent17");
            }
        }
    public static string CharInfContent18
        {
            get
            {
                return Lan("CharInfContent18");
            }
        }
    /// <summary>
    /// The deeper indentation of these CharInf getters is layout only; each still makes one Lan
    /// call with its own literal.
    /// </summary>
    public static string CharInfContent19
        {
            get
            {
                return Lan("CharInfContent19");
            }
        }
    public static string CharInfContent20
        {
            get
            {
                return Lan("CharInfContent20");
            }
        }
    public static string CharInfContent21
        {
            get
            {
                return Lan("CharInfContent21");
            }
        }
    public static string CharInfContent22
        {
            get
            {
                return Lan("CharInfContent22");
            }
        }
    public static string CharInfContent23
        {
            get
            {
                return Lan("CharInfContent23");
            }
        }
    public static string CharInfContent24
        {
            get
            {
                return Lan("CharInfContent24");
            }
        }
    public static string CharInfContent25
        {
            get
            {
                return Lan("CharInfContent25");
            }
        }
    public static string CharInfContent26
        {
            get
            {
                return Lan("CharInfContent26");
            }
        }

    /// <summary>
    /// ChallengeDenied is a single message key, read on every access.
    /// </summary>
    public static string ChallengeDenied
    {
        get
        {
            return Lan("ChallengeDenied");
        }
    }
    //推图
    public static string TuiTuContent1
    {
        // TuiTuContent1 and TuiTuContent2 are two numbered keys, and the caller picks which one to
        // show.
        get
        {
            return Lan("TuiTuContent1");
        }
    }

    public static string TuiTuContent2
    {
        get
        {
            return Lan("TuiTuContent2");
        }
    }

    /// <summary>
    /// Keys prefixed UI_ are mixed-case, with underscores in the middle. The lookup uses the
    /// literal exactly, so table entries must keep the same case and spelling.
    /// </summary>
    public static string UI_BUZHEN_TargetZhanli
    {
        get
        {
            return Lan("UI_BUZHEN_TargetZhanli");
        }
    }
    /// <summary>
    /// UI_BUZHEN_TargetZhanli and UI_BUZHEN_MyZhanli are two keys, and no value is filled into
    /// either text here.
    /// </summary>
    public static string UI_BUZHEN_MyZhanli
        {
            get
            {
                return Lan("UI_BUZHEN_MyZhanli");
            }
        }
    /// <summary>
    /// The BTN_ keys mix lowercase and capitalized suffixes, such as budui and Confirm, and each
    /// literal must match its entry exactly.
    /// </summary>
    public static string UI_BUZHEN_BTN_budui
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_budui");
            }
        }
    public static string UI_BUZHEN_BTN_begin
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_begin");
            }
        }
    /// <summary>
    /// Zhanfa0 to Zhanfa3 are four fixed keys numbered from 0; a caller with an index has to map it
    /// to the property itself.
    /// </summary>
    public static string UI_BUZHEN_BTN_Zhanfa0
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_Zhanfa0");
            }
        }
    public static string UI_BUZHEN_BTN_Zhanfa1
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_Zhanfa1");
            }
        }
    public static string UI_BUZHEN_BTN_Zhanfa2
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_Zhanfa2");
            }
        }
    public static string UI_BUZHEN_BTN_Zhanfa3
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_Zhanfa3");
            }
        }
    public static string UI_BUZHEN_BTN_Confirm
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_Confirm");
            }
        }
    /// <summary>
    /// UI_BUZHEN_BTN_AddFriend, UI_FRIEND_BTN_addfriend and UI_FRIEND_BTN_REQ_addfriend differ in
    /// prefix or case and reach three different entries.
    /// </summary>
    public static string UI_BUZHEN_BTN_AddFriend
        {
            get
            {
                return Lan("UI_BUZHEN_BTN_AddFriend");
            }
        }
    /// <summary>
    /// UI_BUZHEN_AddFriendValue and UI_FRIEND_addfriendValue are separate keys, and neither adds a
    /// value in code.
    /// </summary>
    public static string UI_BUZHEN_AddFriendValue
        {
            get
            {
                return Lan("UI_BUZHEN_AddFriendValue");
            }
        }
    public static string UI_BUZHEN_FriendSkill
        {
            get
            {
                return Lan("UI_BUZHEN_FriendSkill");
            }
        }
    /// <summary>
    /// The key "UI_BUZHEN_SelectFrend" is looked up exactly as spelled, so the table must use the
    /// same spelling.
    /// </summary>
    public static string UI_BUZHEN_SelectFrend
    {
        get
        {
            return Lan("UI_BUZHEN_SelectFrend");
        }
    }


    /// <summary>
    /// UI_CHAR_CREATE_Ok is another separate OK-style key, independent of OK and
    /// UI_MessageBox_Confirm_Ok.
    /// </summary>
    public static string UI_CHAR_CREATE_Re_select
        {
            get
            {
                return Lan("UI_CHAR_CREATE_Re_select");
            }
        }
    public static string UI_CHAR_CREATE_Ok
        {
            get
            {
                return Lan("UI_CHAR_CREATE_Ok");
            }
        }


    /// <summary>
    /// The UI_FRIEND_ button captions are separate keys, and none of them performs the friend
    /// action it names.
    /// </summary>
    public static string UI_FRIEND_BTN_addfriend
        {
            get
            {
                return Lan("UI_FRIEND_BTN_addfriend");
            }
        }
    public static string UI_FRIEND_BTN_Delfriend
        {
            get
            {
                return Lan("UI_FRIEND_BTN_Delfriend");
            }
        }
    public static string UI_FRIEND_BTN_present
        {
            get
            {
                return Lan("UI_FRIEND_BTN_present");
            }
        }
    public static string UI_FRIEND_BTN_requestfriend
        {
            get
            {
                return Lan("UI_FRIEND_BTN_requestfriend");
            }
        }
    public static string UI_FRIEND_BTN_view
        {
            get
            {
                return Lan("UI_FRIEND_BTN_view");
            }
        }
    public static string UI_FRIEND_FriendCard
        {
            get
            {
                return Lan("UI_FRIEND_FriendCard");
            }
        }
    /// <summary>
    /// UI_FRIEND_CanGiveValue and UI_FRIEND_FriendValue return labels only; the values shown beside
    /// them are not read here.
    /// </summary>
    public static string UI_FRIEND_CanGiveValue
        {
            get
            {
                return Lan("UI_FRIEND_CanGiveValue");
            }
        }
    public static string UI_FRIEND_FriendValue
        {
            get
            {
                return Lan("UI_FRIEND_FriendValue");
            }
        }
    public static string UI_FRIEND_MyFriendCard
        {
            get
            {
                return Lan("UI_FRIEND_MyFriendCard");
            }
        }
    public static string UI_FRIEND_BTN_SelectFriendCard
        {
            get
            {
                return Lan("UI_FRIEND_BTN_SelectFriendCard");
            }
        }
    public static string UI_FRIEND_BTN_Add_OK
        {
            get
            {
                return Lan("UI_FRIEND_BTN_Add_OK");
            }
        }
    /// <summary>
    /// UI_FRIEND_InputID and UI_FRIEND_YouFriendID are label keys, and these getters insert no ID.
    /// </summary>
    public static string UI_FRIEND_InputID
        {
            get
            {
                return Lan("UI_FRIEND_InputID");
            }
        }
    public static string UI_FRIEND_YouFriendID
        {
            get
            {
                return Lan("UI_FRIEND_YouFriendID");
            }
        }
    /// <summary>
    /// UI_FRIEND_Select_Confirm and UI_FRIEND_Select_friendCard use underscores between words, and
    /// the literals keep them exactly.
    /// </summary>
    public static string UI_FRIEND_Select_Confirm
        {
            get
            {
                return Lan("UI_FRIEND_Select_Confirm");
            }
        }
    public static string UI_FRIEND_BTN_REQ_addfriend
        {
            get
            {
                return Lan("UI_FRIEND_BTN_REQ_addfriend");
            }
        }
    public static string UI_FRIEND_addfriendValue
        {
            get
            {
                return Lan("UI_FRIEND_addfriendValue");
            }
        }
    public static string UI_FRIEND_Select_friendCard
        {
            get
            {
                return Lan("UI_FRIEND_Select_friendCard");
            }
        }
    /// <summary>
    /// The key "UI_FRIEND_FrinedReqList" is looked up exactly as spelled, so the table must use the
    /// same spelling.
    /// </summary>
    public static string UI_FRIEND_FrinedReqList
        {
            get
            {
                return Lan("UI_FRIEND_FrinedReqList");
            }
        }
    
    /// <summary>
    /// The UI_HUODONG_ texts are two independent keys fetched the same way as the others.
    /// </summary>
    public static string UI_HUODONG_CardType
        {
            get
            {
                return Lan("UI_HUODONG_CardType");
            }
        }
    public static string UI_HUODONG_Join
        {
            get
            {
                return Lan("UI_HUODONG_Join");
            }
        }
    /// <summary>
    /// UI_MessageBox_Cancel is separate from ConfirmExitNo, so editing one cancel-style text leaves
    /// the other as it was.
    /// </summary>
    public static string UI_MessageBox_Cancel
        {
            get
            {
                return Lan("UI_MessageBox_Cancel");
            }
        }
    public static string UI_MessageBox_Confirm_Ok
        {
            get
            {
                return Lan("UI_MessageBox_Confirm_Ok");
            }
        }
    
    /// <summary>
    /// The resource-production texts share the UI_RES_PRODUCE_ prefix only by naming. Each is
    /// looked up on its own, and nothing here groups or lists them.
    /// </summary>
    public static string UI_RES_PRODUCE_Battle_Info
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Battle_Info");
            }
        }
    /// <summary>
    /// Revenge and Title_Revenge are two entries, so the plain form and the title form can differ.
    /// </summary>
    public static string UI_RES_PRODUCE_Revenge
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Revenge");
            }
        }
    public static string UI_RES_PRODUCE_Fail
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Fail");
            }
        }
    public static string UI_RES_PRODUCE_Title_Revenge
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Title_Revenge");
            }
        }
    public static string UI_RES_PRODUCE_Title_Manage
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Title_Manage");
            }
        }
    public static string UI_RES_PRODUCE_UplevelInfo
        {
            get
            {
                return Lan("UI_RES_PRODUCE_UplevelInfo");
            }
        }
    /// <summary>
    /// UI_RES_PRODUCE_Total_limit keeps a lowercase limit in its literal, and the table key must
    /// match that case.
    /// </summary>
    public static string UI_RES_PRODUCE_Total_limit
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Total_limit");
            }
        }
    public static string UI_RES_PRODUCE_Rate
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Rate");
            }
        }
    public static string UI_RES_PRODUCE_Manage_Open
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Manage_Open");
            }
        }
    public static string UI_RES_PRODUCE_Open_Des
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Open_Des");
            }
        }
    public static string UI_RES_PRODUCE_Open_Pay_Info
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Open_Pay_Info");
            }
        }
    /// <summary>
    /// UI_RES_PRODUCE_Begin_Fight is separate from UI_BUZHEN_BTN_begin and ToBattle, so each
    /// caption has its own key.
    /// </summary>
    public static string UI_RES_PRODUCE_Begin_Fight
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Begin_Fight");
            }
        }
    public static string UI_RES_PRODUCE_Change_Target
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Change_Target");
            }
        }
    /// <summary>
    /// The last getter follows the same single-call pattern; no amount to pay is filled in here.
    /// </summary>
    public static string UI_RES_PRODUCE_Need_Pay
        {
            get
            {
                return Lan("UI_RES_PRODUCE_Need_Pay");
            }
        }
}
