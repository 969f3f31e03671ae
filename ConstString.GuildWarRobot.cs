/*
 * Supplies display text for guild-war screens and for a second group of robot, unit, weapon,
 * login, challenge and inscription screens by handing one fixed key string to Lan per property and
 * returning Lan's string result unchanged. Every getter here is a one-line wrapper whose key
 * literal matches the property's own name, so callers reach each entry through a named,
 * compile-checked member instead of a raw literal. Nothing is stored: each read calls Lan again,
 * and any handling of an absent key or a null result belongs to Lan alone. The properties share no
 * state and need no call order, and the two regions only group declarations for the editor without
 * changing behaviour.
 */
using UnityEngine;


public static partial class ConstString {



    #region UI_GuildWar

    /// <summary>
    /// Every entry below has this shape: a static get-only property with no backing field whose
    /// getter passes one string literal to Lan. Because these are properties and not const fields,
    /// none of them can serve as a switch case label, an attribute argument or an
    /// optional-parameter default, since those places require compile-time constants.
    /// </summary>
    public static string UI_GuildWar_Rank {
        get {
            // The literal is what selects the text, and the property name is only the C# handle
            // for it. Renaming the property leaves lookups unchanged, while editing the literal
            // points the getter at a different entry. Lan receives the literal exactly as written
            // here, with its case and spelling.
            return Lan("UI_GuildWar_Rank");
        }
    }

    public static string UI_GuildWar_Leader {
        get {
            return Lan("UI_GuildWar_Leader");
        }
    }

    /// <summary>
    /// State01 through State04 are four independent properties. Nothing in these getters links the
    /// digits in a name to any numeric value, so each label is reached only by naming its own
    /// property.
    /// </summary>
    public static string UI_GuildWar_State01 {
        get {
            return Lan("UI_GuildWar_State01");
        }
    }

    public static string UI_GuildWar_State02 {
        get {
            return Lan("UI_GuildWar_State02");
        }
    }

    public static string UI_GuildWar_State03 {
        get {
            return Lan("UI_GuildWar_State03");
        }
    }

    public static string UI_GuildWar_State04 {
        get {
            return Lan("UI_GuildWar_State04");
        }
    }

    public static string UI_GuildWar_EndBid {
        get {
            return Lan("UI_GuildWar_EndBid");
        }
    }

    /// <summary>
    /// Notice01 to Notice03 continue as Notice04 to Notice06 a few properties further down.
    /// Declaration order has no effect on lookup, because each getter carries its own complete key.
    /// </summary>
    public static string UI_GuildWar_Notice01 {
        get {
            return Lan("UI_GuildWar_Notice01");
        }
    }

    public static string UI_GuildWar_Notice02 {
        get {
            return Lan("UI_GuildWar_Notice02");
        }
    }

    public static string UI_GuildWar_Notice03 {
        get {
            return Lan("UI_GuildWar_Notice03");
        }
    }

    /// <summary>
    /// Lan is handed this literal character for character. A getter that is changed to a
    /// similar-looking spelling would request a different entry, and the compiler cannot catch
    /// that.
    /// </summary>
    public static string UI_GuildWar_Ticekt {
        get {
            return Lan("UI_GuildWar_Ticekt");
        }
    }

    /// <summary>
    /// ConfirmBtn here and ConfirmBtn01 further down send different literals, so each names its own
    /// entry. Editing one never changes what the other returns.
    /// </summary>
    public static string UI_GuildWar_ConfirmBtn {
        get {
            return Lan("UI_GuildWar_ConfirmBtn");
        }
    }

    public static string UI_GuildWar_Notice04 {
        get {
            return Lan("UI_GuildWar_Notice04");
        }
    }

    public static string UI_GuildWar_Notice05 {
        get {
            return Lan("UI_GuildWar_Notice05");
        }
    }

    public static string UI_GuildWar_Notice06 {
        get {
            return Lan("UI_GuildWar_Notice06");
        }
    }

    public static string UI_GuildWar_JoinContidition {
        get {
            return Lan("UI_GuildWar_JoinContidition");
        }
    }

    public static string UI_GuildWar_JoinBattle {
        get {
            return Lan("UI_GuildWar_JoinBattle");
        }
    }

    public static string UI_GuildWar_State {
        get {
            return Lan("UI_GuildWar_State");
        }
    }

    public static string UI_GuildWar_WatchBattle {
        get {
            return Lan("UI_GuildWar_WatchBattle");
        }
    }

    /// <summary>
    /// Keys without the GuildWar prefix, such as this one and a few others below, also sit in the
    /// UI_GuildWar region. The region is an editor grouping only and places no rule on which keys
    /// may live inside it.
    /// </summary>
    public static string UI_Card_Filter_Use {
        get {
            return Lan("UI_Card_Filter_Use");
        }
    }

    public static string UI_GuildInfo_Ticekt {
        get {
            return Lan("UI_GuildInfo_Ticekt");
        }
    }

    public static string UI_GuildWar_ConfirmBtn01 {
        get {
            return Lan("UI_GuildWar_ConfirmBtn01");
        }
    }

    /// <summary>
    /// NewsInfo01 through NewsInfo09 are nine consecutive keys, each its own property. Adding a
    /// tenth means declaring a new getter with its own literal, since no loop or index produces
    /// these names.
    /// </summary>
    public static string UI_GuildWar_NewsInfo01 {
        get {
            return Lan("UI_GuildWar_NewsInfo01");
        }
    }

