/*
 * Keeps one list of data tables and offers two ways to walk it. Init calls Instance() on each
 * table class in a fixed order and returns at once. PreloadAssets walks the same tables as a Unity
 * coroutine, waiting across frames until each table's IsAssetPreloaded reports true and counting
 * finished tables in PreloadedCSVs. Callers compare that counter with CSV_COUNT to draw progress
 * or to tell that every table is ready. The constant, the wait list and the Init list describe the
 * same table set in the same order, so a change to one has to be mirrored in the other two.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

//自动生成 | 不用修改
public class CsvManager
{
	/// <summary>
	/// Must equal the number of tables waited on in PreloadAssets and created in Init. Both lists
	/// currently hold 140 entries, so PreloadedCSVs reaches exactly this value when preloading
	/// finishes. Adding or removing a table means changing all three places together.
	/// </summary>
	public const int  CSV_COUNT = 140; 

	/// <summary>
	/// Progress counter for loading. Tables are counted in list order, so a value of N means the
	/// first N tables below are ready. Divide as floating point: PreloadedCSVs / CSV_COUNT in
	/// integer math stays 0 until every table is done, while 35 / 140f gives 0.25.
	/// </summary>
	public static int PreloadedCSVs { get; private set; }

	/// <summary>
	/// Coroutine to be run with StartCoroutine. It only waits and never starts a load itself, so
	/// the tables must already be loading elsewhere or it never advances. Tables are checked
	/// strictly one after another, so one slow table holds the counter back even when later ones
	/// are ready.
	/// </summary>
	public static IEnumerator PreloadAssets()
	{
		// Reset on every run, so starting the coroutine again restarts progress from zero. Two
		// copies running at once would both write the same counter.
		PreloadedCSVs = 0;
		// Waits one frame per failed check. There is no timeout, so a table that never reports
		// preloaded stops the coroutine here for good. A table that is already ready costs no
		// frame, so if everything is loaded the whole method finishes in a single step.
		while(!CSVActivity.IsAssetPreloaded())
			yield return null;
		// Incremented only after the wait above ends, so the counter never gets ahead of the
		// tables actually ready.
		PreloadedCSVs++;
		// From the second table on, every block repeats the same two steps: poll one table until
		// it reports ready, then count it. The counter value after a block is that table's
		// position in the list, so after this table PreloadedCSVs is 2 and a progress bar fed with
		// 2 / 140f shows about 0.014.
		while(!CSVActivityGoldCard.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVActivityRichCard.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// Several ready tables in a row are counted within one resume. If CSVActivityRichCard at
		// position 3 is the slow one and positions 4 to 10 are already ready when it finishes, the
		// counter jumps from 3 to 10 before the next yield, so progress can move in uneven steps.
		while(!CSVActivityRichCardProbability.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAdventure.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAdventureBig.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAdventureBigConfig.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAdventureMedium.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAdventureSmall.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArcherFormation.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAreaPath.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVBattlefield.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCard.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCardFuriganaName.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCardAdvanced.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCardLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCardStyleBonus.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// The property's setter is private, so code outside this class can read the counter, but
		// only the reset at the top of this coroutine and these increments change it.
		while(!CSVCharList.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCommanderShinvBonus.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCommanderSuicongBonus.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVConversationLogic.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVDamageFormula.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVFirstCard.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVFixedCardSoul.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVFormationCavalry.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVFormationSpear.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVHelp.IsAssetPreloaded())
			yield return null;
		// CSVHelp is table 27, so the increment below it sets the counter to 27, and 27 / 140f is
		// then about 0.19.
		PreloadedCSVs++;
		while(!CSVLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVLevelBossBattle.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVLevelWarriors.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVLoading.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVLotteryType.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMail.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMovePosition.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// CSVName is table 35, so the quarter mark of 35 / 140f is reached by the increment that
		// follows this wait.
		while(!CSVName.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVNPC.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVOnGoingStory.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVOperation.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVOperationGong.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVOperationQi.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVOperationQiang.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVPassiveSkill.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVPathDef.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVResProductConfig.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVResProductUnit.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVResProUnitLevelInfo.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVRestraint.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVRobotInfo.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// Moving a block only changes which position each later table reports, not the final
		// count. If a block were dropped without lowering CSV_COUNT, the counter would end at 139
		// and never equal the constant.
		while(!CSVSensitiveWord.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVShopCard.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVShopMoney.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSkill.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSoldier.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSpecialAttack.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSpeed.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVStory.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVStrategy.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVTech.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVTechConfig.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVTechLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVTuituReward.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVWarriorInitPos.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVZhanfa.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVZhanliLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// The list is kept in its own order, not sorted by name: CSVShop sits here, after
		// CSVZhanliLevel, rather than next to CSVShopCard. A new entry should take the same
		// position in Init so both lists stay aligned table for table.
		while(!CSVShop.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVShopFushang.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVActivityPrompt.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVActivityPromptCard.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVActivityPromptRich.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// CSVStone is table 70, the midpoint: the increment that follows brings PreloadedCSVs to
		// 70 and 70 / 140f to exactly 0.5.
		while(!CSVStone.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArenaLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArenaTextInfo.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVChannelName.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMailAttachment.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSmriti.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVYellowBattleNPCOpen.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVYellowBattleLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVYellowBattleNotice.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// Each wait checks its table once per frame, since yield return null resumes the coroutine
		// on the next frame. A table that becomes ready between two checks is only seen at the
		// next check, so each failed check costs at least one frame.
		while(!CSVSdkServerList.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVActivityLotStoneConsume.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVInviteConfig.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVEvaluateConfig.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAccumulationActivityRewards.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArenaSeasonInfo.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArenaSeasonRewardClient.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArenaSeasonReward.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArenaLevelReward.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCardAdvanceLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVArenaLastLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVRemoteMessageBox.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVChallenge.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVServerPrompt.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVBattleWeather.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVWeatherAudio.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMagicWeapon.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMagicWeaponAttr.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMagicWeaponLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMagicWeaponFormula.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMagicWeaponConf.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMagicWeaponMaterial.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVMagicWeaponEnhance.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSkillCondition.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVRepeatBattleBusiness.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVOutsideAward.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// CSVSMarketBag is table 105, so after its increment the counter is 105 and 105 / 140f
		// gives 0.75.
		while(!CSVSMarketBag.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSMarket.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSMarketItem.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVTopList.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildDonation.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildLevel.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildTech.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildCreateCost.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCupTeam.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVServerList.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCupTeamBet.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildJubaopenExtraReward.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCompetitorInfo.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVVersion.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCompetitorTextInfo.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAccreditMap.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVEvent.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVEventShow.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAccreditEventCountReward.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVDispatchDialog.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVCardRecommend.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVRobotChange.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVResources.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVSystemLimit.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVAccreditEventPos.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// Counting only moves forward in list order, so a table that finishes early is not counted
		// until every table before it has been. With this table (position 130) ready but the one
		// at position 20 still loading, the counter stays at 19.
		while(!CSVGuildWar.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildWarServerList.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildWarBuildings.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildBattlePath.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildWarClientText.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVGuildBuy.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVEquipmentEffect.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVEquipmentGolem.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		while(!CSVEquipment.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// CSVEquipmentLevelInfo is table 139. After its increment PreloadedCSVs is 139 and 139 /
		// 140f is about 0.993, so a bar can sit just short of full while the last table is still
		// loading.
		while(!CSVEquipmentLevelInfo.IsAssetPreloaded())
			yield return null;
		PreloadedCSVs++;
		// Final wait. Once CSVLevelEquipmentInfo, table 140, reports ready, nothing else can hold
		// the coroutine back.
		while(!CSVLevelEquipmentInfo.IsAssetPreloaded())
			yield return null;
		// Last increment. From here PreloadedCSVs equals CSV_COUNT and the coroutine ends, so
		// either can serve as the done signal.
		PreloadedCSVs++;
	}
		
	/// <summary>
	/// Calls Instance() on every table, in the same order as PreloadAssets. The returned values are
	/// discarded, so each call is kept only for its effect on that table. Keep this list in step
	/// with the one above and with CSV_COUNT.
	/// </summary>
	public static void Init()
	{
		// Runs in full within the frame it is called from, with no yields, and moves no counter,
		// so only PreloadAssets reports progress. Positions match PreloadAssets: CSVActivity is
		// first in both lists.
		CSVActivity.Instance();
		CSVActivityGoldCard.Instance();
		CSVActivityRichCard.Instance();
		CSVActivityRichCardProbability.Instance();
		CSVAdventure.Instance();
		CSVAdventureBig.Instance();
		CSVAdventureBigConfig.Instance();
		CSVAdventureMedium.Instance();
		CSVAdventureSmall.Instance();
		CSVArcherFormation.Instance();
		CSVAreaPath.Instance();
		CSVBattlefield.Instance();
		CSVCard.Instance();
		CSVCardFuriganaName.Instance();
		CSVCardAdvanced.Instance();
		CSVCardLevel.Instance();
		CSVCardStyleBonus.Instance();
		CSVCharList.Instance();
		CSVCommanderShinvBonus.Instance();
		CSVCommanderSuicongBonus.Instance();
		CSVConversationLogic.Instance();
		CSVDamageFormula.Instance();
		CSVFirstCard.Instance();
		CSVFixedCardSoul.Instance();
		CSVFormationCavalry.Instance();
		CSVFormationSpear.Instance();
		CSVHelp.Instance();
		CSVLevel.Instance();
		CSVLevelBossBattle.Instance();
		CSVLevelWarriors.Instance();
		CSVLoading.Instance();
		CSVLotteryType.Instance();
		CSVMail.Instance();
		CSVMovePosition.Instance();
		CSVName.Instance();
		CSVNPC.Instance();
		CSVOnGoingStory.Instance();
		CSVOperation.Instance();
		CSVOperationGong.Instance();
		CSVOperationQi.Instance();
		CSVOperationQiang.Instance();
		CSVPassiveSkill.Instance();
		CSVPathDef.Instance();
		CSVResProductConfig.Instance();
		CSVResProductUnit.Instance();
		CSVResProUnitLevelInfo.Instance();
		CSVRestraint.Instance();
		CSVRobotInfo.Instance();
		CSVSensitiveWord.Instance();
		CSVShopCard.Instance();
		CSVShopMoney.Instance();
		CSVSkill.Instance();
		CSVSoldier.Instance();
		CSVSpecialAttack.Instance();
		CSVSpeed.Instance();
		CSVStory.Instance();
		CSVStrategy.Instance();
		CSVTech.Instance();
		CSVTechConfig.Instance();
		CSVTechLevel.Instance();
		CSVTuituReward.Instance();
		CSVWarriorInitPos.Instance();
		CSVZhanfa.Instance();
		CSVZhanliLevel.Instance();
		CSVShop.Instance();
		CSVShopFushang.Instance();
		CSVActivityPrompt.Instance();
		CSVActivityPromptCard.Instance();
		CSVActivityPromptRich.Instance();
		// CSVStone is 70th here as well, the same as its wait in PreloadAssets. Comparing a few
		// such positions is a quick way to check that the two lists still line up after an edit.
		CSVStone.Instance();
		CSVArenaLevel.Instance();
		CSVArenaTextInfo.Instance();
		CSVChannelName.Instance();
		CSVMailAttachment.Instance();
		CSVSmriti.Instance();
		CSVYellowBattleNPCOpen.Instance();
		CSVYellowBattleLevel.Instance();
		CSVYellowBattleNotice.Instance();
		CSVSdkServerList.Instance();
		CSVActivityLotStoneConsume.Instance();
		CSVInviteConfig.Instance();
		CSVEvaluateConfig.Instance();
		CSVAccumulationActivityRewards.Instance();
		CSVArenaSeasonInfo.Instance();
		CSVArenaSeasonRewardClient.Instance();
		CSVArenaSeasonReward.Instance();
		CSVArenaLevelReward.Instance();
		CSVCardAdvanceLevel.Instance();
		CSVArenaLastLevel.Instance();
		CSVRemoteMessageBox.Instance();
		CSVChallenge.Instance();
		CSVServerPrompt.Instance();
		CSVBattleWeather.Instance();
		CSVWeatherAudio.Instance();
		CSVMagicWeapon.Instance();
		CSVMagicWeaponAttr.Instance();
		CSVMagicWeaponLevel.Instance();
		CSVMagicWeaponFormula.Instance();
		CSVMagicWeaponConf.Instance();
		CSVMagicWeaponMaterial.Instance();
		CSVMagicWeaponEnhance.Instance();
		CSVSkillCondition.Instance();
		CSVRepeatBattleBusiness.Instance();
		CSVOutsideAward.Instance();
		CSVSMarketBag.Instance();
		CSVSMarket.Instance();
		CSVSMarketItem.Instance();
		CSVTopList.Instance();
		CSVGuildDonation.Instance();
		CSVGuildLevel.Instance();
		CSVGuildTech.Instance();
		CSVGuildCreateCost.Instance();
		CSVCupTeam.Instance();
		CSVServerList.Instance();
		CSVCupTeamBet.Instance();
		CSVGuildJubaopenExtraReward.Instance();
		CSVCompetitorInfo.Instance();
		CSVVersion.Instance();
		CSVCompetitorTextInfo.Instance();
		CSVAccreditMap.Instance();
		CSVEvent.Instance();
		CSVEventShow.Instance();
		CSVAccreditEventCountReward.Instance();
		CSVDispatchDialog.Instance();
		CSVCardRecommend.Instance();
		CSVRobotChange.Instance();
		CSVResources.Instance();
		CSVSystemLimit.Instance();
		CSVAccreditEventPos.Instance();
		CSVGuildWar.Instance();
		CSVGuildWarServerList.Instance();
		CSVGuildWarBuildings.Instance();
		CSVGuildBattlePath.Instance();
		CSVGuildWarClientText.Instance();
		CSVGuildBuy.Instance();
		CSVEquipmentEffect.Instance();
		CSVEquipmentGolem.Instance();
		CSVEquipment.Instance();
		CSVEquipmentLevelInfo.Instance();
		// The 140th and last call. A table appended after this one also needs a wait-and-increment
		// pair appended after CSVLevelEquipmentInfo in PreloadAssets, with CSV_COUNT raised to
		// 141.
		CSVLevelEquipmentInfo.Instance();
	}
}
