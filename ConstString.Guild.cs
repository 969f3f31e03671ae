public static partial class ConstString
{
    #region BuZhen
    /// <summary>
    /// Each property here is a read-only static getter with no backing field. Every read calls Lan
    /// with a string literal that matches the property's own name and returns that result
    /// unchanged. Nothing is cached in this class, so a caller gets whatever Lan yields at the
    /// moment of that read. The literal, not the identifier, is the key Lan receives. Renaming the
    /// property while leaving its literal alone keeps the same lookup, and editing the literal
    /// changes the lookup even if the property name stays.
    /// </summary>
    public static string UI_Buzhen_Weapon { get { return Lan("UI_Buzhen_Weapon"); } }
    #endregion

    #region Item
    /// <summary>
    /// The RT_ prefix is part of the key text itself; the getter adds no prefix, so Lan receives
    /// exactly "RT_GoldKey". Because ConstString is declared partial, every member name must be
    /// unique across all declarations of the class. A new property that repeats an existing name
    /// fails to compile, even if its key differs.
    /// </summary>
    public static string RT_GoldKey { get { return Lan("RT_GoldKey"); } }
    public static string RT_SilverKey { get { return Lan("RT_SilverKey"); } }
    public static string RT_Weapon { get { return Lan("RT_Weapon"); } }
    /// <summary>
    /// RT_Weapon and RT_WeaponItem are two separate lookups with distinct keys. Neither getter
    /// reads the other, so changing one key leaves the other property's result unaffected.
    /// </summary>
    public static string RT_WeaponItem { get { return Lan("RT_WeaponItem"); } }
    #endregion

    #region Alert
    /// <summary>
    /// The #region names only fold text in editors and do not compile into anything. Moving a
    /// property between regions changes neither its key nor its behaviour.
    /// </summary>
    public static string UI_Zhanli_LevelUp { get { return Lan("UI_Zhanli_LevelUp"); } }
    public static string UI_Junlin_Limit { get { return Lan("UI_Junlin_Limit"); } }
    /// <summary>
    /// Lan receives this literal exactly as written, in upper case and with this spelling. Any edit
    /// to either the spelling or the capitalization is a different key.
    /// </summary>
    public static string UI_NOT_ENOUTH { get { return Lan("UI_NOT_ENOUTH"); } }
    public static string UI_REFRESH { get { return Lan("UI_REFRESH"); } }
    #endregion

    #region SMarket
    /// <summary>
    /// Each getter in this group is evaluated lazily, only when read. A screen that reads a
    /// property once and stores the string keeps that stored text; it does not see a different
    /// result that Lan might later return for the same key.
    /// </summary>
    public static string UI_GOODS_LIST { get { return Lan("UI_GOODS_LIST"); } }
    public static string UI_Need_zhanli { get { return Lan("UI_Need_zhanli"); } }
    public static string UI_Left { get { return Lan("UI_Left"); } }
    public static string UI_Smarket_Buy_Confirm { get { return Lan("UI_Smarket_Buy_Confirm"); } }
    public static string UI_Smarket_Refresh_Confirm { get { return Lan("UI_Smarket_Refresh_Confirm"); } }
    /// <summary>
    /// UI_Chat_StartTalk sits in the SMarket region, but region placement has no effect. It is
    /// looked up the same way as every other property, by passing its own name as the key.
    /// </summary>
    public static string UI_Chat_StartTalk { get { return Lan("UI_Chat_StartTalk"); } }
    public static string UI_Smarket_RewardTitle { get { return Lan("UI_Smarket_RewardTitle"); } }
    #endregion

    #region CupTeam
    /// <summary>
    /// This region holds one property, so its key is the only lookup the group performs. Adding
    /// another key means adding another getter of the same one-line shape.
    /// </summary>
    public static string UI_CupTeam_RewardTitle { get { return Lan("UI_CupTeam_RewardTitle"); } }
    #endregion

    #region WeaponForge
    /// <summary>
    /// Like every getter here, this one takes no arguments. Any value a caller places into the
    /// returned text has to be added by the caller after the read, because the getter only forwards
    /// Lan's result.
    /// </summary>
    public static string UI_WeaponDecompose { get { return Lan("UI_WeaponDecompose"); } }
    #endregion

    #region Ranking
    /// <summary>
    /// In the Ranking group, the keys from WaitingForMessage to EmptyRank carry no UI_ prefix.
    /// Since the getter passes the literal unchanged, those lookups use the bare words as their
    /// keys.
    /// </summary>
    public static string UI_RankCurNum { get { return Lan("UI_RankCurNum"); } }
    public static string UI_RankingResetTime { get { return Lan("UI_RankingResetTime"); } }
    public static string UI_RankingCurRank { get { return Lan("UI_RankingCurRank"); } }
    /// <summary>
    /// WaitingForMessage is declared in the Ranking region. Its name and key are the same string,
    /// which holds for every property in the class body shown.
    /// </summary>
    public static string WaitingForMessage { get { return Lan("WaitingForMessage"); } }
    public static string OutOfRank { get { return Lan("OutOfRank"); } }
    public static string UnReset { get { return Lan("UnReset"); } }
    public static string EmptyRank { get { return Lan("EmptyRank"); } }
    #endregion

    #region CompetitorArena
    /// <summary>
    /// One getter forms the whole region. Its key is long and mixed-case, and Lan receives it
    /// character for character.
    /// </summary>
    public static string UI_Competitor_Battle_Info { get { return Lan("UI_Competitor_Battle_Info"); } }
    #endregion

    #region Guild
    /// <summary>
    /// The Guild region is the largest block. Its properties do not depend on each other and run in
    /// no particular order; each read is one independent call to Lan. Inserting or removing a
    /// property anywhere in the block leaves the rest untouched.
    /// </summary>
    public static string UI_Guild_List { get { return Lan("UI_Guild_List"); } }
    public static string UI_Guild_Name { get { return Lan("UI_Guild_Name"); } }
    public static string UI_Guild_Rank { get { return Lan("UI_Guild_Rank"); } }
    public static string UI_Guild_Desc { get { return Lan("UI_Guild_Desc"); } }
    public static string UI_Guild_Level { get { return Lan("UI_Guild_Level"); } }
    public static string UI_Guild_Leader { get { return Lan("UI_Guild_Leader"); } }
    public static string UI_Guild_Member { get { return Lan("UI_Guild_Member"); } }
    public static string UI_Guild_Zhanli { get { return Lan("UI_Guild_Zhanli"); } }
    public static string UI_Guild_Notice { get { return Lan("UI_Guild_Notice"); } }
    public static string UI_Guild_News { get { return Lan("UI_Guild_News"); } }
    public static string UI_Guild_CurExp { get { return Lan("UI_Guild_CurExp"); } }
    public static string UI_Guild_Tech { get { return Lan("UI_Guild_Tech"); } }
    public static string UI_Guild_Apply { get { return Lan("UI_Guild_Apply"); } }
    public static string UI_Guild_CancelApply { get { return Lan("UI_Guild_CancelApply"); } }
    public static string UI_Guild_DoApply { get { return Lan("UI_Guild_DoApply"); } }
    public static string UI_Guild_DoCancelApply { get { return Lan("UI_Guild_DoCancelApply"); } }
    /// <summary>
    /// The Msg_ keys form a loose family only by naming convention. No code here treats them as a
    /// group, iterates them, or checks that they exist.
    /// </summary>
    public static string UI_Guild_Msg_NOT_EXIST { get { return Lan("UI_Guild_Msg_NOT_EXIST"); } }
    public static string UI_Guild_Msg_Full { get { return Lan("UI_Guild_Msg_Full"); } }
    public static string UI_Guild_Msg_Passed { get { return Lan("UI_Guild_Msg_Passed"); } }
    public static string UI_Guild_Msg_CreateGuildSucceed { get { return Lan("UI_Guild_Msg_CreateGuildSucceed"); } }
    public static string UI_Guild_Msg_InvalidName { get { return Lan("UI_Guild_Msg_InvalidName"); } }
    public static string UI_Guild_Msg_FormatName { get { return Lan("UI_Guild_Msg_FormatName"); } }
    public static string UI_Guild_Msg_SensitiveName { get { return Lan("UI_Guild_Msg_SensitiveName"); } }
    /// <summary>
    /// UI_Guild_Msg_CreateConfirm and UI_Guild_Msg_EnterConfirm are separate keys with no shared
    /// state. A caller that needs both reads each property, which makes two Lan calls.
    /// </summary>
    public static string UI_Guild_Msg_CreateConfirm { get { return Lan("UI_Guild_Msg_CreateConfirm"); } }
    public static string UI_Guild_Msg_EnterConfirm { get { return Lan("UI_Guild_Msg_EnterConfirm"); } }
    public static string UI_Guild_LimitMember { get { return Lan("UI_Guild_LimitMember"); } }
    public static string UI_Guild_LimitTech { get { return Lan("UI_Guild_LimitTech"); } }
    public static string UI_Guild_CurContribute { get { return Lan("UI_Guild_CurContribute"); } }
    public static string UI_Guild_CostDonation { get { return Lan("UI_Guild_CostDonation"); } }
    public static string UI_Guild_GetDonation { get { return Lan("UI_Guild_GetDonation"); } }
    public static string UI_Guild_CannotDonation { get { return Lan("UI_Guild_CannotDonation"); } }
    public static string UI_Guild_HasDonation { get { return Lan("UI_Guild_HasDonation"); } }
    public static string UI_Guild_DonationSuccess { get { return Lan("UI_Guild_DonationSuccess"); } }
    public static string UI_Guild_ConfirmDonation { get { return Lan("UI_Guild_ConfirmDonation"); } }
    public static string UI_Guild_LevelTop { get { return Lan("UI_Guild_LevelTop"); } }
    public static string UI_Guild_News_Donation { get { return Lan("UI_Guild_News_Donation"); } }
    /// <summary>
    /// UI_Guild_DisConfirm01 and UI_Guild_DisConfirm02 are two distinct getters. Neither property
    /// joins or orders them, so any combining or sequencing of the two strings happens at the call
    /// site.
    /// </summary>
    public static string UI_Guild_DisConfirm01 { get { return Lan("UI_Guild_DisConfirm01"); } }
    public static string UI_Guild_DisConfirm02 { get { return Lan("UI_Guild_DisConfirm02"); } }
    public static string UI_Guild_DissolveSuccess { get { return Lan("UI_Guild_DissolveSuccess"); } }
    /// <summary>
    /// Content_Err01 to Content_Err03 are three fixed properties and not an indexed list. A caller
    /// choosing one by a number must map that number to the matching property itself.
    /// </summary>
    public static string UI_Guild_Content_Err01 { get { return Lan("UI_Guild_Content_Err01"); } }
    public static string UI_Guild_Content_Err02 { get { return Lan("UI_Guild_Content_Err02"); } }
    public static string UI_Guild_Content_Err03 { get { return Lan("UI_Guild_Content_Err03"); } }
    public static string UI_Guild_NoticeModifDone { get { return Lan("UI_Guild_NoticeModifDone"); } }
    public static string UI_Guild_DescModifDone { get { return Lan("UI_Guild_DescModifDone"); } }
    public static string UI_Guild_LimitChar01 { get { return Lan("UI_Guild_LimitChar01"); } }
    public static string UI_Guild_LimitChar02 { get { return Lan("UI_Guild_LimitChar02"); } }
    public static string UI_Guild_Cancel_Applied { get { return Lan("UI_Guild_Cancel_Applied"); } }
    public static string UI_Guild_PassedOther { get { return Lan("UI_Guild_PassedOther"); } }
    public static string UI_Guild_PassedAlready { get { return Lan("UI_Guild_PassedAlready"); } }
    public static string UI_Guild_Apply_Pass { get { return Lan("UI_Guild_Apply_Pass"); } }
    public static string UI_Guild_Apply_Passed { get { return Lan("UI_Guild_Apply_Passed"); } }
    public static string UI_Guild_Apply_Success { get { return Lan("UI_Guild_Apply_Success"); } }
    public static string UI_Guild_RefuseAllConfirm { get { return Lan("UI_Guild_RefuseAllConfirm"); } }
    /// <summary>
    /// Tech names 01 to 04 and tech descriptions 01 to 04 are eight independent properties with
    /// two-digit numeric suffixes. There is no indexer or array, so a fifth tech entry needs two
    /// new getters, with keys UI_GuildTechName05 and UI_GuildTechDesc05 written out in full.
    /// </summary>
    public static string UI_GuildTechName01 { get { return Lan("UI_GuildTechName01"); } }
    public static string UI_GuildTechName02 { get { return Lan("UI_GuildTechName02"); } }
    public static string UI_GuildTechName03 { get { return Lan("UI_GuildTechName03"); } }
    public static string UI_GuildTechName04 { get { return Lan("UI_GuildTechName04"); } }
    public static string UI_GuildTechDesc01 { get { return Lan("UI_GuildTechDesc01"); } }
    public static string UI_GuildTechDesc02 { get { return Lan("UI_GuildTechDesc02"); } }
    public static string UI_GuildTechDesc03 { get { return Lan("UI_GuildTechDesc03"); } }
    public static string UI_GuildTechDesc04 { get { return Lan("UI_GuildTechDesc04"); } }
    /// <summary>
    /// UI_GuildTechCur, UI_GuildTechNext and UI_GuildTechMaxLevel follow the same UI_GuildTech
    /// prefix as the numbered names, without the underscore that UI_Guild_ keys use. Each literal
    /// is passed exactly as spelled.
    /// </summary>
    public static string UI_GuildTechCur { get { return Lan("UI_GuildTechCur"); } }
    public static string UI_GuildTechNext { get { return Lan("UI_GuildTechNext"); } }
    public static string UI_GuildTechMaxLevel { get { return Lan("UI_GuildTechMaxLevel"); } }


    /// <summary>
    /// The key UI_GuildJoinNum has no underscore between Guild and JoinNum. The key text must match
    /// that form exactly for the lookup to use it.
    /// </summary>
    public static string UI_GuildJoinNum { get { return Lan("UI_GuildJoinNum"); } }

    /// <summary>
    /// The numbered series differ in length. There are activity times 01 and 02 but activity
    /// descriptions 01 to 05. Code that pairs a time with a description by index cannot rely on
    /// both series having the same count.
    /// </summary>
    public static string UI_GuildActivityTime01 { get { return Lan("UI_GuildActivityTime01"); } }
    public static string UI_GuildActivityDesc01 { get { return Lan("UI_GuildActivityDesc01"); } }
    public static string UI_GuildActivityTime02 { get { return Lan("UI_GuildActivityTime02"); } }
    public static string UI_GuildActivityDesc02 { get { return Lan("UI_GuildActivityDesc02"); } }
    public static string UI_GuildActivityDesc03 { get { return Lan("UI_GuildActivityDesc03"); } }
    public static string UI_GuildActivityDesc04 { get { return Lan("UI_GuildActivityDesc04"); } }
    public static string UI_GuildActivityDesc05 { get { return Lan("UI_GuildActivityDesc05"); } }
    public static string UI_GuildActivityNews { get { return Lan("UI_GuildActivityNews"); } }
    /// <summary>
    /// Post names 01 to 03 are three separate getters. Selecting one by number is the caller's job,
    /// and an index outside 1 to 3 has no matching property here.
    /// </summary>
    public static string UI_GuildPostName01 { get { return Lan("UI_GuildPostName01"); } }
    public static string UI_GuildPostName02 { get { return Lan("UI_GuildPostName02"); } }
    public static string UI_GuildPostName03 { get { return Lan("UI_GuildPostName03"); } }
    public static string UI_GuildVisitDesc { get { return Lan("UI_GuildVisitDesc"); } }
    /// <summary>
    /// Visit errors 01 to 04 are fixed, individually named properties. Adding a fifth requires a
    /// new getter whose property name and key literal are both written as UI_GuildVisitErr05.
    /// </summary>
    public static string UI_GuildVisitErr01 { get { return Lan("UI_GuildVisitErr01"); } }
    public static string UI_GuildVisitErr02 { get { return Lan("UI_GuildVisitErr02"); } }
    public static string UI_GuildVisitErr03 { get { return Lan("UI_GuildVisitErr03"); } }
    public static string UI_GuildVisitErr04 { get { return Lan("UI_GuildVisitErr04"); } }
    /// <summary>
    /// The exile error series is split across the region. Keys 01 and 02 are here, 03 and 04 follow
    /// UI_Guild_CannotBeSelf further down, and 05 and 06 come after UI_Guild_Exist_Name. Anyone
    /// scanning for the next free number has to check all three places.
    /// </summary>
    public static string UI_GuildExileErr01 { get { return Lan("UI_GuildExileErr01"); } }
    public static string UI_GuildExileErr02 { get { return Lan("UI_GuildExileErr02"); } }
    public static string UI_Guild_DoSuccess { get { return Lan("UI_Guild_DoSuccess"); } }
    /// <summary>
    /// Member notices 01 to 05 are five separate keys, each read through its own getter and its own
    /// Lan call.
    /// </summary>
    public static string UI_Guild_MemberNotice01 { get { return Lan("UI_Guild_MemberNotice01"); } }
    public static string UI_Guild_MemberNotice02 { get { return Lan("UI_Guild_MemberNotice02"); } }
    public static string UI_Guild_MemberNotice03 { get { return Lan("UI_Guild_MemberNotice03"); } }
    public static string UI_Guild_MemberNotice04 { get { return Lan("UI_Guild_MemberNotice04"); } }
    public static string UI_Guild_MemberNotice05 { get { return Lan("UI_Guild_MemberNotice05"); } }
    public static string UI_Guild_EnterNotice { get { return Lan("UI_Guild_EnterNotice"); } }

    /// <summary>
    /// UI_Guild_RewardTitle uses the same RewardTitle suffix as the SMarket and CupTeam reward
    /// titles. They are still three distinct keys and do not share one lookup.
    /// </summary>
    public static string UI_Guild_RewardTitle { get { return Lan("UI_Guild_RewardTitle"); } }
    public static string UI_Guild_PickFirst { get { return Lan("UI_Guild_PickFirst"); } }
    /// <summary>
    /// Cornucopia notices 01 to 04 are here, and notice 05 appears later, after
    /// UI_Guild_ApplyErr01. The numbering stays continuous even though the declarations are split.
    /// </summary>
    public static string UI_Guild_CornucopiaNotice01 { get { return Lan("UI_Guild_CornucopiaNotice01"); } }
    public static string UI_Guild_CornucopiaNotice02 { get { return Lan("UI_Guild_CornucopiaNotice02"); } }
    public static string UI_Guild_CornucopiaNotice03 { get { return Lan("UI_Guild_CornucopiaNotice03"); } }
    public static string UI_Guild_CornucopiaNotice04 { get { return Lan("UI_Guild_CornucopiaNotice04"); } }

    /// <summary>
    /// UI_Chat_World and UI_Chat_Guild sit in the Guild region. Placement changes nothing about how
    /// they are resolved, which is still one Lan call with the property name as key.
    /// </summary>
    public static string UI_Chat_World { get { return Lan("UI_Chat_World"); } }
    public static string UI_Chat_Guild { get { return Lan("UI_Chat_Guild"); } }

    public static string UI_Guild_Limit { get { return Lan("UI_Guild_Limit"); } }
    public static string UI_Guild_NotJoin { get { return Lan("UI_Guild_NotJoin"); } }
    public static string UI_Guild_Quit { get { return Lan("UI_Guild_Quit"); } }
    public static string UI_Guild_QuitConfirm { get { return Lan("UI_Guild_QuitConfirm"); } }
    public static string UI_Guild_TotalContribute { get { return Lan("UI_Guild_TotalContribute"); } }
    public static string UI_Guild_BeVisit { get { return Lan("UI_Guild_BeVisit"); } }
    /// <summary>
    /// UI_Guild_DontVisitYourSelf and UI_Guild_CannotBeSelf are separate keys. Choosing which one
    /// to show is left entirely to the caller.
    /// </summary>
    public static string UI_Guild_DontVisitYourSelf { get { return Lan("UI_Guild_DontVisitYourSelf"); } }
    public static string UI_Guild_CannotBeSelf { get { return Lan("UI_Guild_CannotBeSelf"); } }
    public static string UI_GuildExileErr03 { get { return Lan("UI_GuildExileErr03"); } }
    public static string UI_GuildExileErr04 { get { return Lan("UI_GuildExileErr04"); } }
    public static string UI_GuildBeKick { get { return Lan("UI_GuildBeKick"); } }
    public static string UI_GuildMemberOnline { get { return Lan("UI_GuildMemberOnline"); } }
    public static string UI_GuildApplyMsg01 { get { return Lan("UI_GuildApplyMsg01"); } }
    public static string UI_GuildApplyMsg02 { get { return Lan("UI_GuildApplyMsg02"); } }
    public static string UI_Guild_NoGuild { get { return Lan("UI_Guild_NoGuild"); } }
    public static string UI_Guild_GuildIsFull { get { return Lan("UI_Guild_GuildIsFull"); } }
    public static string UI_Guild_ApplyAlready { get { return Lan("UI_Guild_ApplyAlready"); } }
    /// <summary>
    /// Lan receives this literal exactly as it is spelled here. Changing it alters the key that is
    /// looked up.
    /// </summary>
    public static string UI_Guild_LeardLimit { get { return Lan("UI_Guild_LeardLimit"); } }
    public static string UI_Guild_DoFail { get { return Lan("UI_Guild_DoFail"); } }
    public static string UI_Guild_LeaveScene { get { return Lan("UI_Guild_LeaveScene"); } }
    public static string UI_Guild_DefaultNotice01 { get { return Lan("UI_Guild_DefaultNotice01"); } }
    public static string UI_Guild_DefaultNotice02 { get { return Lan("UI_Guild_DefaultNotice02"); } }
    public static string UI_Guild_Privilege { get { return Lan("UI_Guild_Privilege"); } }
    public static string UI_Guild_PromoteErr01 { get { return Lan("UI_Guild_PromoteErr01"); } }
    public static string UI_Guild_PromoteErr02 { get { return Lan("UI_Guild_PromoteErr02"); } }
    public static string UI_Guild_ApplyErr01 { get { return Lan("UI_Guild_ApplyErr01"); } }
    public static string UI_Guild_CornucopiaNotice05 { get { return Lan("UI_Guild_CornucopiaNotice05"); } }
    /// <summary>
    /// The News_Format keys here run from 02 to 04. Like every getter, they return Lan's result as
    /// is, and any formatting arguments are applied by the caller.
    /// </summary>
    public static string UI_Guild_News_Format02 { get { return Lan("UI_Guild_News_Format02"); } }
    public static string UI_Guild_News_Format03 { get { return Lan("UI_Guild_News_Format03"); } }
    public static string UI_Guild_News_Format04 { get { return Lan("UI_Guild_News_Format04"); } }
    public static string UI_Guild_HasDonationErr01 { get { return Lan("UI_Guild_HasDonationErr01"); } }
    public static string UI_Guild_ContributeName { get { return Lan("UI_Guild_ContributeName"); } }
    public static string UI_Guild_Exist_Name { get { return Lan("UI_Guild_Exist_Name"); } }
    public static string UI_GuildExileErr05 { get { return Lan("UI_GuildExileErr05"); } }
    public static string UI_GuildExileErr06 { get { return Lan("UI_GuildExileErr06"); } }
    /// <summary>
    /// UI_GuildApplied and UI_Guild_HasApplyAlready, declared a few lines apart, are distinct keys
    /// with different separators. Each must be referenced through its own property.
    /// </summary>
    public static string UI_GuildApplied { get { return Lan("UI_GuildApplied"); } }
    public static string UI_Guild_MemberFull { get { return Lan("UI_Guild_MemberFull"); } }
    public static string UI_Guild_AutoDis { get { return Lan("UI_Guild_AutoDis"); } }
    public static string UI_Guild_HasApplyAlready { get { return Lan("UI_Guild_HasApplyAlready"); } }
    /// <summary>
    /// Guild titles 01 to 09 are declared here, and 10 to 13 appear after Received further down.
    /// All use two-digit suffixes, so title 14 would be the key UI_Guild_Title14.
    /// </summary>
    public static string UI_Guild_Title01 { get { return Lan("UI_Guild_Title01"); } }
    public static string UI_Guild_Title02 { get { return Lan("UI_Guild_Title02"); } }
    public static string UI_Guild_Title03 { get { return Lan("UI_Guild_Title03"); } }
    public static string UI_Guild_Title04 { get { return Lan("UI_Guild_Title04"); } }
    public static string UI_Guild_Title05 { get { return Lan("UI_Guild_Title05"); } }
    public static string UI_Guild_Title06 { get { return Lan("UI_Guild_Title06"); } }
    public static string UI_Guild_Title07 { get { return Lan("UI_Guild_Title07"); } }
    public static string UI_Guild_Title08 { get { return Lan("UI_Guild_Title08"); } }
    public static string UI_Guild_Title09 { get { return Lan("UI_Guild_Title09"); } }
    /// <summary>
    /// Buttons 01 to 14 are declared here, and 15 to 20 follow Title13 lower down, which makes
    /// twenty button getters in all. Each one is a standalone call, and nothing checks the range of
    /// the series.
    /// </summary>
    public static string UI_Guild_Button01 { get { return Lan("UI_Guild_Button01"); } }
    public static string UI_Guild_Button02 { get { return Lan("UI_Guild_Button02"); } }
    public static string UI_Guild_Button03 { get { return Lan("UI_Guild_Button03"); } }
    public static string UI_Guild_Button04 { get { return Lan("UI_Guild_Button04"); } }
    public static string UI_Guild_Button05 { get { return Lan("UI_Guild_Button05"); } }
    public static string UI_Guild_Button06 { get { return Lan("UI_Guild_Button06"); } }
    public static string UI_Guild_Button07 { get { return Lan("UI_Guild_Button07"); } }
    public static string UI_Guild_Button08 { get { return Lan("UI_Guild_Button08"); } }
    public static string UI_Guild_Button09 { get { return Lan("UI_Guild_Button09"); } }
    public static string UI_Guild_Button10 { get { return Lan("UI_Guild_Button10"); } }
    public static string UI_Guild_Button11 { get { return Lan("UI_Guild_Button11"); } }
    public static string UI_Guild_Button12 { get { return Lan("UI_Guild_Button12"); } }
    public static string UI_Guild_Button13 { get { return Lan("UI_Guild_Button13"); } }
    public static string UI_Guild_Button14 { get { return Lan("UI_Guild_Button14"); } }
    /// <summary>
    /// The keys from Worth to Received carry no prefix even though they sit inside the Guild
    /// region. Lan receives the bare words, such as "Final8" or "Win".
    /// </summary>
    public static string Worth { get { return Lan("Worth"); } }
    public static string TeamSupport { get { return Lan("TeamSupport"); } }
    /// <summary>
    /// Final8, Final4, Final2 and Final are four separate keys. The digit is part of the literal,
    /// so Final8 and Final4 are different lookups and not one key with a parameter.
    /// </summary>
    public static string Final8 { get { return Lan("Final8"); } }
    public static string Final4 { get { return Lan("Final4"); } }
    public static string Final2 { get { return Lan("Final2"); } }
    public static string Final { get { return Lan("Final"); } }
    public static string Win { get { return Lan("Win"); } }
    public static string Lose { get { return Lan("Lose"); } }
    public static string OnGoing { get { return Lan("OnGoing"); } }
    public static string ServerBelong { get { return Lan("ServerBelong"); } }
    public static string LeftChallenge { get { return Lan("LeftChallenge"); } }
    /// <summary>
    /// Receive and Received are distinct keys that differ only by their last letter. Each getter
    /// passes its own literal.
    /// </summary>
    public static string Receive { get { return Lan("Receive"); } }
    public static string Received { get { return Lan("Received"); } }
    public static string UI_Guild_Title10 { get { return Lan("UI_Guild_Title10"); } }
    public static string UI_Guild_Title11 { get { return Lan("UI_Guild_Title11"); } }
    public static string UI_Guild_Title12 { get { return Lan("UI_Guild_Title12"); } }
    public static string UI_Guild_Title13 { get { return Lan("UI_Guild_Title13"); } }
    public static string UI_Guild_Button15 { get { return Lan("UI_Guild_Button15"); } }
    public static string UI_Guild_Button16 { get { return Lan("UI_Guild_Button16"); } }
    public static string UI_Guild_Button17 { get { return Lan("UI_Guild_Button17"); } }
    public static string UI_Guild_Button18 { get { return Lan("UI_Guild_Button18"); } }
    public static string UI_Guild_Button19 { get { return Lan("UI_Guild_Button19"); } }
    public static string UI_Guild_Button20 { get { return Lan("UI_Guild_Button20"); } }
    /// <summary>
    /// UI_Arena_CountNotEnough and UI_Chat_FriendList also sit in the Guild region. They resolve by
    /// their full literal names like all the others.
    /// </summary>
    public static string UI_Arena_CountNotEnough { get { return Lan("UI_Arena_CountNotEnough"); } }
    public static string UI_Chat_FriendList { get { return Lan("UI_Chat_FriendList"); } }
    public static string UI_Guild_Fight { get { return Lan("UI_Guild_Fight"); } }
    /// <summary>
    /// Lan receives the literal UI_Guild_Applyed_Max as spelled, so the key must be kept exactly in
    /// this form.
    /// </summary>
    public static string UI_Guild_Applyed_Max { get { return Lan("UI_Guild_Applyed_Max"); } }
    public static string UI_Guild_HasGuild { get { return Lan("UI_Guild_HasGuild"); } }
    public static string UI_Guild_MemberMax { get { return Lan("UI_Guild_MemberMax"); } }

    #endregion

    #region Chat
    /// <summary>
    /// The literal WeatherToChangeName is the key exactly as written, and the property name matches
    /// it.
    /// </summary>
    public static string WeatherToChangeName { get { return Lan("WeatherToChangeName"); } }
    #endregion

    #region CharInfo
    /// <summary>
    /// Character info titles 1 to 5 use single-digit suffixes without a leading zero, unlike the
    /// two-digit Guild series. A new sixth title would therefore be the key UI_Char_Info_Title6.
    /// </summary>
    public static string UI_Char_Info_Title1 { get { return Lan("UI_Char_Info_Title1"); } }
    public static string UI_Char_Info_Title2 { get { return Lan("UI_Char_Info_Title2"); } }
    public static string UI_Char_Info_Title3 { get { return Lan("UI_Char_Info_Title3"); } }
    public static string UI_Char_Info_Title4 { get { return Lan("UI_Char_Info_Title4"); } }
    public static string UI_Char_Info_Title5 { get { return Lan("UI_Char_Info_Title5"); } }
    /// <summary>
    /// PVPGuessPrompt, NotFindTarget, SaveSuccess and GuessQuery carry no UI_ prefix. They are
    /// looked up by their bare names.
    /// </summary>
    public static string PVPGuessPrompt { get { return Lan("PVPGuessPrompt"); } }
    public static string UI_Char_Info_DoSuccess { get { return Lan("UI_Char_Info_DoSuccess"); } }
    public static string NotFindTarget { get { return Lan("NotFindTarget"); } }
    public static string SaveSuccess { get { return Lan("SaveSuccess"); } }
    public static string GuessQuery { get { return Lan("GuessQuery"); } }
    #endregion

    #region SuperPVP
    /// <summary>
    /// This region contains a single getter, and its key is passed unchanged to Lan.
    /// </summary>
    public static string UI_SuperPVP_No_Ready { get { return Lan("UI_SuperPVP_No_Ready"); } }

    #endregion

    #region WarSituation
    /// <summary>
    /// Dragon, Tiger, Rosefinch and Redtortoise are four independent single-word keys. Nothing here
    /// orders them or ties them to numbers, so any mapping from a value to one of them is the
    /// caller's job.
    /// </summary>
    public static string Dragon { get { return Lan("Dragon"); } }
    public static string Tiger { get { return Lan("Tiger"); } }
    public static string Rosefinch { get { return Lan("Rosefinch"); } }
    public static string Redtortoise { get { return Lan("Redtortoise"); } }
    #endregion

    #region TuiTu
    /// <summary>
    /// One getter, with its key written in full.
    /// </summary>
    public static string UI_TuiTu_CleanResult { get { return Lan("UI_TuiTu_CleanResult"); } }

    #endregion

    #region GuildActivity
    /// <summary>
    /// UI_GuildActivity_Name sits in its own region apart from the Guild block. It is resolved in
    /// the same way.
    /// </summary>
    public static string UI_GuildActivity_Name { get { return Lan("UI_GuildActivity_Name"); } }
    #endregion

    #region War
    /// <summary>
    /// These keys are written in upper case. Because the getter forwards the literal unchanged, the
    /// upper-case spelling is the key text Lan receives.
    /// </summary>
    public static string UI_WARSITUATION_CANCHALL { get { return Lan("UI_WARSITUATION_CANCHALL"); } }
    public static string UI_WARSITUATION_VICTOR { get { return Lan("UI_WARSITUATION_VICTOR"); } }
    public static string UI_WARSITUATION_FAIL { get { return Lan("UI_WARSITUATION_FAIL"); } }
    public static string UI_WAR_OFFLINERECORD { get { return Lan("UI_WAR_OFFLINERECORD"); } }
    #endregion

    #region WarArmyTroop
    /// <summary>
    /// Guessing, Challenging and Resting each sit alone in one of three consecutive regions. Each
    /// is a bare single-word key with one Lan call per read.
    /// </summary>
    public static string Guessing { get { return Lan("Guessing"); } }
    #endregion

    #region WarArmyReady
    public static string Challenging { get { return Lan("Challenging"); } }
    #endregion

    #region WarArmyFight
    public static string Resting { get { return Lan("Resting"); } }
    #endregion

    #region FirstLogin
    /// <summary>
    /// Login talk contents 01 to 39 are thirty-nine individual getters with two-digit suffixes. A
    /// caller stepping through them must reference each property by name, because the class offers
    /// no way to fetch one by number.
    /// </summary>
    public static string UI_LoginTalk_Content01 { get { return Lan("UI_LoginTalk_Content01"); } }
    public static string UI_LoginTalk_Content02 { get { return Lan("UI_LoginTalk_Content02"); } }
    public static string UI_LoginTalk_Content03 { get { return Lan("UI_LoginTalk_Content03"); } }
    public static string UI_LoginTalk_Content04 { get { return Lan("UI_LoginTalk_Content04"); } }
    public static string UI_LoginTalk_Content05 { get { return Lan("UI_LoginTalk_Content05"); } }
    public static string UI_LoginTalk_Content06 { get { return Lan("UI_LoginTalk_Content06"); } }
    public static string UI_LoginTalk_Content07 { get { return Lan("UI_LoginTalk_Content07"); } }
    public static string UI_LoginTalk_Content08 { get { return Lan("UI_LoginTalk_Content08"); } }
    public static string UI_LoginTalk_Content09 { get { return Lan("UI_LoginTalk_Content09"); } }
    public static string UI_LoginTalk_Content10 { get { return Lan("UI_LoginTalk_Content10"); } }
    public static string UI_LoginTalk_Content11 { get { return Lan("UI_LoginTalk_Content11"); } }
    public static string UI_LoginTalk_Content12 { get { return Lan("UI_LoginTalk_Content12"); } }
    public static string UI_LoginTalk_Content13 { get { return Lan("UI_LoginTalk_Content13"); } }
    public static string UI_LoginTalk_Content14 { get { return Lan("UI_LoginTalk_Content14"); } }
    public static string UI_LoginTalk_Content15 { get { return Lan("UI_LoginTalk_Content15"); } }
    public static string UI_LoginTalk_Content16 { get { return Lan("UI_LoginTalk_Content16"); } }
    public static string UI_LoginTalk_Content17 { get { return Lan("UI_LoginTalk_Content17"); } }
    public static string UI_LoginTalk_Content18 { get { return Lan("UI_LoginTalk_Content18"); } }
    public static string UI_LoginTalk_Content19 { get { return Lan("UI_LoginTalk_Content19"); } }
    public static string UI_LoginTalk_Content20 { get { return Lan("UI_LoginTalk_Content20"); } }
    public static string UI_LoginTalk_Content21 { get { return Lan("UI_LoginTalk_Content21"); } }
    public static string UI_LoginTalk_Content22 { get { return Lan("UI_LoginTalk_Content22"); } }
    public static string UI_LoginTalk_Content23 { get { return Lan("UI_LoginTalk_Content23"); } }
    public static string UI_LoginTalk_Content24 { get { return Lan("UI_LoginTalk_Content24"); } }
    public static string UI_LoginTalk_Content25 { get { return Lan("UI_LoginTalk_Content25"); } }
    public static string UI_LoginTalk_Content26 { get { return Lan("UI_LoginTalk_Content26"); } }
    public static string UI_LoginTalk_Content27 { get { return Lan("UI_LoginTalk_Content27"); } }
    public static string UI_LoginTalk_Content28 { get { return Lan("UI_LoginTalk_Content28"); } }
    public static string UI_LoginTalk_Content29 { get { return Lan("UI_LoginTalk_Content29"); } }
    public static string UI_LoginTalk_Content30 { get { return Lan("UI_LoginTalk_Content30"); } }
    public static string UI_LoginTalk_Content31 { get { return Lan("UI_LoginTalk_Content31"); } }
    public static string UI_LoginTalk_Content32 { get { return Lan("UI_LoginTalk_Content32"); } }
    public static string UI_LoginTalk_Content33 { get { return Lan("UI_LoginTalk_Content33"); } }
    public static string UI_LoginTalk_Content34 { get { return Lan("UI_LoginTalk_Content34"); } }
    public static string UI_LoginTalk_Content35 { get { return Lan("UI_LoginTalk_Content35"); } }
    public static string UI_LoginTalk_Content36 { get { return Lan("UI_LoginTalk_Content36"); } }
    public static string UI_LoginTalk_Content37 { get { return Lan("UI_LoginTalk_Content37"); } }
    public static string UI_LoginTalk_Content38 { get { return Lan("UI_LoginTalk_Content38"); } }
    /// <summary>
    /// This is the last entry of the login series. A fortieth line would need a new property whose
    /// literal is UI_LoginTalk_Content40, and the name must not already exist in any declaration of
    /// ConstString.
    /// </summary>
    public static string UI_LoginTalk_Content39 { get { return Lan("UI_LoginTalk_Content39"); } }
    #endregion
}