    public static string UI_GuildWar_NewsInfo02 {
        get {
            return Lan("UI_GuildWar_NewsInfo02");
        }
    }

    public static string UI_GuildWar_NewsInfo03 {
        get {
            return Lan("UI_GuildWar_NewsInfo03");
        }
    }

    public static string UI_GuildWar_NewsInfo04 {
        get {
            return Lan("UI_GuildWar_NewsInfo04");
        }
    }

    public static string UI_GuildWar_NewsInfo05 {
        get {
            return Lan("UI_GuildWar_NewsInfo05");
        }
    }

    public static string UI_GuildWar_NewsInfo06 {
        get {
            return Lan("UI_GuildWar_NewsInfo06");
        }
    }

    public static string UI_GuildWar_NewsInfo07 {
        get {
            return Lan("UI_GuildWar_NewsInfo07");
        }
    }

    public static string UI_GuildWar_NewsInfo08 {
        get {
            return Lan("UI_GuildWar_NewsInfo08");
        }
    }

    public static string UI_GuildWar_NewsInfo09 {
        get {
            return Lan("UI_GuildWar_NewsInfo09");
        }
    }

    public static string UI_GuildWar_Level {
        get {
            return Lan("UI_GuildWar_Level");
        }
    }

    public static string UI_GuildWar_Server {
        get {
            return Lan("UI_GuildWar_Server");
        }
    }

    public static string UI_NameWithKuang {
        get {
            return Lan("UI_NameWithKuang");
        }
    }

    public static string UI_GuildWar_DoBid_Confirm {
        get {
            return Lan("UI_GuildWar_DoBid_Confirm");
        }
    }

    public static string UI_GuildWar_DoBid_NotEnough {
        get {
            return Lan("UI_GuildWar_DoBid_NotEnough");
        }
    }

    /// <summary>
    /// Numbering styles differ between series: State01 and Notice04 use a leading zero, while
    /// Info_1 uses an underscore and no zero. A key literal must repeat the exact style of its
    /// property, because strings that differ by an underscore or a leading zero are different keys.
    /// </summary>
    public static string UI_GuildWar_Info_1 {
        get {
            return Lan("UI_GuildWar_Info_1");
        }
    }

    public static string UI_GuildWar_Info_2 {
        get {
            return Lan("UI_GuildWar_Info_2");
        }
    }

    public static string UI_GuildWar_Info_3 {
        get {
            return Lan("UI_GuildWar_Info_3");
        }
    }

    public static string UI_GuildWar_Info_4 {
        get {
            return Lan("UI_GuildWar_Info_4");
        }
    }

    public static string UI_GuildWar_Info_5 {
        get {
            return Lan("UI_GuildWar_Info_5");
        }
    }

    public static string UI_GuildWar_Info_6 {
        get {
            return Lan("UI_GuildWar_Info_6");
        }
    }

    public static string UI_GuildWar_WatchNotStart {
        get {
            return Lan("UI_GuildWar_WatchNotStart");
        }
    }

    public static string UI_GuildWar_Troops_Count {
        get {
            return Lan("UI_GuildWar_Troops_Count");
        }
    }

    public static string UI_WorldCup_Desc {
        get {
            return Lan("UI_WorldCup_Desc");
        }
    }

    public static string UI_LotWeaponDesc01 {
        get {
            return Lan("UI_LotWeaponDesc01");
        }
    }

    // 攻略时：{0}
    public static string UI_ConquereTime{
        // The getter applies no formatting, so any placeholder in the text comes back as it is.
        // Filling it, for example through string.Format with one argument, is left to the caller.
        get {
            return Lan("UI_ConquereTime");
        }
    }

    public static string UI_MWeapon_Filter_Level {
        get {
            return Lan("UI_MWeapon_Filter_Level");
        }
    }

    /// <summary>
    /// Occupy, Occupy_Lost and Occupy_Success are three separate keys. None of the getters derives
    /// its text from another, so a shared prefix implies no shared text.
    /// </summary>
    public static string UI_GuildWar_Occupy {
        get {
            return Lan("UI_GuildWar_Occupy");
        }
    }

    public static string UI_GuildWar_Occupy_Lost {
        get {
            return Lan("UI_GuildWar_Occupy_Lost");
        }
    }

    public static string UI_GuildWar_Occupy_Success {
        get {
            return Lan("UI_GuildWar_Occupy_Success");
        }
    }

    public static string UI_GuildWar_Title {
        get {
            return Lan("UI_GuildWar_Title");
        }
    }

    /// <summary>
    /// UI_Guild_Tired and UI_Guild_Tired_Content below are two independent lookups. A caller that
    /// needs both must read both properties, which makes two Lan calls.
    /// </summary>
    public static string UI_Guild_Tired {
        get {
            return Lan("UI_Guild_Tired");
        }
    }

    public static string UI_Guild_Tired_Content {
      // The indentation here differs from its neighbours, but the getter behaves exactly like the
      // rest and passes its literal straight to Lan.
      get {
        return Lan("UI_Guild_Tired_Content");
      }
    }

    public static string UI_GuildWar_ContinueAttack {
        get {
            return Lan("UI_GuildWar_ContinueAttack");
        }
    }

    public static string UI_GuildWar_MyGuild {
        get {
            return Lan("UI_GuildWar_MyGuild");
        }
    }

