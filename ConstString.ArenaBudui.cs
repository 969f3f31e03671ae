public static partial class ConstString
{
    /// <summary>
    /// Every property in this part has the same shape: a read-only static getter with no backing
    /// field that passes one string literal to Lan and returns the result unchanged. Nothing is
    /// stored here, so each read calls Lan again. Two reads of the same property can therefore
    /// differ if Lan answers differently between them. The literal always repeats the property name
    /// exactly, so searching for a key leads straight to its accessor.
    /// </summary>
    public static string UI_RES_PRODUCE_Win_Des { get { return Lan("UI_RES_PRODUCE_Win_Des"); } }
    public static string UI_RES_PRODUCE_BTN_Enemy { get { return Lan("UI_RES_PRODUCE_BTN_Enemy"); } }
    public static string UI_RES_PRODUCE_Plunder { get { return Lan("UI_RES_PRODUCE_Plunder"); } }
    public static string UI_RES_PRODUCE_Time { get { return Lan("UI_RES_PRODUCE_Time"); } }
    /// <summary>
    /// Nothing ties a property name to its literal except this hand-written copy, because no nameof
    /// or reflection is used. A new entry must copy this one-line shape and keep both spellings in
    /// step. Renaming only the property changes no text a caller sees, while editing only the
    /// literal changes the argument Lan receives.
    /// </summary>
    public static string UI_RES_PRODUCE_FindNeedPay { get { return Lan("UI_RES_PRODUCE_FindNeedPay"); } }
    public static string UI_RES_PRODUCE_GodValue { get { return Lan("UI_RES_PRODUCE_GodValue"); } }
    /// <summary>
    /// UI_RES_PRODUCE_Zhili and UI_RES_PRODUCE_Wuli are separate keys from the BuduiUI_*Colon and
    /// UI_CARD_SMRITI_* entries further down that carry similar words. Each screen reads its own
    /// property, so text set under one key does not reach the others.
    /// </summary>
    public static string UI_RES_PRODUCE_Zhili { get { return Lan("UI_RES_PRODUCE_Zhili"); } }
    public static string UI_RES_PRODUCE_Wuli { get { return Lan("UI_RES_PRODUCE_Wuli"); } }
    public static string UI_RES_PRODUCE_SafeValue { get { return Lan("UI_RES_PRODUCE_SafeValue"); } }
    /// <summary>
    /// The chat entries keep their own UI_Chat_ prefix, including UI_Chat_OK and UI_Chat_close.
    /// These never forward to the general Confirm or Close properties, so a chat button label can
    /// be changed without touching other screens.
    /// </summary>
    public static string UI_Chat_AddFriend { get { return Lan("UI_Chat_AddFriend"); } }
    public static string UI_Chat_close { get { return Lan("UI_Chat_close"); } }
    public static string UI_Chat_OK { get { return Lan("UI_Chat_OK"); } }
    /// <summary>
    /// The literal repeats the property name character for character, as every entry here does. A
    /// rename that also touches the literal changes the argument Lan gets, not just the identifier.
    /// </summary>
    public static string UI_Chat_Firend_Card { get { return Lan("UI_Chat_Firend_Card"); } }
    public static string UI_Chat_world { get { return Lan("UI_Chat_world"); } }
    public static string UI_Chat_Private { get { return Lan("UI_Chat_Private"); } }
    public static string UI_Chat_Send { get { return Lan("UI_Chat_Send"); } }
    /// <summary>
    /// These UI_CARD_SMRITI_ entries run parallel to the smriti_ entries at the end of the class,
    /// which end in the same suffixes. They are distinct keys, so text changes under one prefix
    /// leave the other set as it is.
    /// </summary>
    public static string UI_CARD_SMRITI_Select { get { return Lan("UI_CARD_SMRITI_Select"); } }
    public static string UI_CARD_SMRITI_bh { get { return Lan("UI_CARD_SMRITI_bh"); } }
    public static string UI_CARD_SMRITI_bingli { get { return Lan("UI_CARD_SMRITI_bingli"); } }
    public static string UI_CARD_SMRITI_ql { get { return Lan("UI_CARD_SMRITI_ql"); } }
    public static string UI_CARD_SMRITI_wuli { get { return Lan("UI_CARD_SMRITI_wuli"); } }
    public static string UI_CARD_SMRITI_xw { get { return Lan("UI_CARD_SMRITI_xw"); } }
    public static string UI_CARD_SMRITI_zhanli { get { return Lan("UI_CARD_SMRITI_zhanli"); } }
    public static string UI_CARD_SMRITI_zhili { get { return Lan("UI_CARD_SMRITI_zhili"); } }
    public static string UI_CARD_SMRITI_zq { get { return Lan("UI_CARD_SMRITI_zq"); } }
    /// <summary>
    /// UI_CARD_SMRITI_smriti, Smriti_smriti further down and the bare Smriti under the store
    /// entries are three unrelated keys that share a word. A caller gets whichever text sits under
    /// the key of the property it reads.
    /// </summary>
    public static string UI_CARD_SMRITI_smriti { get { return Lan("UI_CARD_SMRITI_smriti"); } }
    public static string UI_CARD_SMRITI_Req_Select { get { return Lan("UI_CARD_SMRITI_Req_Select"); } }
    public static string UI_CARD_SMRITI_tilte { get { return Lan("UI_CARD_SMRITI_tilte"); } }
    /// <summary>
    /// Confirm is one of several confirm-style keys in this class, alongside Store_Confirm,
    /// Ann_Confirm, CardBrowse_Confirm, SelectList_Confirm and msg_box_confirm. None of them
    /// delegates to another, so a change meant for every confirm button has to be made under each
    /// key.
    /// </summary>
    public static string Confirm { get { return Lan("Confirm"); } }
    public static string SelectWarrior { get { return Lan("SelectWarrior"); } }
    public static string ContinueUnLock { get { return Lan("ContinueUnLock"); } }
    /// <summary>
    /// SjkEnd and SjkSelectMode share an unprefixed style with the entries around them. As with
    /// every property here, their grouping in the file has no effect on what they return.
    /// </summary>
    public static string SjkEnd { get { return Lan("SjkEnd"); } }
    public static string SelectWantCard { get { return Lan("SelectWantCard"); } }
    public static string SjkSelectMode { get { return Lan("SjkSelectMode"); } }
    /// <summary>
    /// BuduiUI_Advcanced here and BuduiUI_Advanced below differ by one letter and are both
    /// declared. Each passes its own literal, so code reading one never receives the other's text.
    /// </summary>
    public static string BuduiUI_Advcanced { get { return Lan("BuduiUI_Advcanced"); } }
    public static string BuduiUI_Detail { get { return Lan("BuduiUI_Detail"); } }
    public static string BuduiUI_Retinue { get { return Lan("BuduiUI_Retinue"); } }
    public static string BuduiUI_Upgrade { get { return Lan("BuduiUI_Upgrade"); } }
    public static string BuduiUI_Xiazhen { get { return Lan("BuduiUI_Xiazhen"); } }
    public static string BuduiUI_WarriorName { get { return Lan("BuduiUI_WarriorName"); } }
    /// <summary>
    /// The Colon-suffixed names carry no formatting logic in this class. Any colon shown on screen
    /// comes from whatever Lan returns for the key, because the getter adds nothing to it.
    /// </summary>
    public static string BuduiUI_BingliColon { get { return Lan("BuduiUI_BingliColon"); } }
    public static string BuduiUI_WuliColon { get { return Lan("BuduiUI_WuliColon"); } }
    public static string BuduiUI_ZhanliColon { get { return Lan("BuduiUI_ZhanliColon"); } }
    public static string BuduiUI_ZhiliColon { get { return Lan("BuduiUI_ZhiliColon"); } }

    /// <summary>
    /// The blank lines between groups only separate the listing. Every property is independent, so
    /// moving an entry to another group changes nothing for callers.
    /// </summary>
    public static string BuduiUI_AdvancedDesc { get { return Lan("BuduiUI_AdvancedDesc"); } }
    public static string BuduiUI_Advanced { get { return Lan("BuduiUI_Advanced"); } }
    public static string BuduiUI_Xianfeng { get { return Lan("BuduiUI_Xianfeng"); } }
    public static string BuduiUI_CoopReach { get { return Lan("BuduiUI_CoopReach"); } }
    public static string BuduiUI_Junshi { get { return Lan("BuduiUI_Junshi"); } }
    public static string BuduiUI_Fujiang { get { return Lan("BuduiUI_Fujiang"); } }
    public static string BuduiUI_Shinv { get { return Lan("BuduiUI_Shinv"); } }
    /// <summary>
    /// BuduiUI_WarriorSkillColon, BuduiUI_SkillColon further down and BuduiUI_SkillDescColon are
    /// separate keys. A label and its value text may need two reads, and each read is one Lan call.
    /// </summary>
    public static string BuduiUI_WarriorSkillColon { get { return Lan("BuduiUI_WarriorSkillColon"); } }
    public static string BuduiUI_UpgradeNeed { get { return Lan("BuduiUI_UpgradeNeed"); } }
    public static string BuduiUI_SupportSkill { get { return Lan("BuduiUI_SupportSkill"); } }
    public static string BuduiUI_Attr { get { return Lan("BuduiUI_Attr"); } }
    public static string BuduiUI_CoopColon { get { return Lan("BuduiUI_CoopColon"); } }
    public static string BuduiUI_Skill { get { return Lan("BuduiUI_Skill"); } }
    public static string BuduiUI_SkillDescColon { get { return Lan("BuduiUI_SkillDescColon"); } }
    public static string BuduiUI_NeedMorale { get { return Lan("BuduiUI_NeedMorale"); } }
    public static string BuduiUI_WarriorSkill { get { return Lan("BuduiUI_WarriorSkill"); } }
    public static string BuduiUI_SkillTarget { get { return Lan("BuduiUI_SkillTarget"); } }
    public static string BuduiUI_WarriorStory { get { return Lan("BuduiUI_WarriorStory"); } }
    public static string BuduiUI_CommanderWarrior { get { return Lan("BuduiUI_CommanderWarrior"); } }
    public static string BuduiUI_ClickNewWarrior { get { return Lan("BuduiUI_ClickNewWarrior"); } }
    /// <summary>
    /// The four DftGuide_ entries follow the same pattern. The *Content entry is a separate key
    /// from its title, so showing both takes two reads.
    /// </summary>
    public static string DftGuide_Warcraft { get { return Lan("DftGuide_Warcraft"); } }
    public static string DftGuide_GetResource { get { return Lan("DftGuide_GetResource"); } }
    public static string DftGuide_MilitaryVoice { get { return Lan("DftGuide_MilitaryVoice"); } }
    public static string DftGuide_WarcraftContent { get { return Lan("DftGuide_WarcraftContent"); } }

    /// <summary>
    /// Stone_SelectWarrior sits among the Store_ entries, but its prefix and literal are its own.
    /// SelectWarrior, Smriti_SelectWarrior and SelectList_WarriorSelect are further distinct keys
    /// with similar meaning.
    /// </summary>
    public static string Stone_SelectWarrior { get { return Lan("Stone_SelectWarrior"); } }
    public static string Store_ExchangeCode { get { return Lan("Store_ExchangeCode"); } }
    /// <summary>
    /// Store_Diamond, Store_CardSoul, Store_TechPower and Store_MiliOrder each pair with a *Desc
    /// entry below. A shop row that shows a name and its description reads two properties, which
    /// means two Lan calls.
    /// </summary>
    public static string Store_Diamond { get { return Lan("Store_Diamond"); } }
    public static string Store_CardSoul { get { return Lan("Store_CardSoul"); } }
    public static string Store_TechPower { get { return Lan("Store_TechPower"); } }
    public static string Store_MiliOrder { get { return Lan("Store_MiliOrder"); } }
    public static string Store_Confirm { get { return Lan("Store_Confirm"); } }
    public static string Store_EnterCode { get { return Lan("Store_EnterCode"); } }
    public static string Store_DiamondDesc { get { return Lan("Store_DiamondDesc"); } }
    public static string Store_CardSoulDesc { get { return Lan("Store_CardSoulDesc"); } }
    public static string Store_TechPowerDesc { get { return Lan("Store_TechPowerDesc"); } }
    public static string Store_MiliOrderDesc { get { return Lan("Store_MiliOrderDesc"); } }
    /// <summary>
    /// Title_Close is distinct from the plain Close key declared under the mail entries. A title
    /// bar and a dialog button can hold different wording.
    /// </summary>
    public static string Title_Close { get { return Lan("Title_Close"); } }
    public static string Title_Store { get { return Lan("Title_Store"); } }
    public static string Title_MaxZhanli { get { return Lan("Title_MaxZhanli"); } }

    /// <summary>
    /// The Adventure_ entries are single reads with no parameters. Any name or number that appears
    /// next to them on screen is combined by the caller, not here.
    /// </summary>
    public static string Adventure_BestGuy { get { return Lan("Adventure_BestGuy"); } }
    public static string Adventure_RewardDetail { get { return Lan("Adventure_RewardDetail"); } }
    public static string Adventure_Lord { get { return Lan("Adventure_Lord"); } }
    public static string Adventure_Hello { get { return Lan("Adventure_Hello"); } }
    public static string Ann_Confirm { get { return Lan("Ann_Confirm"); } }
    public static string Ann_Title { get { return Lan("Ann_Title"); } }
    /// <summary>
    /// CardBrowse_Cancel and CardBrowse_Confirm are scoped to card browsing and do not reuse
    /// SelectList_Cancel or SelectList_Confirm.
    /// </summary>
    public static string CardBrowse_Cancel { get { return Lan("CardBrowse_Cancel"); } }
    public static string CardBrowse_Confirm { get { return Lan("CardBrowse_Confirm"); } }
    public static string CardBrowse_Troop { get { return Lan("CardBrowse_Troop"); } }
    public static string CardBrowse_All { get { return Lan("CardBrowse_All"); } }
    public static string CardBrowse_Other { get { return Lan("CardBrowse_Other"); } }
    /// <summary>
    /// Shu breaks the CardBrowse_ prefix used by its neighbours, and its literal is the bare word.
    /// Code that reads this set alongside CardBrowse_Wei and CardBrowse_Wu has to use this exact
    /// property name.
    /// </summary>
    public static string Shu { get { return Lan("Shu"); } }
    public static string CardBrowse_Wei { get { return Lan("CardBrowse_Wei"); } }
    public static string CardBrowse_Wu { get { return Lan("CardBrowse_Wu"); } }
    public static string CardBrowse_Decompose { get { return Lan("CardBrowse_Decompose"); } }
    public static string CardBrowse_Gong { get { return Lan("CardBrowse_Gong"); } }
    public static string CardBrowse_Qiang { get { return Lan("CardBrowse_Qiang"); } }
    public static string CardBrowse_Qi { get { return Lan("CardBrowse_Qi"); } }
    /// <summary>
    /// The quality filter keys continue with CardBrowse_QualitySilver, declared far below.
    /// Declaration order inside a class has no effect, so that entry works the same as these.
    /// </summary>
    public static string CardBrowse_QualityWhite { get { return Lan("CardBrowse_QualityWhite"); } }
    public static string CardBrowse_QualityBlack { get { return Lan("CardBrowse_QualityBlack"); } }
    public static string CardBrowse_QualityGold { get { return Lan("CardBrowse_QualityGold"); } }
    public static string CardBrowse_QualityAll { get { return Lan("CardBrowse_QualityAll"); } }
    public static string SelectList_Cancel { get { return Lan("SelectList_Cancel"); } }
    public static string SelectList_Confirm { get { return Lan("SelectList_Confirm"); } }
    public static string SelectList_WarriorSelect { get { return Lan("SelectList_WarriorSelect"); } }
    /// <summary>
    /// The three SortBy entries are plain labels. Any sorting itself happens outside this class.
    /// </summary>
    public static string SelectList_SortByCountry { get { return Lan("SelectList_SortByCountry"); } }
    public static string SelectList_SortByMiliType { get { return Lan("SelectList_SortByMiliType"); } }
    public static string SelectList_SortByQuality { get { return Lan("SelectList_SortByQuality"); } }
    public static string SelectList_EmptyWarrior { get { return Lan("SelectList_EmptyWarrior"); } }
    /// <summary>
    /// YellowBattleTotalKill is declared apart from the other YellowBattle entries further down.
    /// Where an entry sits is irrelevant to what it returns.
    /// </summary>
    public static string YellowBattleTotalKill { get { return Lan("YellowBattleTotalKill"); } }
    /// <summary>
    /// The Main* entries return label text only. Values such as money or the player name are not
    /// read or formatted here.
    /// </summary>
    public static string MainBroadcast { get { return Lan("MainBroadcast"); } }
    public static string MainTaskPrompt { get { return Lan("MainTaskPrompt"); } }
    public static string MainShopButton { get { return Lan("MainShopButton"); } }
    public static string MainKahun { get { return Lan("MainKahun"); } }
    public static string MainMoney { get { return Lan("MainMoney"); } }
    public static string MainPlayerName { get { return Lan("MainPlayerName"); } }
    public static string MainZhanli { get { return Lan("MainZhanli"); } }
    public static string MainJunling { get { return Lan("MainJunling"); } }
    /// <summary>
    /// The digits in BattleResult30Percent and BattleResult50Percent are part of the key text only.
    /// No number is computed or passed, so any percentage shown comes from the string Lan returns.
    /// </summary>
    public static string BattleResultEvalute { get { return Lan("BattleResultEvalute"); } }
    public static string BattleResultWin { get { return Lan("BattleResultWin"); } }
    public static string BattleResultNoDeath { get { return Lan("BattleResultNoDeath"); } }
    public static string BattleResultOneDie { get { return Lan("BattleResultOneDie"); } }
    public static string BattleResult30Percent { get { return Lan("BattleResult30Percent"); } }
    public static string BattleResult50Percent { get { return Lan("BattleResult50Percent"); } }
    /// <summary>
    /// CardShopRecharge and CardShopNeedRecharge are separate keys, so a button label and a prompt
    /// can word the same action differently.
    /// </summary>
    public static string CardShopTake { get { return Lan("CardShopTake"); } }
    public static string CardShopReward { get { return Lan("CardShopReward"); } }
    public static string CardShopRecharge { get { return Lan("CardShopRecharge"); } }
    public static string CardShopNeedRecharge { get { return Lan("CardShopNeedRecharge"); } }
    public static string PickFirstCardConfirm { get { return Lan("PickFirstCardConfirm"); } }
    public static string BattleCardLotteryConfirm { get { return Lan("BattleCardLotteryConfirm"); } }
    /// <summary>
    /// CardLotteryGodValue is a different key from UI_RES_PRODUCE_GodValue at the top, even though
    /// the two share a word.
    /// </summary>
    public static string CardLotteryAgain { get { return Lan("CardLotteryAgain"); } }
    public static string CardLotteryOtherMode { get { return Lan("CardLotteryOtherMode"); } }
    public static string CardLotteryGodValue { get { return Lan("CardLotteryGodValue"); } }
    public static string YellowBattleTotalZhanli { get { return Lan("YellowBattleTotalZhanli"); } }
    public static string YellowBattleRecover { get { return Lan("YellowBattleRecover"); } }
    public static string YellowBattleFatigue { get { return Lan("YellowBattleFatigue"); } }
    public static string YellowBattleMilitoryInfo { get { return Lan("YellowBattleMilitoryInfo"); } }
    public static string YellowBattleRest { get { return Lan("YellowBattleRest"); } }
    /// <summary>
    /// The ten KillCount entries, 1 through 10, exist only as separate properties, with no array or
    /// indexer. A caller holding a count has to pick the matching property itself. This class has
    /// no entry for 0 or for any value above 10.
    /// </summary>
    public static string YellowBattleKillCount1 { get { return Lan("YellowBattleKillCount1"); } }
    public static string YellowBattleKillCount2 { get { return Lan("YellowBattleKillCount2"); } }
    public static string YellowBattleKillCount3 { get { return Lan("YellowBattleKillCount3"); } }
    public static string YellowBattleKillCount4 { get { return Lan("YellowBattleKillCount4"); } }
    public static string YellowBattleKillCount5 { get { return Lan("YellowBattleKillCount5"); } }
    public static string YellowBattleKillCount6 { get { return Lan("YellowBattleKillCount6"); } }
    public static string YellowBattleKillCount7 { get { return Lan("YellowBattleKillCount7"); } }
    public static string YellowBattleKillCount8 { get { return Lan("YellowBattleKillCount8"); } }
    public static string YellowBattleKillCount9 { get { return Lan("YellowBattleKillCount9"); } }
    public static string YellowBattleKillCount10 { get { return Lan("YellowBattleKillCount10"); } }
    public static string YellowBattleSuffer { get { return Lan("YellowBattleSuffer"); } }
    public static string YellowBattleZhanli { get { return Lan("YellowBattleZhanli"); } }
    /// <summary>
    /// The Challenge entries, including ChaalengeFight, pass literals that match their property
    /// names exactly. A caller searching for the literal of any of them finds the declaration.
    /// </summary>
    public static string ChallengeCanGetWarrior { get { return Lan("ChallengeCanGetWarrior"); } }
    public static string ChallengeLeftTimes { get { return Lan("ChallengeLeftTimes"); } }
    public static string ChallengeProduceCard { get { return Lan("ChallengeProduceCard"); } }
    public static string ChallengeCardsDetail { get { return Lan("ChallengeCardsDetail"); } }
    public static string ChaalengeFight { get { return Lan("ChaalengeFight"); } }
    public static string BattleFriendAssist { get { return Lan("BattleFriendAssist"); } }

    /// <summary>
    /// This silver quality entry completes the CardBrowse_Quality set declared earlier. Callers
    /// read it the same way as the white, black and gold entries.
    /// </summary>
    public static string CardBrowse_QualitySilver { get { return Lan("CardBrowse_QualitySilver"); } }

    /// <summary>
    /// BuduiUI_LevelColon and BuduiUI_SkillColon carry no level or skill value. The caller adds any
    /// number after the returned label.
    /// </summary>
    public static string BuduiUI_WarriorType { get { return Lan("BuduiUI_WarriorType"); } }
    public static string BuduiUI_LevelColon { get { return Lan("BuduiUI_LevelColon"); } }
    public static string BuduiUI_SkillColon { get { return Lan("BuduiUI_SkillColon"); } }
    public static string Budui_SuicongTitle { get { return Lan("Budui_SuicongTitle"); } }
    public static string CardSelect_Sort { get { return Lan("CardSelect_Sort"); } }
    /// <summary>
    /// ActivityPromptRich1 and ActivityPromptRich2 are two independent keys. Showing both parts of
    /// a prompt means two reads.
    /// </summary>
    public static string ActivityPromptRich1 { get { return Lan("ActivityPromptRich1"); } }
    public static string ActivityPromptRich2 { get { return Lan("ActivityPromptRich2"); } }
    public static string Smriti_SelectWarrior { get { return Lan("Smriti_SelectWarrior"); } }
    public static string Smriti_SelectDesc { get { return Lan("Smriti_SelectDesc"); } }
    public static string Smriti_smriti { get { return Lan("Smriti_smriti"); } }

    //add for arena line	
    public static string UI_Arena_CurrentRanking { get { return Lan("UI_Arena_CurrentRanking"); } }
    /// <summary>
    /// The arena labels from here on are plain lookups like the rest. Ranking numbers are not
    /// passed in, so the caller attaches them.
    /// </summary>
    public static string UI_Arena_HighestRanking { get { return Lan("UI_Arena_HighestRanking"); } }
    public static string UI_Arena_AdvTipBase { get { return Lan("UI_Arena_AdvTipBase"); } }
    public static string UI_Arena_PointBase { get { return Lan("UI_Arena_PointBase"); } }
    public static string UI_Arena_RightHighestRandking { get { return Lan("UI_Arena_RightHighestRandking"); } }
    public static string UI_Arena_Adv_Level { get { return Lan("UI_Arena_Adv_Level"); } }
    /// <summary>
    /// UI_Arena_CountDown takes no time argument. Any remaining time is formatted outside this
    /// getter.
    /// </summary>
    public static string UI_Arena_CountDown { get { return Lan("UI_Arena_CountDown"); } }
    public static string UI_Arena_Adv_BattalLevel_Title { get { return Lan("UI_Arena_Adv_BattalLevel_Title"); } }
    public static string UI_Arena_Adv_Tital { get { return Lan("UI_Arena_Adv_Tital"); } }
    public static string UI_Arena_Info_Adv_Title { get { return Lan("UI_Arena_Info_Adv_Title"); } }
    public static string UI_Arena_InfoFindTip { get { return Lan("UI_Arena_InfoFindTip"); } }
    public static string UI_Arena_Reward { get { return Lan("UI_Arena_Reward"); } }
    public static string UI_Arena_Adv_PointTitle { get { return Lan("UI_Arena_Adv_PointTitle"); } }
    public static string UI_Arena_PurchaseCancel { get { return Lan("UI_Arena_PurchaseCancel"); } }
    public static string UI_Arena_PurchaseOk { get { return Lan("UI_Arena_PurchaseOk"); } }
    /// <summary>
    /// UI_Arena_PayInfo and the PurchaseOk and PurchaseCancel entries above it only supply text. No
    /// amount or purchase logic lives in this class.
    /// </summary>
    public static string UI_Arena_PayInfo { get { return Lan("UI_Arena_PayInfo"); } }
    public static string UI_Arena_MyRank { get { return Lan("UI_Arena_MyRank"); } }
    public static string UI_Arena_KingRank { get { return Lan("UI_Arena_KingRank"); } }

    //add for arena rank line	
    public static string UI_Arena_RankIndex { get { return Lan("UI_Arena_RankIndex"); } }
    /// <summary>
    /// The rank-table headers are distinct from the ArenaRanking family further down, even where
    /// the wording looks close.
    /// </summary>
    public static string UI_Arena_RankName { get { return Lan("UI_Arena_RankName"); } }
    public static string UI_Arena_RankLevelBar { get { return Lan("UI_Arena_RankLevelBar"); } }
    public static string UI_Arena_BattleLevelBar { get { return Lan("UI_Arena_BattleLevelBar"); } }
    public static string UI_Arena_RightCurrentRanking { get { return Lan("UI_Arena_RightCurrentRanking"); } }

    //for mail upgrade
    public static string MailText1 { get { return Lan("MailText1"); } }
    /// <summary>
    /// MailText1 and MailText2 are separate keys. The Close key that follows is the general one,
    /// distinct from Title_Close and UI_Chat_close.
    /// </summary>
    public static string MailText2 { get { return Lan("MailText2"); } }
    public static string Close { get { return Lan("Close"); } }

    //for battle invite card lottery upgrade
    public static string BattleCardLotterySelect { get { return Lan("BattleCardLotterySelect"); } }
    /// <summary>
    /// BattleCardLotterySelect and CardLotterySelect are separate keys, so the two lottery flows
    /// can show different selection text.
    /// </summary>
    public static string CardLotterySelect { get { return Lan("CardLotterySelect"); } }

    /// <summary>
    /// CharInfContent7 is the only entry of its kind declared in this part of the class.
    /// </summary>
    public static string CharInfContent7 { get { return Lan("CharInfContent7"); } }

    //for retinue require lottery card
    public static string UseTicketToLottery { get { return Lan("UseTicketToLottery"); } }
    /// <summary>
    /// NoSilverCoin, NoGoldCoin, NoTicket and NoTicketOnly are independent messages. The getters do
    /// not check any balance, so the caller decides which one applies.
    /// </summary>
    public static string NoSilverCoin { get { return Lan("NoSilverCoin"); } }
    public static string NoGoldCoin { get { return Lan("NoGoldCoin"); } }
    public static string NoTicket { get { return Lan("NoTicket"); } }
    public static string NoTicketOnly { get { return Lan("NoTicketOnly"); } }

    //for agreement
    public static string UI_Agreement_Title { get { return Lan("UI_Agreement_Title"); } }
    /// <summary>
    /// The agreement title, buttons and content are four separate keys. UI_Agreement_Content may
    /// hold long text, and it is fetched again on every read because nothing is cached here.
    /// </summary>
    public static string UI_Agreement_OK { get { return Lan("UI_Agreement_OK"); } }
    public static string UI_Agreement_Cancel { get { return Lan("UI_Agreement_Cancel"); } }
    public static string UI_Agreement_Content { get { return Lan("UI_Agreement_Content"); } }

    /// <summary>
    /// AssetAddTitle11 and AssetAddTitle12 are standalone. Their digits are part of the key and do
    /// not index anything.
    /// </summary>
    public static string AssetAddTitle11 { get { return Lan("AssetAddTitle11"); } }
    public static string AssetAddTitle12 { get { return Lan("AssetAddTitle12"); } }

    public static string defeat_title { get { return Lan("defeat_title"); } }
    /// <summary>
    /// The UI_PIANTOU_Text_ entries are declared as 1, 3, 4, 5, 6, 2, 7, 8, 9 and 10, and all ten
    /// are present. Declaration order does not matter, so a caller stepping through them in numeric
    /// order must list the properties in that order itself.
    /// </summary>
    public static string UI_PIANTOU_Text_1 { get { return Lan("UI_PIANTOU_Text_1"); } }
    public static string UI_PIANTOU_Text_3 { get { return Lan("UI_PIANTOU_Text_3"); } }
    public static string UI_PIANTOU_Text_4 { get { return Lan("UI_PIANTOU_Text_4"); } }
    public static string UI_PIANTOU_Text_5 { get { return Lan("UI_PIANTOU_Text_5"); } }
    public static string UI_PIANTOU_Text_6 { get { return Lan("UI_PIANTOU_Text_6"); } }
    public static string UI_PIANTOU_Text_2 { get { return Lan("UI_PIANTOU_Text_2"); } }
    public static string UI_PIANTOU_Text_7 { get { return Lan("UI_PIANTOU_Text_7"); } }
    public static string UI_PIANTOU_Text_8 { get { return Lan("UI_PIANTOU_Text_8"); } }
    public static string UI_PIANTOU_Text_9 { get { return Lan("UI_PIANTOU_Text_9"); } }
    public static string UI_PIANTOU_Text_10 { get { return Lan("UI_PIANTOU_Text_10"); } }

    //for time
    public static string GetWithSpan { get { return Lan("GetWithSpan"); } }

    //for disconnection
    public static string UI_DISCONNECTION_Connect { get { return Lan("UI_DISCONNECTION_Connect"); } }
    /// <summary>
    /// The disconnection text, button and tip are separate reads. A dialog that shows all three
    /// calls Lan three times.
    /// </summary>
    public static string UI_DISCONNECTION_Text { get { return Lan("UI_DISCONNECTION_Text"); } }
    public static string UI_DISCONNECTION_Tip { get { return Lan("UI_DISCONNECTION_Tip"); } }

    //for lottery
    public static string LotteryCardNewCard { get { return Lan("LotteryCardNewCard"); } }

    //for Stone
    public static string Stone_TotalAbilityDesc { get { return Lan("Stone_TotalAbilityDesc"); } }
    /// <summary>
    /// Stone_TotalAbilityDesc and Stone_Light return text only. Any ability total shown beside them
    /// comes from the caller.
    /// </summary>
    public static string Stone_Light { get { return Lan("Stone_Light"); } }

    //for invite
    public static string UI_INVITE_STETE { get { return Lan("UI_INVITE_STETE"); } }

    //评价
    public static string UI_Evaluate_Ok { get { return Lan("UI_Evaluate_Ok"); } }
    /// <summary>
    /// The evaluation OK and Cancel keys are distinct from every other OK or Cancel key in this
    /// class.
    /// </summary>
    public static string UI_Evaluate_Cancel { get { return Lan("UI_Evaluate_Cancel"); } }

    //for store
    public static string LotTicket { get { return Lan("LotTicket"); } }
    /// <summary>
    /// GoldCoin, SilverCoin, Smriti and LuckPoint are currency or item names. They differ from the
    /// NoGoldCoin-style messages above, which are separate keys.
    /// </summary>
    public static string GoldCoin { get { return Lan("GoldCoin"); } }
    public static string SilverCoin { get { return Lan("SilverCoin"); } }
    public static string Smriti { get { return Lan("Smriti"); } }
    public static string LuckPoint { get { return Lan("LuckPoint"); } }
    public static string UI_Invite_ID { get { return Lan("UI_Invite_ID"); } }
    /// <summary>
    /// UI_Invite_ID_ERROOR is a separate key from UI_Invite_ID. The literal matches the property
    /// name exactly, so both change together.
    /// </summary>
    public static string UI_Invite_ID_ERROOR { get { return Lan("UI_Invite_ID_ERROOR"); } }
    public static string UI_Rebate_ReqReward { get { return Lan("UI_Rebate_ReqReward"); } }

    //for battle
    public static string BattleExecption { get { return Lan("BattleExecption"); } }
    //for invitation
    public static string NotQualifiedForReward { get { return Lan("NotQualifiedForReward"); } }
    /// <summary>
    /// This entry and the next two are written without spaces and indented with tabs. This makes no
    /// difference to how they compile or behave.
    /// </summary>
    public static string PleaseSelectReward{get{return Lan("PleaseSelectReward");}}
	public static string AlreadyMailed{get{return Lan("AlreadyMailed");}}
	public static string AlreadyRewarded{get{return Lan("AlreadyRewarded");}}
    /// <summary>
    /// NetMantainance follows the same pattern, and its literal matches its name letter for letter.
    /// </summary>
    public static string NetMantainance { get { return Lan("NetMantainance"); } }

    //for Lottery
    public static string CardBrowseBtn01 { get { return Lan("CardBrowseBtn01"); } }
    /// <summary>
    /// CardBrowseBtn01 to 03 are three independent button labels with no shared lookup.
    /// </summary>
    public static string CardBrowseBtn02 { get { return Lan("CardBrowseBtn02"); } }
    public static string CardBrowseBtn03 { get { return Lan("CardBrowseBtn03"); } }

    //for Arena
    public static string UI_ArenaNewText01 { get { return Lan("UI_ArenaNewText01"); } }

    /// <summary>
    /// Year, Month and Day are separate keys. Building a date label from all three costs three Lan
    /// calls, and the caller puts the numbers between them.
    /// </summary>
    public static string Year { get { return Lan("Year"); } }
    public static string Month { get { return Lan("Month"); } }
    public static string Day { get { return Lan("Day"); } }

    /// <summary>
    /// The Arena ranking and result entries from here on are plain labels with no arguments. Win or
    /// lose and top or normal are chosen by which property the caller reads.
    /// </summary>
    public static string ArenaRanking { get { return Lan("ArenaRanking"); } }
    public static string ArenaTargetRanking { get { return Lan("ArenaTargetRanking"); } }
    public static string ArenaCurrentRanking { get { return Lan("ArenaCurrentRanking"); } }
    public static string ArenaNextRanking { get { return Lan("ArenaNextRanking"); } }
    public static string ArenaNowRanking { get { return Lan("ArenaNowRanking"); } }
    public static string ArenaNextReward { get { return Lan("ArenaNextReward"); } }
    public static string ArenaWin { get { return Lan("ArenaWin"); } }
    public static string ArenaLose { get { return Lan("ArenaLose"); } }
    public static string ArenaLevelUp { get { return Lan("ArenaLevelUp"); } }
    public static string ArenaLevelDown { get { return Lan("ArenaLevelDown"); } }
    public static string ArenaGet { get { return Lan("ArenaGet"); } }
    public static string ArenaPoint { get { return Lan("ArenaPoint"); } }
    public static string ArenaInBattle { get { return Lan("ArenaInBattle"); } }
    public static string ArenaInBattleOverTime { get { return Lan("ArenaInBattleOverTime"); } }
    /// <summary>
    /// ArenaNormalWinInfo, ArenaNormalLoseInfo, ArenaTopWinInfo and ArenaTopLoseInfo are four
    /// distinct keys, one for each combination of outcome and tier.
    /// </summary>
    public static string ArenaNormalWinInfo { get { return Lan("ArenaNormalWinInfo"); } }
    public static string ArenaNormalLoseInfo { get { return Lan("ArenaNormalLoseInfo"); } }
    public static string ArenaTopWinInfo { get { return Lan("ArenaTopWinInfo"); } }
    public static string ArenaTopLoseInfo { get { return Lan("ArenaTopLoseInfo"); } }

    /// <summary>
    /// The seven AgreementKoreanText entries go through Lan like every other key. Nothing in these
    /// getters selects them by language, so choosing when to show them is up to the caller.
    /// </summary>
    public static string AgreementKoreanText01 { get { return Lan("AgreementKoreanText01"); } }
    public static string AgreementKoreanText02 { get { return Lan("AgreementKoreanText02"); } }
    public static string AgreementKoreanText03 { get { return Lan("AgreementKoreanText03"); } }
    public static string AgreementKoreanText04 { get { return Lan("AgreementKoreanText04"); } }
    public static string AgreementKoreanText05 { get { return Lan("AgreementKoreanText05"); } }
    public static string AgreementKoreanText06 { get { return Lan("AgreementKoreanText06"); } }
    public static string AgreementKoreanText07 { get { return Lan("AgreementKoreanText07"); } }

    /// <summary>
    /// UI_Arena_InfoFindAdv is separate from UI_Arena_InfoFindTip, which is declared in the arena
    /// block above.
    /// </summary>
    public static string UI_Arena_InfoFindAdv { get { return Lan("UI_Arena_InfoFindAdv"); } }

    public static string UI_Arena_SendReward { get { return Lan("UI_Arena_SendReward"); } }

    /// <summary>
    /// UI_Login_Text01 and UI_Login_Text02 are independent keys, and UI_Login_GetAnn below is a
    /// third.
    /// </summary>
    public static string UI_Login_Text01 { get { return Lan("UI_Login_Text01"); } }
    public static string UI_Login_Text02 { get { return Lan("UI_Login_Text02"); } }

    /// <summary>
    /// CardUpgradeFail and OneKeyUpGrade are only text. No upgrade result is checked here.
    /// </summary>
    public static string CardUpgradeFail { get { return Lan("CardUpgradeFail"); } }
    public static string OneKeyUpGrade { get { return Lan("OneKeyUpGrade"); } }
    public static string UI_Login_GetAnn { get { return Lan("UI_Login_GetAnn"); } }
    public static string UI_GetFriendValue { get { return Lan("UI_GetFriendValue"); } }
    /// <summary>
    /// msg_box_confirm is lower case and is its own key, distinct from Confirm.
    /// </summary>
    public static string msg_box_confirm { get { return Lan("msg_box_confirm"); } }
    /// <summary>
    /// The smriti_ entries mirror the suffixes of the UI_CARD_SMRITI_ set near the top but pass
    /// different literals. Each set can be edited without affecting the other.
    /// </summary>
    public static string smriti_bh { get { return Lan("smriti_bh"); } }
    public static string smriti_bingli { get { return Lan("smriti_bingli"); } }
    public static string smriti_ql { get { return Lan("smriti_ql"); } }
    public static string smriti_wuli { get { return Lan("smriti_wuli"); } }
    public static string smriti_xw { get { return Lan("smriti_xw"); } }
    /// <summary>
    /// This is the last entry in this part of the class. A new entry can go here or anywhere else
    /// in the class body with the same one-line shape.
    /// </summary>
    public static string smriti_zhanli { get { return Lan("smriti_zhanli"); } }
}