    public static string UI_GuildWar_TargetGuild {
        get {
            return Lan("UI_GuildWar_TargetGuild");
        }
    }

    /// <summary>
    /// RedGuild and BlueGuild are parallel keys. Which one a side receives is not decided here,
    /// because these getters take no argument.
    /// </summary>
    public static string UI_GuildWar_RedGuild {
        get {
            return Lan("UI_GuildWar_RedGuild");
        }
    }

    public static string UI_GuildWar_BlueGuild {
        get {
            return Lan("UI_GuildWar_BlueGuild");
        }
    }

    public static string UI_GuildWar_BuildingPoint {
        get {
            return Lan("UI_GuildWar_BuildingPoint");
        }
    }

    public static string UI_GuildWar_MoveToHome {
        get {
            return Lan("UI_GuildWar_MoveToHome");
        }
    }

    public static string UI_GuildWar_AtHome {
        get {
            return Lan("UI_GuildWar_AtHome");
        }
    }

    public static string UI_GuildWar_DefenceAt {
        get {
            return Lan("UI_GuildWar_DefenceAt");
        }
    }

    public static string UI_GuildWar_KilledEnemy {
        get {
            return Lan("UI_GuildWar_KilledEnemy");
        }
    }

    public static string UI_GuildWar_DeadToHome {
        get {
            return Lan("UI_GuildWar_DeadToHome");
        }
    }

    public static string UI_GuildWar_UseOut {
        get {
            return Lan("UI_GuildWar_UseOut");
        }
    }

    public static string UI_GuildWar_Quit {
        get {
            return Lan("UI_GuildWar_Quit");
        }
    }

    /// <summary>
    /// Other1 and Other2 are plain numbered keys with no shared logic. Each read of either one is a
    /// fresh Lan call.
    /// </summary>
    public static string UI_GuildWar_Other1 {
        get {
            return Lan("UI_GuildWar_Other1");
        }
    }

    public static string UI_GuildWar_Other2 {
        get {
            return Lan("UI_GuildWar_Other2");
        }
    }

    public static string UI_GuildWar_Buy {
        get {
            return Lan("UI_GuildWar_Buy");
        }
    }

    public static string UI_Store_Title {
        get {
            return Lan("UI_Store_Title");
        }
    }

    public static string UI_Budui_SuicongDesc {
        get {
            return Lan("UI_Budui_SuicongDesc");
        }
    }

    /// <summary>
    /// ScoreRank, HeroRank, MyBattle and BattleResult supply only labels. No ranking data passes
    /// through this class, so these getters return the same kind of value whatever state the guild
    /// war is in.
    /// </summary>
    public static string UI_GuildWar_ScoreRank {
        get {
            return Lan("UI_GuildWar_ScoreRank");
        }
    }

    public static string UI_GuildWar_HeroRank {
        get {
            return Lan("UI_GuildWar_HeroRank");
        }
    }

    public static string UI_GuildWar_MyBattle {
        get {
            return Lan("UI_GuildWar_MyBattle");
        }
    }

    public static string UI_GuildWar_BattleResult {
        get {
            return Lan("UI_GuildWar_BattleResult");
        }
    }

    public static string UI_GuildName {
        get {
            return Lan("UI_GuildName");
        }
    }

    public static string UI_GuildWar_WinCount {
        get {
            return Lan("UI_GuildWar_WinCount");
        }
    }

    public static string UI_GuildWar_Score {
        get {
            return Lan("UI_GuildWar_Score");
        }
    }

    public static string UI_GuildWar_SpScore {
        get {
            return Lan("UI_GuildWar_SpScore");
        }
    }

    public static string UI_GuildWar_KillCount {
        get {
            return Lan("UI_GuildWar_KillCount");
        }
    }
    //您所在的服务器没有镰刀了哦 ~
    public static string UI_GuildWar_ServerNoCoin {
        // This getter, like the others, returns text only. It does not inspect any server or
        // currency count before returning.
        get {
            return Lan("UI_GuildWar_ServerNoCoin");
        }
    }

    public static string UI_GuildWar_BattleRank {
        get {
            return Lan("UI_GuildWar_BattleRank");
        }
    }

    public static string UI_GuildWar_EnterBattle {
        get {
            return Lan("UI_GuildWar_EnterBattle");
        }
    }

    public static string UI_GuildWar_Back {
        get {
            return Lan("UI_GuildWar_Back");
        }
    }

    public static string UI_GuildWar_TicketDesc {
        get {
            return Lan("UI_GuildWar_TicketDesc");
        }
    }

    public static string UI_GuildWar_WatchRecord {
        get {
            return Lan("UI_GuildWar_WatchRecord");
        }
    }

    public static string UI_GuildWar_Deploy_Start {
        get {
            return Lan("UI_GuildWar_Deploy_Start");
        }
    }
    //本次军团战 ~  战局开始时间：每天
    public static string UI_GuildWar_Game_Begin_Time {
        // The text is fetched at read time and not when the type is initialised. A caller that
        // caches the returned string keeps that value even if Lan would later return something
        // else for the same key.
        get {
            return Lan("UI_GuildWar_Game_Begin_Time");
        }
    }

    public static string UI_GuildWar_DefenceCount {
        get {
            return Lan("UI_GuildWar_DefenceCount");
        }
    }

    public static string UI_GuildWar_BelongTo {
        get {
            return Lan("UI_GuildWar_BelongTo");
        }
    }

    public static string UI_GuildWar_Focus {
        get {
            return Lan("UI_GuildWar_Focus");
        }
    }

    public static string UI_GuildWar_ActFight {
        get {
            return Lan("UI_GuildWar_ActFight");
        }
    }

    public static string UI_GuildWar_Defence {
        get {
            return Lan("UI_GuildWar_Defence");
        }
    }

    /// <summary>
    /// Have_No_Battle_Count, NoAction_Move, NoAction_Fight, CmdInCD and CannotBuy are message texts
    /// only. Whether an action is allowed is not decided anywhere in these getters, so a caller
    /// shows one after making its own check.
    /// </summary>
    public static string UI_GuildWar_Have_No_Battle_Count {
        get {
            return Lan("UI_GuildWar_Have_No_Battle_Count");
        }
    }

    public static string UI_GuildWar_NoAction_Move {
        get {
            return Lan("UI_GuildWar_NoAction_Move");
        }
    }

    public static string UI_GuildWar_NoAction_Fight {
        get {
            return Lan("UI_GuildWar_NoAction_Fight");
        }
    }

    public static string UI_GuildWar_CmdInCD {
        get {
            return Lan("UI_GuildWar_CmdInCD");
        }
    }

    public static string UI_GuildWar_CannotBuy {
        get {
            return Lan("UI_GuildWar_CannotBuy");
        }
    }

    public static string UI_Budui_TroopLimit {
        get {
            return Lan("UI_Budui_TroopLimit");
        }
    }

    public static string UI_GuildWar_BackUp {
        get {
            return Lan("UI_GuildWar_BackUp");
        }
    }

    /// <summary>
    /// Last key of the UI_GuildWar region. The #endregion that follows ends only the editor
    /// grouping and closes nothing in the class.
    /// </summary>
    public static string UI_GuildWar_EnterFightPrompt {
        get {
            return Lan("UI_GuildWar_EnterFightPrompt");
        }
    }
    #endregion

    #region Robot
    /// <summary>
    /// The Robot region holds keys with many prefixes, among them Card, Budui, BuiDui, Weapon,
    /// Login, Challenge, Smriti and Guild, alongside the ROBOT ones. Membership in the region has
    /// no effect on lookup.
    /// </summary>
    public static string UI_Tips_Skill {
        get {
            return Lan("UI_Tips_Skill");
        }
    }

    public static string UI_CardDetail_SkillDesc {
        get {
            return Lan("UI_CardDetail_SkillDesc");
        }
    }

    public static string UI_CardAdvacne_WarriorDesc {
        get {
            return Lan("UI_CardAdvacne_WarriorDesc");
        }
    }

    /// <summary>
    /// UI_Robot_TotalBlood uses mixed case while many keys below use UI_ROBOT in capitals. Both the
    /// C# name and the literal are case-sensitive, so the two spellings are distinct members with
    /// distinct keys.
    /// </summary>
    public static string UI_Robot_TotalBlood {
        get {
            return Lan("UI_Robot_TotalBlood");
        }
    }

    // 是否进阶
    public static string UI_Card_AdvanceConfirm {
        get {
            return Lan("UI_Card_AdvanceConfirm");
        }
    }

    // 没有双击数据
    public static string UI_ROBOT_NHITDOUBLE {
        get {
            // UI_ROBOT_NHITDOUBLE and UI_ROBOT_HITDOUBLE differ by a single letter in both name
            // and key. Mistyping one still compiles and silently selects the other entry.
            return Lan("UI_ROBOT_NHITDOUBLE");
        }
    }
    public static string UI_ROBOT_HITDOUBLE {
        get {
            return Lan("UI_ROBOT_HITDOUBLE");
        }
    }

    // 获得 血滴
    public static string UI_ROBOT_GETBLOOD {
        get {
            // GETBLOOD, GETCARDSOUL and GETBLOODANDSOUL further down are three separate keys. The
            // combined one is not assembled from the other two, since no getter concatenates
            // anything.
            return Lan("UI_ROBOT_GETBLOOD");
        }
    }

    // 获得 英魂
    public static string UI_ROBOT_GETCARDSOUL {
        get {
            return Lan("UI_ROBOT_GETCARDSOUL");
        }
    }
    public static string UI_ROBOT_GETBLOODANDSOUL {
        get {
            return Lan("UI_ROBOT_GETBLOODANDSOUL");
        }
    }
    /// <summary>
    /// UI_ROBOT_WORD1 through UI_ROBOT_WORD10 are ten independent properties. They are a different
    /// family from UI_ROBOT_USELESSWORD_1 to _10 later on, so a name from one family never resolves
    /// to an entry in the other.
    /// </summary>
    public static string UI_ROBOT_WORD1 {
        get {
            return Lan("UI_ROBOT_WORD1");
        }
    }
    public static string UI_ROBOT_WORD2 {
        get {
            return Lan("UI_ROBOT_WORD2");
        }
    }
    public static string UI_ROBOT_WORD3 {
        get {
            return Lan("UI_ROBOT_WORD3");
        }
    }
    public static string UI_ROBOT_WORD4 {
        get {
            return Lan("UI_ROBOT_WORD4");
        }
    }
    public static string UI_ROBOT_WORD5 {
        get {
            return Lan("UI_ROBOT_WORD5");
        }
    }
    public static string UI_ROBOT_WORD6 {
        get {
            return Lan("UI_ROBOT_WORD6");
        }
    }
    public static string UI_ROBOT_WORD7 {
        get {
            return Lan("UI_ROBOT_WORD7");
        }
    }
    public static string UI_ROBOT_WORD8 {
        get {
            return Lan("UI_ROBOT_WORD8");
        }
    }
    public static string UI_ROBOT_WORD9 {
        get {
            return Lan("UI_ROBOT_WORD9");
        }
    }
    public static string UI_ROBOT_WORD10 {
        get {
            return Lan("UI_ROBOT_WORD10");
        }
    }
    public static string UI_Robot_BLOODRANK {
        get {
            return Lan("UI_Robot_BLOODRANK");
        }
    }
    /// <summary>
    /// COST_NOPROMPT and COST_PROMPT form a pair with different keys. Choosing between them is up
    /// to the caller, because neither getter reads any setting.
    /// </summary>
    public static string UI_ROBOT_COST_NOPROMPT {
        get {
            return Lan("UI_ROBOT_COST_NOPROMPT");
        }
    }
    public static string UI_ROBOT_COST_PROMPT {
        get {
            return Lan("UI_ROBOT_COST_PROMPT");
        }
    }
    /// <summary>
    /// NOHAMMER, GOTHAMMER and HAMMERNOTENOUGH below each request their own entry, and none of them
    /// reads a hammer count.
    /// </summary>
    public static string UI_ROBOT_NOHAMMER {
        get {
            return Lan("UI_ROBOT_NOHAMMER");
        }
    }
    public static string UI_ROBOT_GOTHAMMER {
        get {
            return Lan("UI_ROBOT_GOTHAMMER");
        }
    }

    // 宝石不足！
    public static string UI_ROBOT_GEAR_NOTENOUGH {
        get {
            return Lan("UI_ROBOT_GEAR_NOTENOUGH");
        }
    }
    public static string UI_ROBOT_NOTINTIME {
        get {
            return Lan("UI_ROBOT_NOTINTIME");
        }
    }
    public static string UI_ROBOT_HAMMERNOTENOUGH {
        get {
            return Lan("UI_ROBOT_HAMMERNOTENOUGH");
        }
    }
    /// <summary>
    /// ButtonFilter has no UI_ prefix, and the getter adds none. The literal reaches Lan without a
    /// prefix, just as it is written.
    /// </summary>
    public static string ButtonFilter {
        get {
            return Lan("ButtonFilter");
        }
    }
    /// <summary>
    /// UI_BUDUI_NotSelect and UI_ROBOT_NOSELECT further down look alike but send different
    /// literals, so they name two separate entries.
    /// </summary>
    public static string UI_BUDUI_NotSelect {
        get {
            return Lan("UI_BUDUI_NotSelect");
        }
    }


    // 基础属性
    public static string UI_BuiDui_Title_BaseAtt {
        // The five BuiDui title keys that start here are declared together but looked up
        // independently. Reading all five means five separate Lan calls.
        get {
            return Lan("UI_BuiDui_Title_BaseAtt");
        }
    }

    // 铭文
    public static string UI_BuiDui_Title_Stone {
        get {
            return Lan("UI_BuiDui_Title_Stone");
        }
    }

    // 技能描述
    public static string UI_BuiDui_Title_Skill {
        get {
            return Lan("UI_BuiDui_Title_Skill");
        }
    }

    // 被动技能
    public static string UI_BuiDui_Title_PassiveSkill {
        get {
            return Lan("UI_BuiDui_Title_PassiveSkill");
        }
    }

    // 武将简介
    public static string UI_BuiDui_Title_Recommend {
        get {
            return Lan("UI_BuiDui_Title_Recommend");
        }
    }

    // 升阶
    public static string UI_BuiDui_Upgrade {
        get {
            return Lan("UI_BuiDui_Upgrade");
        }
    }

    // 镶嵌武器
    public static string UI_BuiDui_EquipeWeapon {
        get {
            return Lan("UI_BuiDui_EquipeWeapon");
        }
    }

    // 未选中
    public static string UI_ROBOT_NOSELECT {
        get {
            return Lan("UI_ROBOT_NOSELECT");
        }
    }

    public static string UI_Weapon_AutoSelectDesc {
        get {
            return Lan("UI_Weapon_AutoSelectDesc");
        }
    }

    // 当前武器无法继续洗练
    public static string UI_Weapon_RecastDesc {
        // RecastDesc and RecastMetr below are unrelated keys, despite the shared prefix. This
        // getter returns the text and does not test whether recasting is possible.
        get {
            return Lan("UI_Weapon_RecastDesc");
        }
    }
    public static string UI_Weapon_RecastMetr {
        get {
            return Lan("UI_Weapon_RecastMetr");
        }
    }

    // 距离下一星强化还需魂灵and
    public static string UI_Weapon_UpgradeNeed {
        get {
            return Lan("UI_Weapon_UpgradeNeed");
        }
    }
    public static string UI_Weapon_SuccessPoint {
        get {
            return Lan("UI_Weapon_SuccessPoint");
        }
    }
    public static string UI_Weapon_Decompose {
        get {
            return Lan("UI_Weapon_Decompose");
        }
    }
    public static string UI_Weapon_Operation {
        get {
            return Lan("UI_Weapon_Operation");
        }
    }
    public static string UI_Filter_All {
        get {
            return Lan("UI_Filter_All");
        }
    }
    public static string UI_Weapon_QiangHua {
        get {
            return Lan("UI_Weapon_QiangHua");
        }
    }
    public static string UI_Weapon_RecastSuccess {
        get {
            return Lan("UI_Weapon_RecastSuccess");
        }
    }
    /// <summary>
    /// SkillDescCur and SkillDescNext are a current-and-next pair of keys. Any level or value shown
    /// beside them comes from the caller, because these getters take no parameter.
    /// </summary>
    public static string UI_Weapon_SkillDescCur {
        get {
            return Lan("UI_Weapon_SkillDescCur");
        }
    }
    public static string UI_Weapon_SkillDescNext {
        get {
            return Lan("UI_Weapon_SkillDescNext");
        }
    }
    public static string UI_Budui_CurZhenrong {
        get {
            return Lan("UI_Budui_CurZhenrong");
        }
    }
    public static string UI_Friend_RefuseFriend {
        get {
            return Lan("UI_Friend_RefuseFriend");
        }
    }

    // 宝石造型替换
    public static string UI_Store_GearDesc {
        get {
            return Lan("UI_Store_GearDesc");
        }
    }
    public static string UI_ROBOT_HITROBOT {
        get {
            return Lan("UI_ROBOT_HITROBOT");
        }
    }

    // 每次仅能使用3个服
    public static string UI_ROBOT_SELECTCOUNT {
        // The getter returns only the message. It enforces no selection limit, so any count check
        // lives with the caller.
        get {
            return Lan("UI_ROBOT_SELECTCOUNT");
        }
    }

    public static string UI_Budui_NoWeapon {
        get {
            return Lan("UI_Budui_NoWeapon");
        }
    }

    // 这个位置尚未开启
    public static string UI_Budui_NotOpen {
        get {
            return Lan("UI_Budui_NotOpen");
        }
    }
    /// <summary>
    /// UI_Robot_NoticeBlood1 through UI_Robot_NoticeBlood4 are four keys with mixed-case Robot.
    /// They are distinct from the UI_ROBOTBLOOD_MSG keys that follow.
    /// </summary>
    public static string UI_Robot_NoticeBlood1 {
        get {
            return Lan("UI_Robot_NoticeBlood1");
        }
    }
    public static string UI_Robot_NoticeBlood2 {
        get {
            return Lan("UI_Robot_NoticeBlood2");
        }
    }
    public static string UI_Robot_NoticeBlood3 {
        get {
            return Lan("UI_Robot_NoticeBlood3");
        }
    }
    public static string UI_Robot_NoticeBlood4 {
        get {
            return Lan("UI_Robot_NoticeBlood4");
        }
    }
    public static string GameAipai {
        get {
            return Lan("GameAipai");
        }
    }

    /// <summary>
    /// The MSG keys form groups by their first number: MSG1 alone, MSG2_1 to MSG2_8, MSG3_1 to
    /// MSG3_4 and MSG4_1 to MSG4_2, which makes 1 + 8 + 4 + 2 = 15 properties. Each one is a
    /// separate getter, so adding MSG2_9 means a new property and a matching entry.
    /// </summary>
    public static string UI_ROBOTBLOOD_MSG1 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG1");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_1 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_1");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_2 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_2");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_3 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_3");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_4 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_4");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_5 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_5");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_6 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_6");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_7 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_7");
        }
    }
    public static string UI_ROBOTBLOOD_MSG2_8 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG2_8");
        }
    }
    public static string UI_ROBOTBLOOD_MSG3_1 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG3_1");
        }
    }
    public static string UI_ROBOTBLOOD_MSG3_2 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG3_2");
        }
    }
    public static string UI_ROBOTBLOOD_MSG3_3 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG3_3");
        }
    }
    public static string UI_ROBOTBLOOD_MSG3_4 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG3_4");
        }
    }
    public static string UI_ROBOTBLOOD_MSG4_1 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG4_1");
        }
    }
    public static string UI_ROBOTBLOOD_MSG4_2 {
        get {
            return Lan("UI_ROBOTBLOOD_MSG4_2");
        }
    }
    /// <summary>
    /// UI_Weapon_GoDispatch and UI_ROBOT_GODISPATCH further down differ in prefix and case. They
    /// are separate keys even though the names read alike.
    /// </summary>
    public static string UI_Weapon_GoDispatch {
        get {
            return Lan("UI_Weapon_GoDispatch");
        }
    }
    public static string UI_Weapon_DispatchNotOpen {
        get {
            return Lan("UI_Weapon_DispatchNotOpen");
        }
    }
    public static string UI_ROBOT_HAVE {
        get {
            return Lan("UI_ROBOT_HAVE");
        }
    }
    /// <summary>
    /// USELESSWORD_1 to _10 use an underscore before the digit, while the WORD1 to WORD10 family
    /// does not. Both the property name and the literal must keep that form.
    /// </summary>
    public static string UI_ROBOT_USELESSWORD_1 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_1");
        }
    }
    public static string UI_ROBOT_USELESSWORD_2 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_2");
        }
    }
    public static string UI_ROBOT_USELESSWORD_3 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_3");
        }
    }
    public static string UI_ROBOT_USELESSWORD_4 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_4");
        }
    }
    public static string UI_ROBOT_USELESSWORD_5 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_5");
        }
    }
    public static string UI_ROBOT_USELESSWORD_6 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_6");
        }
    }
    public static string UI_ROBOT_USELESSWORD_7 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_7");
        }
    }
    public static string UI_ROBOT_USELESSWORD_8 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_8");
        }
    }
    public static string UI_ROBOT_USELESSWORD_9 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_9");
        }
    }
    public static string UI_ROBOT_USELESSWORD_10 {
        get {
            return Lan("UI_ROBOT_USELESSWORD_10");
        }
    }
    /// <summary>
    /// This getter returns text only and does no timing or click counting. Any rate check belongs
    /// to the caller.
    /// </summary>
    public static string UI_CanNot_ClickFast {
        get {
            return Lan("UI_CanNot_ClickFast");
        }
    }
    public static string UI_Card_CanNotAdvance {
        get {
            return Lan("UI_Card_CanNotAdvance");
        }
    }

    // 十连抽
    public static string UI_LOTTERYMODE_PROMPT {
        get {
            return Lan("UI_LOTTERYMODE_PROMPT");
        }
    }

    // 武将属性衰减
    public static string UI_ROBOT_DECGOT {
        get {
            return Lan("UI_ROBOT_DECGOT");
        }
    }

    // 可以上阵
    public static string UI_ROBOT_GODISPATCH {
        get {
            return Lan("UI_ROBOT_GODISPATCH");
        }
    }

    /// <summary>
    /// UI_Resource_Hammer, UI_Resource_Gear and UI_Resource_TodayBeatCount supply labels only. They
    /// read no resource amounts.
    /// </summary>
    public static string UI_Resource_Hammer {
        get {
            return Lan("UI_Resource_Hammer");
        }
    }

    public static string UI_Resource_Gear {
        get {
            return Lan("UI_Resource_Gear");
        }
    }

    public static string UI_Resource_TodayBeatCount {
        get {
            return Lan("UI_Resource_TodayBeatCount");
        }
    }

    // 进阶
    public static string UI_Budui_Advance {
        get {
            return Lan("UI_Budui_Advance");
        }
    }

    // 挑战 -> 右下角
    public static string UI_CharInfo_Challenge {
        get {
            return Lan("UI_CharInfo_Challenge");
        }
    }

    // 登录界面 -> 没有服务器记录 -> 新服登录
    public static string UI_Login_New {
        get {
            return Lan("UI_Login_New");
        }
    }

    // 五连抽 -> 一键开启五张
    public static string UI_FiveCard_OpenAll {
        get {
            return Lan("UI_FiveCard_OpenAll");
        }
    }

    // 五连抽 -> 购买十抽
    public static string UI_FiveCard_BuyMore {
        get {
            return Lan("UI_FiveCard_BuyMore");
        }
    }

    // 新服开启
    public static string UI_Login_ServerState1 {
        // ServerState1 to ServerState4 are four separate keys, one per state label. No getter here
        // maps a server's actual state to one of them.
        get {
            return Lan("UI_Login_ServerState1");
        }
    }

    public static string UI_Login_ServerState2 {
        get {
            return Lan("UI_Login_ServerState2");
        }
    }

    // 爆满
    public static string UI_Login_ServerState3 {
        get {
            return Lan("UI_Login_ServerState3");
        }
    }

    // 维护中
    public static string UI_Login_ServerState4 {
        get {
            return Lan("UI_Login_ServerState4");
        }
    }


    // 武器已满级
    public static string UI_Weapon_Max {
        get {
            return Lan("UI_Weapon_Max");
        }
    }

    /// <summary>
    /// UI_NOT_ENOUGH is a general key separate from the specific ones, such as
    /// UI_ROBOT_GEAR_NOTENOUGH, UI_ROBOT_HAMMERNOTENOUGH, UI_GuildWar_DoBid_NotEnough and
    /// UI_Challenge_CountNotEnough. Each of these requests its own entry.
    /// </summary>
    public static string UI_NOT_ENOUGH {
        get {
            return Lan("UI_NOT_ENOUGH");
        }
    }
    public static string CardBrowse_RarityNormal {
        get {
            return Lan("CardBrowse_RarityNormal");
        }
    }

    // 碎片专属碎片
    public static string CardBrowse_RarityMaterial {
        get {
            return Lan("CardBrowse_RarityMaterial");
        }
    }

    //黄巾征战
    public static string UI_YEllowBattle_Name {
        get {
            return Lan("UI_YEllowBattle_Name");
        }
    }

    // 未使用中的阵容
    public static string UI_Budui_NotUsingPlan {
        get {
            return Lan("UI_Budui_NotUsingPlan");
        }
    }

    // 使用中的阵容
    public static string UI_Budui_UsingPlan {
        get {
            return Lan("UI_Budui_UsingPlan");
        }
    }

    // 使用中
    public static string UI_Budui_Using {
        get {
            return Lan("UI_Budui_Using");
        }
    }

    // 布阵
    public static string UI_Budui_BuZhen {
        get {
            return Lan("UI_Budui_BuZhen");
        }
    }

    // 您确定要修改阵型吗？一旦修改将重置所有卡牌
    public static string UI_Budui_ChangePlan_Confirm {
        // This getter only supplies the confirmation text. No reset of cards or formation happens
        // in this property.
        get {
            return Lan("UI_Budui_ChangePlan_Confirm");
        }
    }
    /// <summary>
    /// UI_Budui_Plan1 to UI_Budui_Plan3 are three fixed keys. A fourth plan label would need its
    /// own getter and entry.
    /// </summary>
    public static string UI_Budui_Plan1 {
        get {
            return Lan("UI_Budui_Plan1");
        }
    }
    public static string UI_Budui_Plan2 {
        get {
            return Lan("UI_Budui_Plan2");
        }
    }
    public static string UI_Budui_Plan3 {
        get {
            return Lan("UI_Budui_Plan3");
        }
    }
    public static string Res_Desc {
        get {
            return Lan("Res_Desc");
        }
    }

    // 未挑战过
    public static string UI_Challenge_NeverFight {
        // The challenge keys from here to UI_Challenge_CannotRepeat return text only. None of them
        // checks floor progress or key counts before returning.
        get {
            return Lan("UI_Challenge_NeverFight");
        }
    }

    // 历史最高超过XX关
    public static string UI_Challenge_MaxLevelIndex {
        get {
            return Lan("UI_Challenge_MaxLevelIndex");
        }
    }

    // 本层掉落XX
    public static string UI_Challenge_LevelDropItem {
        get {
            return Lan("UI_Challenge_LevelDropItem");
        }
    }

    // 扫荡
    public static string UI_Challenge_Repeat {
        get {
            return Lan("UI_Challenge_Repeat");
        }
    }

    // 钥匙不足
    public static string UI_Challenge_CountNotEnough {
        get {
            return Lan("UI_Challenge_CountNotEnough");
        }
    }

    // 未通过过本层，不可扫荡
    public static string UI_Challenge_CannotRepeat {
        get {
            return Lan("UI_Challenge_CannotRepeat");
        }
    }

    // 不可替换
    public static string UI_Smriti_NotChange {
        get {
            return Lan("UI_Smriti_NotChange");
        }
    }

    // 描述：XXX式铭文描述
    public static string UI_Smriti_Desc {
        get {
            return Lan("UI_Smriti_Desc");
        }
    }

    // 未镶嵌
    public static string UI_Smriti_NotUse {
        get {
            return Lan("UI_Smriti_NotUse");
        }
    }

    // 镶嵌
    public static string UI_Smriti_Use {
        get {
            return Lan("UI_Smriti_Use");
        }
    }

    // 请选择左边副官对应的武器
    public static string UI_Smriti_SelectWeaponL {
        // SelectWeaponL, SelectWeaponR and, further down, SelectWeaponRFirst and
        // SelectWeaponLFirst are four distinct keys. The L and R suffixes are part of each
        // literal, not arguments.
        get {
            return Lan("UI_Smriti_SelectWeaponL");
        }
    }

    // 请选择右边副官对应的武器
    public static string UI_Smriti_SelectWeaponR {
        get {
            return Lan("UI_Smriti_SelectWeaponR");
        }
    }

    public static string UI_Smriti_SelectWeaponRFirst {
        get {
            return Lan("UI_Smriti_SelectWeaponRFirst");
        }
    }

    public static string UI_Smriti_SelectWeaponLFirst {
        get {
            return Lan("UI_Smriti_SelectWeaponLFirst");
        }
    }

    // 卡牌铭文
    public static string UI_Smriti_CardName {
        get {
            return Lan("UI_Smriti_CardName");
        }
    }

    // 副将铭文
    public static string UI_Smriti_TitleCard {
        get {
            return Lan("UI_Smriti_TitleCard");
        }
    }

    // 武器铭文
    public static string UI_Smriti_TitleWeapon {
        get {
            return Lan("UI_Smriti_TitleWeapon");
        }
    }

    // 武将铭文
    public static string UI_SmritiWeapon_Desc {
        get {
            return Lan("UI_SmritiWeapon_Desc");
        }
    }

    // 未选择{0}服
    public static string UI_Robot_ServerName {
        // The getter passes no server name or number to Lan. Any value the returned text is meant
        // to show must be inserted by the caller after the read.
        get {
            return Lan("UI_Robot_ServerName");
        }
    }

    // 确定更换
    public static string UI_Smirit_Confirm {
        get {
            return Lan("UI_Smirit_Confirm");
        }
    }

    // 描述：升阶星数减少时，武将的等级和升阶都会被清零，请慎重操作
    public static string UI_AdvStar_Desc {
        get {
            return Lan("UI_AdvStar_Desc");
        }
    }

    // 成员界面 -> 标题文字
    public static string UI_Guild_MemberTitle {
        get {
            return Lan("UI_Guild_MemberTitle");
        }
    }

    // 介绍界面 -> 建造字样
    public static string UI_Guild_DescTitle_ {
        // The trailing underscore belongs to both the property name and the key literal. Dropping
        // it from either one changes which member or entry is meant.
        get {
            return Lan("UI_Guild_DescTitle_");
        }
    }

    // 人物的所有飨灵
    public static string UI_Robet_Title01 {
        get {
            return Lan("UI_Robet_Title01");
        }
    }

    // 获取对方战功
    public static string UI_Guild_War_Kill_Num {
        get {
            return Lan("UI_Guild_War_Kill_Num");
        }
    }

    // 总共几场战斗
    public static string UI_Guild_War_Battle_Num {
        get {
            return Lan("UI_Guild_War_Battle_Num");
        }
    }

    // 武器铭文升级或镶嵌，武将战力会发生改变。在武将战力最强排行榜上会更新
    public static string UI_WeaponSmritiNotice {
        // Last key of the class part. A new key follows the same shape: a static get-only string
        // property whose literal matches an entry Lan can resolve, placed inside whichever region
        // suits it.
        get {
            return Lan("UI_WeaponSmritiNotice");
        }
    }
    #endregion
}
