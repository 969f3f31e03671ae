/*
 * Maps each message type of the sanguoprotocol namespace to a fixed integer key and uses that key
 * to send a boxed object to the Write overload for its exact type, as a protobuf-net TypeModel.
 * GetKeyImpl finds a type's key as its position in knownTypes. Serialize takes such a key with the
 * object and a ProtoWriter, casts the object back to the type stored at that position, and calls
 * Write. The two stay in step only because the case labels run from 0 to 285 in the same order as
 * the 286 array entries, so the array and the switch must be edited together. The only shared
 * state is the static knownTypes array, which nothing here changes, so the one ordering rule is
 * that a key is obtained for a type before it is used to serialize an object of that type.
 */
using System;
using sanguoprotocol;
using ProtoBuf;

public sealed partial class sanguoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// The types of the model in key order: a type's index here is the key that Deserialize and
    /// Serialize switch on.
    /// </summary>
    private static readonly Type[] knownTypes = new Type[]
    {
        typeof(sanguoprotocol.point2),
        typeof(sanguoprotocol.NCSLogin),
        typeof(sanguoprotocol.NSCLogin),
        typeof(sanguoprotocol.NEnterGame),
        typeof(sanguoprotocol.CSLogout),
        typeof(sanguoprotocol.SCViewPositionDiffData),
        typeof(sanguoprotocol.SCViewPlayerRemoveList),
        typeof(sanguoprotocol.RemotePlayerInfo),
        typeof(sanguoprotocol.ShrinkedCard),
        typeof(sanguoprotocol.SCRemotePlayerDetailedInfo),
        typeof(sanguoprotocol.SCViewPlayerAddList),
        typeof(sanguoprotocol.CSMove),
        typeof(sanguoprotocol.CSBattle),
        typeof(sanguoprotocol.SCBattleResult),
        typeof(sanguoprotocol.SCBattleResult.Action),
        typeof(sanguoprotocol.SCBattleResult.Action.TargetDetail),
        typeof(sanguoprotocol.SCBattleResult.Frame),
        typeof(sanguoprotocol.SCDataUser),
        typeof(sanguoprotocol.SCDataLevels),
        typeof(sanguoprotocol.SCDataSoldiresTech),
        typeof(sanguoprotocol.SCDataSoldiresTech.OneSoldireTech),
        typeof(sanguoprotocol.CSTechClean),
        typeof(sanguoprotocol.SCDataTroops),
        typeof(sanguoprotocol.SCDataTroops.OneTroop),
        typeof(sanguoprotocol.SCDataCards),
        typeof(sanguoprotocol.SCDataCards.OneCard),
        typeof(sanguoprotocol.OneMagicWeapon),
        typeof(sanguoprotocol.SCDataMagicWeapons),
        typeof(sanguoprotocol.SCTopItem),
        typeof(sanguoprotocol.SCTopList),
        typeof(sanguoprotocol.CSTroopsBuzhenInfo),
        typeof(sanguoprotocol.CSTroopsBuzhenInfo.vector2),
        typeof(sanguoprotocol.CSTroopsSetSkillPriority),
        typeof(sanguoprotocol.CSTroopsRoleChanged),
        typeof(sanguoprotocol.CSHeartBeat),
        typeof(sanguoprotocol.CSTaskFinished),
        typeof(sanguoprotocol.SCDataMyTasks),
        typeof(sanguoprotocol.CSSoldireTechUpgrade),
        typeof(sanguoprotocol.SCDataMyAssets),
        typeof(sanguoprotocol.CSCardDecompose),
        typeof(sanguoprotocol.CSCardUpgrade),
        typeof(sanguoprotocol.CSCardAdvanced),
        typeof(sanguoprotocol.SCCardAdvSuccessResult),
        typeof(sanguoprotocol.CSLotteryCard),
        typeof(sanguoprotocol.SCLotteryCard),
        typeof(sanguoprotocol.CSCardSmritiRequest),
        typeof(sanguoprotocol.CSCardAdvStarRequest),
        typeof(sanguoprotocol.CSCardCompoundRequest),
        typeof(sanguoprotocol.CSCreateChar),
        typeof(sanguoprotocol.SCCreateCharResult),
        typeof(sanguoprotocol.CSPickFirstCard),
        typeof(sanguoprotocol.CSReqShopBuy),
        typeof(sanguoprotocol.SCShopCardData),
        typeof(sanguoprotocol.SCRechargeReward),
        typeof(sanguoprotocol.SCDataGuide),
        typeof(sanguoprotocol.CSFinishGuide),
        typeof(sanguoprotocol.SCTuituRewardAsset),
        typeof(sanguoprotocol.CSDailyFreeDiamond),
        typeof(sanguoprotocol.CSAdventureRequest),
        typeof(sanguoprotocol.SCAdventureResult),
        typeof(sanguoprotocol.SCTimeAdventureInit),
        typeof(sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure),
        typeof(sanguoprotocol.SCAdventureArchive),
        typeof(sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure),
        typeof(sanguoprotocol.CSOpenResUnit),
        typeof(sanguoprotocol.CSHarvestResUnit),
        typeof(sanguoprotocol.CSSetResUnitAttribute),
        typeof(sanguoprotocol.SCResourceProduceAsset),
        typeof(sanguoprotocol.SCResourceProduceAsset.ResUnit),
        typeof(sanguoprotocol.LimitAsset),
        typeof(sanguoprotocol.EnemyItem),
        typeof(sanguoprotocol.EnemyAsset),
        typeof(sanguoprotocol.ReservedDataAsset),
        typeof(sanguoprotocol.ChallengeDataNode),
        typeof(sanguoprotocol.ChallengeDataAsset),
        typeof(sanguoprotocol.CSChallengeIndex),
        typeof(sanguoprotocol.CSPvPFindTarget),
        typeof(sanguoprotocol.SCPVPBattleRankInfo),
        typeof(sanguoprotocol.SPvPWarriorInfo),
        typeof(sanguoprotocol.SCPvPInfo),
        typeof(sanguoprotocol.CSStartPvP),
        typeof(sanguoprotocol.GameEvent),
        typeof(sanguoprotocol.WarriorDesc),
        typeof(sanguoprotocol.EquipGrowth),
        typeof(sanguoprotocol.EquipDesc),
        typeof(sanguoprotocol.DamageParams),
        typeof(sanguoprotocol.SkillDesc),
        typeof(sanguoprotocol.SkillDescList),
        typeof(sanguoprotocol.Path),
        typeof(sanguoprotocol.PathList),
        typeof(sanguoprotocol.MiliRestraint),
        typeof(sanguoprotocol.SpecialAttack),
        typeof(sanguoprotocol.SpecialAttack.Item),
        typeof(sanguoprotocol.Zhanfa),
        typeof(sanguoprotocol.Zhanfa.Item),
        typeof(sanguoprotocol.SkillCastQueue),
        typeof(sanguoprotocol.SkillCastQueue.Item),
        typeof(sanguoprotocol.TechRestraint),
        typeof(sanguoprotocol.BattleTroop),
        typeof(sanguoprotocol.BattleData),
        typeof(sanguoprotocol.EquipmentAssetData),
        typeof(sanguoprotocol.EquipmentAsset),
        typeof(sanguoprotocol.EquipmentDeployData),
        typeof(sanguoprotocol.EquipmentDeployAsset),
        typeof(sanguoprotocol.EquipmentActivityData),
        typeof(sanguoprotocol.EquipmentActivityAsset),
        typeof(sanguoprotocol.EquipmentResourceAsset),
        typeof(sanguoprotocol.TroopAbstract),
        typeof(sanguoprotocol.BattleAbstract),
        typeof(sanguoprotocol.PVPRegister),
        typeof(sanguoprotocol.BattleInfo),
        typeof(sanguoprotocol.CSReqBuyGoods),
        typeof(sanguoprotocol.SCRltBuyGoods),
        typeof(sanguoprotocol.GMCommand),
        typeof(sanguoprotocol.ActivityPlayerData),
        typeof(sanguoprotocol.ActivityAsset),
        typeof(sanguoprotocol.AccumulationActivityPlayerData),
        typeof(sanguoprotocol.AccumulationActivityAsset),
        typeof(sanguoprotocol.ActivityInfoData),
        typeof(sanguoprotocol.ActivityInfo),
        typeof(sanguoprotocol.MailAffixData),
        typeof(sanguoprotocol.MailBaseData),
        typeof(sanguoprotocol.MailBaseAesst),
        typeof(sanguoprotocol.OneAttachment),
        typeof(sanguoprotocol.MailForm),
        typeof(sanguoprotocol.OneMailAsset),
        typeof(sanguoprotocol.MailAssets),
        typeof(sanguoprotocol.MailRewards),
        typeof(sanguoprotocol.FriendData),
        typeof(sanguoprotocol.FriendAesst),
        typeof(sanguoprotocol.FriendReqList),
        typeof(sanguoprotocol.InviteAesst),
        typeof(sanguoprotocol.ArenaAesst),
        typeof(sanguoprotocol.ArenaBattleInfo),
        typeof(sanguoprotocol.ArenaTotalRankData),
        typeof(sanguoprotocol.ArenaTotalRank),
        typeof(sanguoprotocol.ArenaBattleInfoData),
        typeof(sanguoprotocol.ArenaBattleRecordInfo),
        typeof(sanguoprotocol.ClientInfo),
        typeof(sanguoprotocol.ClientIdentifyInfo),
        typeof(sanguoprotocol.IdentifyInfo),
        typeof(sanguoprotocol.GMLoginRequest),
        typeof(sanguoprotocol.GMCharSet),
        typeof(sanguoprotocol.GMLoginResult),
        typeof(sanguoprotocol.GMClientUpdateRequest),
        typeof(sanguoprotocol.GMServerUpdateResult),
        typeof(sanguoprotocol.GameConnectGMRequest),
        typeof(sanguoprotocol.GMMailFileCreate),
        typeof(sanguoprotocol.GMMailFileData),
        typeof(sanguoprotocol.GMMailFileEnd),
        typeof(sanguoprotocol.GMDealResult),
        typeof(sanguoprotocol.GMPlayerCardQuery),
        typeof(sanguoprotocol.GMPlayerCardQueryResult),
        typeof(sanguoprotocol.GMPlayerDiamondQuery),
        typeof(sanguoprotocol.GMPlayerDiamondQueryResult),
        typeof(sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult),
        typeof(sanguoprotocol.EPlayerAssetType),
        typeof(sanguoprotocol.GMPlayerAssetQuery),
        typeof(sanguoprotocol.GMPlayerAssetQueryResult),
        typeof(sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset),
        typeof(sanguoprotocol.GMPlatformAccountQuery),
        typeof(sanguoprotocol.GMPlatformAccountQueryResult),
        typeof(sanguoprotocol.SCYellowBattlePlayerRecord),
        typeof(sanguoprotocol.SCYellowBattleActivityInfo),
        typeof(sanguoprotocol.SCYellowBattlePlayerInfo),
        typeof(sanguoprotocol.SCYellowBattleOneNotice),
        typeof(sanguoprotocol.SCYellowBattleNotices),
        typeof(sanguoprotocol.ChatMsg),
        typeof(sanguoprotocol.CSCharActive),
        typeof(sanguoprotocol.SCPositionAsset),
        typeof(sanguoprotocol.SCRechargeBackAsset),
        typeof(sanguoprotocol.SCLunaCardData),
        typeof(sanguoprotocol.SCLunaCardAsset),
        typeof(sanguoprotocol.RepeatBattleResult),
        typeof(sanguoprotocol.RepeatBattleResultList),
        typeof(sanguoprotocol.GuildApplicantInfo),
        typeof(sanguoprotocol.GuildDetailInfo),
        typeof(sanguoprotocol.GuildMemberInfo),
        typeof(sanguoprotocol.GuildNewsInfo),
        typeof(sanguoprotocol.SCGuildList),
        typeof(sanguoprotocol.CSReqCreateGuild),
        typeof(sanguoprotocol.SCCreateGuild),
        typeof(sanguoprotocol.CSReqApplyGuild),
        typeof(sanguoprotocol.SCApplyGuild),
        typeof(sanguoprotocol.SCGuildBaseInfo),
        typeof(sanguoprotocol.SCReqGuildMemberList),
        typeof(sanguoprotocol.CSReqDonateToGuild),
        typeof(sanguoprotocol.SCDonateToGuild),
        typeof(sanguoprotocol.SCQuitGuild),
        typeof(sanguoprotocol.CSReqModifyGuildDesc),
        typeof(sanguoprotocol.SCModifyGuildDesc),
        typeof(sanguoprotocol.SCDismissGuild),
        typeof(sanguoprotocol.CSReqPassGuildApplicant),
        typeof(sanguoprotocol.SCGetGuildTech),
        typeof(sanguoprotocol.CSReqVisitGuildMember),
        typeof(sanguoprotocol.SCVisitGuildMember),
        typeof(sanguoprotocol.CSReqKickoffGuildMember),
        typeof(sanguoprotocol.CSReqViceMasterTitleChange),
        typeof(sanguoprotocol.SCViceMasterTitleChange),
        typeof(sanguoprotocol.SCGuildActivityInfo),
        typeof(sanguoprotocol.SCGainRewardJubaopen),
        typeof(sanguoprotocol.SCReqGuildApplicants),
        typeof(sanguoprotocol.SCReqGuildNews),
        typeof(sanguoprotocol.SCGuildMemberInfo),
        typeof(sanguoprotocol.CSReqModifyGuildNotice),
        typeof(sanguoprotocol.SCModifyGuildNotice),
        typeof(sanguoprotocol.CompetitorData),
        typeof(sanguoprotocol.CompetitorInfo),
        typeof(sanguoprotocol.GuildHuangjinRankingNode),
        typeof(sanguoprotocol.SCGuildHuangjinRankingInfo),
        typeof(sanguoprotocol.AccreditCardRequestNode),
        typeof(sanguoprotocol.CSReqAccreditCard),
        typeof(sanguoprotocol.AccreditCardNode),
        typeof(sanguoprotocol.AccreditMapNode),
        typeof(sanguoprotocol.SCAccreditCardInfo),
        typeof(sanguoprotocol.CSReqCompleteEvent),
        typeof(sanguoprotocol.SCNotifyEventShow),
        typeof(sanguoprotocol.CSReqGetCompleteEventRewards),
        typeof(sanguoprotocol.SCAccreditEventList),
        typeof(sanguoprotocol.SCCardTransferInfo),
        typeof(sanguoprotocol.SCTransferCardToBlood),
        typeof(sanguoprotocol.CardTransferBloodRankingNode),
        typeof(sanguoprotocol.SCCardTransferBloodRankingList),
        typeof(sanguoprotocol.CardTransferBloodNode),
        typeof(sanguoprotocol.SCHammerBeat),
        typeof(sanguoprotocol.SCCardTransferBloodFeedList),
        typeof(sanguoprotocol.RepeatChallengeResult),
        typeof(sanguoprotocol.RepeatChallengeResultList),
        typeof(sanguoprotocol.GuildWarBidSimpleNode),
        typeof(sanguoprotocol.GuildWarBidFeedNode),
        typeof(sanguoprotocol.SCGetAllGuildWarBidInfo),
        typeof(sanguoprotocol.CSReqBidForGuildWar),
        typeof(sanguoprotocol.SCBidForGuildWar),
        typeof(sanguoprotocol.BuildingPlayerNode),
        typeof(sanguoprotocol.GuildWarPlayerState),
        typeof(sanguoprotocol.GuildWarGuildSimpleInfo),
        typeof(sanguoprotocol.GuildWarPairNode),
        typeof(sanguoprotocol.BuildingConquereState),
        typeof(sanguoprotocol.BuildingStateNode),
        typeof(sanguoprotocol.GuildWarGlobalInfo),
        typeof(sanguoprotocol.BuildingBattlePairNode),
        typeof(sanguoprotocol.GuildWarSingleServerGuilds),
        typeof(sanguoprotocol.SCGroupServerGuilds),
        typeof(sanguoprotocol.CSReqGlobalGuildInfo),
        typeof(sanguoprotocol.SCGlobalGuildInfo),
        typeof(sanguoprotocol.GuildWarRoundPairNode),
        typeof(sanguoprotocol.GuildWarMasterCmdNode),
        typeof(sanguoprotocol.CSReqGuildWarInfo),
        typeof(sanguoprotocol.SCGuildWarInfo),
        typeof(sanguoprotocol.CSReqGuildWarPairInfo),
        typeof(sanguoprotocol.SCGuildWarPairInfo),
        typeof(sanguoprotocol.CSReqGuildWarGuildBattleInfo),
        typeof(sanguoprotocol.GuildWarBattleRlt),
        typeof(sanguoprotocol.SCGuildWarGuildBattleInfo),
        typeof(sanguoprotocol.GuildWarGuildScore),
        typeof(sanguoprotocol.SCGuildWarGlobalGuildRanking),
        typeof(sanguoprotocol.GuildWarPlayerScore),
        typeof(sanguoprotocol.SCGuildWarGlobalPlayerRanking),
        typeof(sanguoprotocol.CSReqGuildWarAct),
        typeof(sanguoprotocol.SCViewBuilding),
        typeof(sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking),
        typeof(sanguoprotocol.SCGuildWarRoundGuildPlayerRanking),
        typeof(sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking),
        typeof(sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking),
        typeof(sanguoprotocol.GuildWarBattleFeed),
        typeof(sanguoprotocol.CSReqGuildWarBattleFeed),
        typeof(sanguoprotocol.SCGuildWarBattleFeed),
        typeof(sanguoprotocol.SCNotifyPlayerBattle),
        typeof(sanguoprotocol.SCNotifyBuildingConquereState),
        typeof(sanguoprotocol.SCNotifyBuildingState),
        typeof(sanguoprotocol.SCNotifyGuildWarPlayerState),
        typeof(sanguoprotocol.SCNotifyGuildWarStage),
        typeof(sanguoprotocol.SCNotifyGuildWarBattleRlt),
        typeof(sanguoprotocol.CSReqGuildWarMasterCmd),
        typeof(sanguoprotocol.SCGuildWarMasterCmd),
        typeof(sanguoprotocol.SSReqGuildWarAct),
        typeof(sanguoprotocol.SSNotifyBuildingState),
        typeof(sanguoprotocol.SSNotifyGuildWarPlayerState),
        typeof(sanguoprotocol.SSNotifyGuildWarStage),
        typeof(sanguoprotocol.SSNotifyPlayerBattle),
        typeof(sanguoprotocol.SSNotifyBuildingConquereState),
        typeof(sanguoprotocol.SSNotifyGuildWarBattleRlt),
        typeof(sanguoprotocol.GuildWarGuildRanking),
        typeof(sanguoprotocol.SSNotifyGuildWarRanking),
        typeof(sanguoprotocol.SSNotifyGuildWarBattleFeed),
        typeof(sanguoprotocol.SSReqBuyBattleCount),
    };

    /// <summary>
    /// Returns the position of the exact type in knownTypes by a linear scan with Array.IndexOf, so
    /// a lookup costs up to 286 comparisons: point2 is found after one and gets key 0, and
    /// SSReqBuyBattleCount is found after all 286 and gets key 285. Matching uses type equality
    /// only, so a subclass of a listed type gets no key of its own, and SCBattleResult.Action does
    /// not match SCBattleResult; each type has to be listed by itself. A null type matches no
    /// entry, because the array holds no nulls, and gives -1 just as an unlisted type does.
    /// </summary>
    protected override int GetKeyImpl(Type value)
    {
        // A type outside the model gives -1, which TypeModel reports as a type it cannot serialize.
        return Array.IndexOf(knownTypes, value);
    }

    /// <summary>
    /// Writes value to dest with the Write overload of the type whose key is passed, and expects
    /// that key to be the one GetKeyImpl gave for value's type. If the key and the value disagree,
    /// the cast in the chosen case throws InvalidCastException before anything is written; key 0
    /// with an NCSLogin object is one example. If value belongs to a subclass of the keyed type,
    /// the cast succeeds and the base type's overload writes it. A key outside 0 to 285, including
    /// -1, matches no case, so the method returns without writing and without throwing.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        // Each case label is the index in knownTypes of the type that case casts to, so case N and
        // knownTypes[N] must name the same type. If they drift apart, a correctly keyed object
        // fails its cast, or an object of a compatible type is written with the wrong overload. To
        // add a type, append it to the array and add a case with the next number, 286. Inserting a
        // type in the middle shifts every later key by one, and every later case label would have
        // to shift with it.
        switch (key)
        {
            // Key 0 is point2, the first array entry. Every type's key and case label equal its
            // zero-based position in knownTypes, so a point2 object reaches this case when
            // GetKeyImpl returns 0, and the case casts it back to point2.
            case 0:
                // The cast is what selects the overload. C# picks Write at compile time from the
                // static type of its first argument, so casting to point2 routes the call to the
                // point2 overload. A value of any other type fails at this cast with
                // InvalidCastException and is never written with the wrong overload.
                Write((sanguoprotocol.point2)value, dest);
                // Each section ends in return rather than break, because C# forbids fall-through
                // from one section into the next. Nothing follows the switch, so break would
                // behave the same way, but return makes it plain that each key does exactly one
                // write.
                return;
            // Keys 1 to 4 follow the array order exactly: NCSLogin is 1, NSCLogin 2, NEnterGame 3
            // and CSLogout 4. If two of these array entries were swapped without swapping their
            // cases, GetKeyImpl would give NCSLogin key 2, case 2 would cast it to NSCLogin, and
            // the call would throw.
            case 1:
                Write((sanguoprotocol.NCSLogin)value, dest);
                return;
            case 2:
                Write((sanguoprotocol.NSCLogin)value, dest);
                return;
            case 3:
                Write((sanguoprotocol.NEnterGame)value, dest);
                return;
            case 4:
                Write((sanguoprotocol.CSLogout)value, dest);
                return;
            case 5:
                Write((sanguoprotocol.SCViewPositionDiffData)value, dest);
                return;
            // SCViewPlayerRemoveList has key 6, while SCViewPlayerAddList comes later at 10, after
            // RemotePlayerInfo, ShrinkedCard and SCRemotePlayerDetailedInfo. Types with similar
            // names are not kept together; each one's key is simply wherever the array places it,
            // so look up the array position rather than inferring a key from a related type.
            case 6:
                Write((sanguoprotocol.SCViewPlayerRemoveList)value, dest);
                return;
            case 7:
                Write((sanguoprotocol.RemotePlayerInfo)value, dest);
                return;
            case 8:
                Write((sanguoprotocol.ShrinkedCard)value, dest);
                return;
            case 9:
                Write((sanguoprotocol.SCRemotePlayerDetailedInfo)value, dest);
                return;
            case 10:
                Write((sanguoprotocol.SCViewPlayerAddList)value, dest);
                return;
            // CSMove is the twelfth array entry, so its key is 11. GetKeyImpl finds it after
            // twelve comparisons, and this case casts the object back to CSMove before writing it.
            case 11:
                Write((sanguoprotocol.CSMove)value, dest);
                return;
            case 12:
                Write((sanguoprotocol.CSBattle)value, dest);
                return;
            case 13:
                Write((sanguoprotocol.SCBattleResult)value, dest);
                return;
            // SCBattleResult and its nested types take four consecutive keys: 13 for
            // SCBattleResult, 14 for Action, 15 for Action.TargetDetail and 16 for Frame. How
            // deeply a type is nested plays no part in the numbering. Even TargetDetail, two
            // levels down, is a flat entry with its own key and case.
            case 14:
                Write((sanguoprotocol.SCBattleResult.Action)value, dest);
                return;
            case 15:
                Write((sanguoprotocol.SCBattleResult.Action.TargetDetail)value, dest);
                return;
            case 16:
                Write((sanguoprotocol.SCBattleResult.Frame)value, dest);
                return;
            case 17:
                Write((sanguoprotocol.SCDataUser)value, dest);
                return;
            case 18:
                Write((sanguoprotocol.SCDataLevels)value, dest);
                return;
            // From key 17 the SCData types and their nested entries interleave the same way.
            // SCDataSoldiresTech at 19 is followed by its OneSoldireTech at 20, CSTechClean sits
            // between at 21, then SCDataTroops at 22 with OneTroop at 23, and SCDataCards at 24
            // with OneCard at 25.
            case 19:
                Write((sanguoprotocol.SCDataSoldiresTech)value, dest);
                return;
            case 20:
                Write((sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)value, dest);
                return;
            case 21:
                Write((sanguoprotocol.CSTechClean)value, dest);
                return;
            case 22:
                Write((sanguoprotocol.SCDataTroops)value, dest);
                return;
            case 23:
                Write((sanguoprotocol.SCDataTroops.OneTroop)value, dest);
                return;
            case 24:
                Write((sanguoprotocol.SCDataCards)value, dest);
                return;
            case 25:
                Write((sanguoprotocol.SCDataCards.OneCard)value, dest);
                return;
            // OneMagicWeapon at 26 comes before SCDataMagicWeapons at 27, the reverse of the
            // container-then-nested order just above. The switch only mirrors whatever order the
            // array has, so no rule about containers and their items can be used to work out a
            // key.
            case 26:
                Write((sanguoprotocol.OneMagicWeapon)value, dest);
                return;
            case 27:
                Write((sanguoprotocol.SCDataMagicWeapons)value, dest);
                return;
            case 28:
                Write((sanguoprotocol.SCTopItem)value, dest);
                return;
            case 29:
                Write((sanguoprotocol.SCTopList)value, dest);
                return;
            case 30:
                Write((sanguoprotocol.CSTroopsBuzhenInfo)value, dest);
                return;
            // CSTroopsBuzhenInfo.vector2 is a nested type with key 31, separate from the top-level
            // point2 at key 0. The two are never interchangeable here, because each case casts to
            // exactly one of them, so an object of one sent with the other's key throws.
            case 31:
                Write((sanguoprotocol.CSTroopsBuzhenInfo.vector2)value, dest);
                return;
            case 32:
                Write((sanguoprotocol.CSTroopsSetSkillPriority)value, dest);
                return;
            case 33:
                Write((sanguoprotocol.CSTroopsRoleChanged)value, dest);
                return;
            // A CSHeartBeat object follows the same path as every other type. GetKeyImpl matches
            // it on the thirty-fifth comparison and returns 34, this case casts it to CSHeartBeat,
            // and its own Write overload writes it to dest.
            case 34:
                Write((sanguoprotocol.CSHeartBeat)value, dest);
                return;
            case 35:
                Write((sanguoprotocol.CSTaskFinished)value, dest);
                return;
            case 36:
                Write((sanguoprotocol.SCDataMyTasks)value, dest);
                return;
            case 37:
                Write((sanguoprotocol.CSSoldireTechUpgrade)value, dest);
                return;
            case 38:
                Write((sanguoprotocol.SCDataMyAssets)value, dest);
                return;
            case 39:
                Write((sanguoprotocol.CSCardDecompose)value, dest);
                return;
            case 40:
                Write((sanguoprotocol.CSCardUpgrade)value, dest);
                return;
            case 41:
                Write((sanguoprotocol.CSCardAdvanced)value, dest);
                return;
            case 42:
                Write((sanguoprotocol.SCCardAdvSuccessResult)value, dest);
                return;
            // CSLotteryCard at 43 and SCLotteryCard at 44 are two distinct types with adjacent
            // keys. Each has its own cast, and neither object can be written under the other's
            // key.
            case 43:
                Write((sanguoprotocol.CSLotteryCard)value, dest);
                return;
            case 44:
                Write((sanguoprotocol.SCLotteryCard)value, dest);
                return;
            case 45:
                Write((sanguoprotocol.CSCardSmritiRequest)value, dest);
                return;
            case 46:
                Write((sanguoprotocol.CSCardAdvStarRequest)value, dest);
                return;
            case 47:
                Write((sanguoprotocol.CSCardCompoundRequest)value, dest);
                return;
            case 48:
                Write((sanguoprotocol.CSCreateChar)value, dest);
                return;
            case 49:
                Write((sanguoprotocol.SCCreateCharResult)value, dest);
                return;
            // CSPickFirstCard is key 50. That is the fifty-first array entry, counted from point2
            // at 0, which is how any key in this switch can be checked against knownTypes.
            case 50:
                Write((sanguoprotocol.CSPickFirstCard)value, dest);
                return;
            case 51:
                Write((sanguoprotocol.CSReqShopBuy)value, dest);
                return;
            case 52:
                Write((sanguoprotocol.SCShopCardData)value, dest);
                return;
            case 53:
                Write((sanguoprotocol.SCRechargeReward)value, dest);
                return;
            case 54:
                Write((sanguoprotocol.SCDataGuide)value, dest);
                return;
            case 55:
                Write((sanguoprotocol.CSFinishGuide)value, dest);
                return;
            case 56:
                Write((sanguoprotocol.SCTuituRewardAsset)value, dest);
                return;
            case 57:
                Write((sanguoprotocol.CSDailyFreeDiamond)value, dest);
                return;
            case 58:
                Write((sanguoprotocol.CSAdventureRequest)value, dest);
                return;
            case 59:
                Write((sanguoprotocol.SCAdventureResult)value, dest);
                return;
            case 60:
                Write((sanguoprotocol.SCTimeAdventureInit)value, dest);
                return;
            // Keys 60 to 63 hold two containers, each followed by one nested type:
            // SCTimeAdventureInit at 60 with OneTimeAdventure at 61, and SCAdventureArchive at 62
            // with SCOneTimeAdventure at 63. Each nested type is cast by its full name through its
            // outer type, so the two never collide.
            case 61:
                Write((sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure)value, dest);
                return;
            case 62:
                Write((sanguoprotocol.SCAdventureArchive)value, dest);
                return;
            case 63:
                Write((sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)value, dest);
                return;
            case 64:
                Write((sanguoprotocol.CSOpenResUnit)value, dest);
                return;
            case 65:
                Write((sanguoprotocol.CSHarvestResUnit)value, dest);
                return;
            case 66:
                Write((sanguoprotocol.CSSetResUnitAttribute)value, dest);
                return;
            case 67:
                Write((sanguoprotocol.SCResourceProduceAsset)value, dest);
                return;
            // SCResourceProduceAsset.ResUnit at key 68 is cast by its nested name. Only the outer
            // type at 67 and the nested one at 68 sit together in the array; the CSOpenResUnit,
            // CSHarvestResUnit and CSSetResUnitAttribute types at 64 to 66 are separate entries
            // with their own casts.
            case 68:
                Write((sanguoprotocol.SCResourceProduceAsset.ResUnit)value, dest);
                return;
            case 69:
                Write((sanguoprotocol.LimitAsset)value, dest);
                return;
            case 70:
                Write((sanguoprotocol.EnemyItem)value, dest);
                return;
            case 71:
                Write((sanguoprotocol.EnemyAsset)value, dest);
                return;
            case 72:
                Write((sanguoprotocol.ReservedDataAsset)value, dest);
                return;
            case 73:
                Write((sanguoprotocol.ChallengeDataNode)value, dest);
                return;
            case 74:
                Write((sanguoprotocol.ChallengeDataAsset)value, dest);
                return;
            case 75:
                Write((sanguoprotocol.CSChallengeIndex)value, dest);
                return;
            case 76:
                Write((sanguoprotocol.CSPvPFindTarget)value, dest);
                return;
            case 77:
                Write((sanguoprotocol.SCPVPBattleRankInfo)value, dest);
                return;
            case 78:
                Write((sanguoprotocol.SPvPWarriorInfo)value, dest);
                return;
            case 79:
                Write((sanguoprotocol.SCPvPInfo)value, dest);
                return;
            // CSStartPvP is key 80, after CSPvPFindTarget at 76 and the ranking and info types at
            // 77 to 79. Each object is written by its own overload, so no type in this group ever
            // goes through another's Write.
            case 80:
                Write((sanguoprotocol.CSStartPvP)value, dest);
                return;
            case 81:
                Write((sanguoprotocol.GameEvent)value, dest);
                return;
            case 82:
                Write((sanguoprotocol.WarriorDesc)value, dest);
                return;
            case 83:
                Write((sanguoprotocol.EquipGrowth)value, dest);
                return;
            case 84:
                Write((sanguoprotocol.EquipDesc)value, dest);
                return;
            case 85:
                Write((sanguoprotocol.DamageParams)value, dest);
                return;
            case 86:
                Write((sanguoprotocol.SkillDesc)value, dest);
                return;
            case 87:
                Write((sanguoprotocol.SkillDescList)value, dest);
                return;
            case 88:
                Write((sanguoprotocol.Path)value, dest);
                return;
            case 89:
                Write((sanguoprotocol.PathList)value, dest);
                return;
            case 90:
                Write((sanguoprotocol.MiliRestraint)value, dest);
                return;
            case 91:
                Write((sanguoprotocol.SpecialAttack)value, dest);
                return;
            // SpecialAttack.Item at 92, Zhanfa.Item at 94 and SkillCastQueue.Item at 96 share the
            // simple name Item. Only the outer type names tell them apart, and each maps to its
            // own key, so a cast here must keep the outer type name or it would refer to a
            // different type.
            case 92:
                Write((sanguoprotocol.SpecialAttack.Item)value, dest);
                return;
            case 93:
                Write((sanguoprotocol.Zhanfa)value, dest);
                return;
            case 94:
                Write((sanguoprotocol.Zhanfa.Item)value, dest);
                return;
            case 95:
                Write((sanguoprotocol.SkillCastQueue)value, dest);
                return;
            case 96:
                Write((sanguoprotocol.SkillCastQueue.Item)value, dest);
                return;
            case 97:
                Write((sanguoprotocol.TechRestraint)value, dest);
                return;
            // BattleTroop at 98 and BattleData at 99 come after TechRestraint at 97 in the same
            // flat sequence. An object sent with either neighbour's key fails its cast instead of
            // being written under the wrong layout.
            case 98:
                Write((sanguoprotocol.BattleTroop)value, dest);
                return;
            case 99:
                Write((sanguoprotocol.BattleData)value, dest);
                return;
            // Keys 100 to 108 cover the Equipment types, TroopAbstract and BattleAbstract. There
            // is no gap in the numbering here or anywhere else, which is why the highest key, 285,
            // equals the array length of 286 minus one.
            case 100:
                Write((sanguoprotocol.EquipmentAssetData)value, dest);
                return;
            case 101:
                Write((sanguoprotocol.EquipmentAsset)value, dest);
                return;
            case 102:
                Write((sanguoprotocol.EquipmentDeployData)value, dest);
                return;
            case 103:
                Write((sanguoprotocol.EquipmentDeployAsset)value, dest);
                return;
            case 104:
                Write((sanguoprotocol.EquipmentActivityData)value, dest);
                return;
            case 105:
                Write((sanguoprotocol.EquipmentActivityAsset)value, dest);
                return;
            case 106:
                Write((sanguoprotocol.EquipmentResourceAsset)value, dest);
                return;
            case 107:
                Write((sanguoprotocol.TroopAbstract)value, dest);
                return;
            case 108:
                Write((sanguoprotocol.BattleAbstract)value, dest);
                return;
            case 109:
                Write((sanguoprotocol.PVPRegister)value, dest);
                return;
            case 110:
                Write((sanguoprotocol.BattleInfo)value, dest);
                return;
            case 111:
                Write((sanguoprotocol.CSReqBuyGoods)value, dest);
                return;
            case 112:
                Write((sanguoprotocol.SCRltBuyGoods)value, dest);
                return;
            // GMCommand has key 113 and is dispatched like every other entry. Its key depends only
            // on its array position, not on any grouping by name, which is why it sits between
            // SCRltBuyGoods at 112 and ActivityPlayerData at 114.
            case 113:
                Write((sanguoprotocol.GMCommand)value, dest);
                return;
            case 114:
                Write((sanguoprotocol.ActivityPlayerData)value, dest);
                return;
            case 115:
                Write((sanguoprotocol.ActivityAsset)value, dest);
                return;
            case 116:
                Write((sanguoprotocol.AccumulationActivityPlayerData)value, dest);
                return;
            case 117:
                Write((sanguoprotocol.AccumulationActivityAsset)value, dest);
                return;
            case 118:
                Write((sanguoprotocol.ActivityInfoData)value, dest);
                return;
            case 119:
                Write((sanguoprotocol.ActivityInfo)value, dest);
                return;
            // The mail types take keys 120 to 127, from MailAffixData through MailRewards.
            // MailBaseAesst is spelled the way it is declared, and the cast has to use that exact
            // spelling to name the same type as the array entry.
            case 120:
                Write((sanguoprotocol.MailAffixData)value, dest);
                return;
            case 121:
                Write((sanguoprotocol.MailBaseData)value, dest);
                return;
            case 122:
                Write((sanguoprotocol.MailBaseAesst)value, dest);
                return;
            case 123:
                Write((sanguoprotocol.OneAttachment)value, dest);
                return;
            case 124:
                Write((sanguoprotocol.MailForm)value, dest);
                return;
            case 125:
                Write((sanguoprotocol.OneMailAsset)value, dest);
                return;
            case 126:
                Write((sanguoprotocol.MailAssets)value, dest);
                return;
            case 127:
                Write((sanguoprotocol.MailRewards)value, dest);
                return;
            // FriendData at 128, FriendAesst at 129, FriendReqList at 130 and InviteAesst at 131
            // are four separate types, each with its own key and cast, in the same order as the
            // array.
            case 128:
                Write((sanguoprotocol.FriendData)value, dest);
                return;
            case 129:
                Write((sanguoprotocol.FriendAesst)value, dest);
                return;
            case 130:
                Write((sanguoprotocol.FriendReqList)value, dest);
                return;
            case 131:
                Write((sanguoprotocol.InviteAesst)value, dest);
                return;
            case 132:
                Write((sanguoprotocol.ArenaAesst)value, dest);
                return;
            case 133:
                Write((sanguoprotocol.ArenaBattleInfo)value, dest);
                return;
            case 134:
                Write((sanguoprotocol.ArenaTotalRankData)value, dest);
                return;
            case 135:
                Write((sanguoprotocol.ArenaTotalRank)value, dest);
                return;
            case 136:
                Write((sanguoprotocol.ArenaBattleInfoData)value, dest);
                return;
            case 137:
                Write((sanguoprotocol.ArenaBattleRecordInfo)value, dest);
                return;
            // ClientInfo at 138, ClientIdentifyInfo at 139 and IdentifyInfo at 140 are separate
            // types. An IdentifyInfo object sent with key 139 fails the ClientIdentifyInfo cast
            // unless it is an instance of that type.
            case 138:
                Write((sanguoprotocol.ClientInfo)value, dest);
                return;
            case 139:
                Write((sanguoprotocol.ClientIdentifyInfo)value, dest);
                return;
            case 140:
                Write((sanguoprotocol.IdentifyInfo)value, dest);
                return;
            // The GM types run from 141 to 161, with other types such as GameConnectGMRequest at
            // 146 mixed in. Their keys are array positions like the rest; nothing here treats them
            // differently.
            case 141:
                Write((sanguoprotocol.GMLoginRequest)value, dest);
                return;
            case 142:
                Write((sanguoprotocol.GMCharSet)value, dest);
                return;
            case 143:
                Write((sanguoprotocol.GMLoginResult)value, dest);
                return;
            case 144:
                Write((sanguoprotocol.GMClientUpdateRequest)value, dest);
                return;
            case 145:
                Write((sanguoprotocol.GMServerUpdateResult)value, dest);
                return;
            case 146:
                Write((sanguoprotocol.GameConnectGMRequest)value, dest);
                return;
            case 147:
                Write((sanguoprotocol.GMMailFileCreate)value, dest);
                return;
            case 148:
                Write((sanguoprotocol.GMMailFileData)value, dest);
                return;
            case 149:
                Write((sanguoprotocol.GMMailFileEnd)value, dest);
                return;
            case 150:
                Write((sanguoprotocol.GMDealResult)value, dest);
                return;
            case 151:
                Write((sanguoprotocol.GMPlayerCardQuery)value, dest);
                return;
            case 152:
                Write((sanguoprotocol.GMPlayerCardQueryResult)value, dest);
                return;
            case 153:
                Write((sanguoprotocol.GMPlayerDiamondQuery)value, dest);
                return;
            case 154:
                Write((sanguoprotocol.GMPlayerDiamondQueryResult)value, dest);
                return;
            case 155:
                Write((sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult)value, dest);
                return;
            // EPlayerAssetType holds key 156, between the GMPlayerDiamondQueryResult pair at 154
            // and 155 and the GMPlayerAssetQuery group that starts at 157. It is dispatched the
            // same way as every other entry, by a cast to its own type.
            case 156:
                Write((sanguoprotocol.EPlayerAssetType)value, dest);
                return;
            case 157:
                Write((sanguoprotocol.GMPlayerAssetQuery)value, dest);
                return;
            case 158:
                Write((sanguoprotocol.GMPlayerAssetQueryResult)value, dest);
                return;
            case 159:
                Write((sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset)value, dest);
                return;
            case 160:
                Write((sanguoprotocol.GMPlatformAccountQuery)value, dest);
                return;
            case 161:
                Write((sanguoprotocol.GMPlatformAccountQueryResult)value, dest);
                return;
            // The SCYellowBattle types fill keys 162 to 166 in array order.
            // SCYellowBattleOneNotice at 165 and SCYellowBattleNotices at 166 are distinct casts,
            // so each object must carry its own key.
            case 162:
                Write((sanguoprotocol.SCYellowBattlePlayerRecord)value, dest);
                return;
            case 163:
                Write((sanguoprotocol.SCYellowBattleActivityInfo)value, dest);
                return;
            case 164:
                Write((sanguoprotocol.SCYellowBattlePlayerInfo)value, dest);
                return;
            case 165:
                Write((sanguoprotocol.SCYellowBattleOneNotice)value, dest);
                return;
            case 166:
                Write((sanguoprotocol.SCYellowBattleNotices)value, dest);
                return;
            case 167:
                Write((sanguoprotocol.ChatMsg)value, dest);
                return;
            case 168:
                Write((sanguoprotocol.CSCharActive)value, dest);
                return;
            case 169:
                Write((sanguoprotocol.SCPositionAsset)value, dest);
                return;
            case 170:
                Write((sanguoprotocol.SCRechargeBackAsset)value, dest);
                return;
            case 171:
                Write((sanguoprotocol.SCLunaCardData)value, dest);
                return;
            case 172:
                Write((sanguoprotocol.SCLunaCardAsset)value, dest);
                return;
            // RepeatBattleResult at 173 and RepeatBattleResultList at 174 have adjacent keys. They
            // are matched and written separately from RepeatChallengeResult and
            // RepeatChallengeResultList, which come much later at 226 and 227.
            case 173:
                Write((sanguoprotocol.RepeatBattleResult)value, dest);
                return;
            case 174:
                Write((sanguoprotocol.RepeatBattleResultList)value, dest);
                return;
            // The guild types start at 175. GuildMemberInfo has key 177, and SCGuildMemberInfo is
            // a different type with key 203. Their names differ only by the prefix, yet an object
            // of one is never accepted under the other's key.
            case 175:
                Write((sanguoprotocol.GuildApplicantInfo)value, dest);
                return;
            case 176:
                Write((sanguoprotocol.GuildDetailInfo)value, dest);
                return;
            case 177:
                Write((sanguoprotocol.GuildMemberInfo)value, dest);
                return;
            case 178:
                Write((sanguoprotocol.GuildNewsInfo)value, dest);
                return;
            case 179:
                Write((sanguoprotocol.SCGuildList)value, dest);
                return;
            case 180:
                Write((sanguoprotocol.CSReqCreateGuild)value, dest);
                return;
            case 181:
                Write((sanguoprotocol.SCCreateGuild)value, dest);
                return;
            case 182:
                Write((sanguoprotocol.CSReqApplyGuild)value, dest);
                return;
            case 183:
                Write((sanguoprotocol.SCApplyGuild)value, dest);
                return;
            case 184:
                Write((sanguoprotocol.SCGuildBaseInfo)value, dest);
                return;
            case 185:
                Write((sanguoprotocol.SCReqGuildMemberList)value, dest);
                return;
            case 186:
                Write((sanguoprotocol.CSReqDonateToGuild)value, dest);
                return;
            case 187:
                Write((sanguoprotocol.SCDonateToGuild)value, dest);
                return;
            case 188:
                Write((sanguoprotocol.SCQuitGuild)value, dest);
                return;
            case 189:
                Write((sanguoprotocol.CSReqModifyGuildDesc)value, dest);
                return;
            case 190:
                Write((sanguoprotocol.SCModifyGuildDesc)value, dest);
                return;
            case 191:
                Write((sanguoprotocol.SCDismissGuild)value, dest);
                return;
            case 192:
                Write((sanguoprotocol.CSReqPassGuildApplicant)value, dest);
                return;
            case 193:
                Write((sanguoprotocol.SCGetGuildTech)value, dest);
                return;
            case 194:
                Write((sanguoprotocol.CSReqVisitGuildMember)value, dest);
                return;
            case 195:
                Write((sanguoprotocol.SCVisitGuildMember)value, dest);
                return;
            case 196:
                Write((sanguoprotocol.CSReqKickoffGuildMember)value, dest);
                return;
            case 197:
                Write((sanguoprotocol.CSReqViceMasterTitleChange)value, dest);
                return;
            case 198:
                Write((sanguoprotocol.SCViceMasterTitleChange)value, dest);
                return;
            case 199:
                Write((sanguoprotocol.SCGuildActivityInfo)value, dest);
                return;
            case 200:
                Write((sanguoprotocol.SCGainRewardJubaopen)value, dest);
                return;
            case 201:
                Write((sanguoprotocol.SCReqGuildApplicants)value, dest);
                return;
            case 202:
                Write((sanguoprotocol.SCReqGuildNews)value, dest);
                return;
            case 203:
                Write((sanguoprotocol.SCGuildMemberInfo)value, dest);
                return;
            case 204:
                Write((sanguoprotocol.CSReqModifyGuildNotice)value, dest);
                return;
            case 205:
                Write((sanguoprotocol.SCModifyGuildNotice)value, dest);
                return;
            case 206:
                Write((sanguoprotocol.CompetitorData)value, dest);
                return;
            case 207:
                Write((sanguoprotocol.CompetitorInfo)value, dest);
                return;
            case 208:
                Write((sanguoprotocol.GuildHuangjinRankingNode)value, dest);
                return;
            case 209:
                Write((sanguoprotocol.SCGuildHuangjinRankingInfo)value, dest);
                return;
            case 210:
                Write((sanguoprotocol.AccreditCardRequestNode)value, dest);
                return;
            case 211:
                Write((sanguoprotocol.CSReqAccreditCard)value, dest);
                return;
            case 212:
                Write((sanguoprotocol.AccreditCardNode)value, dest);
                return;
            case 213:
                Write((sanguoprotocol.AccreditMapNode)value, dest);
                return;
            case 214:
                Write((sanguoprotocol.SCAccreditCardInfo)value, dest);
                return;
            case 215:
                Write((sanguoprotocol.CSReqCompleteEvent)value, dest);
                return;
            case 216:
                Write((sanguoprotocol.SCNotifyEventShow)value, dest);
                return;
            case 217:
                Write((sanguoprotocol.CSReqGetCompleteEventRewards)value, dest);
                return;
            case 218:
                Write((sanguoprotocol.SCAccreditEventList)value, dest);
                return;
            case 219:
                Write((sanguoprotocol.SCCardTransferInfo)value, dest);
                return;
            case 220:
                Write((sanguoprotocol.SCTransferCardToBlood)value, dest);
                return;
            case 221:
                Write((sanguoprotocol.CardTransferBloodRankingNode)value, dest);
                return;
            case 222:
                Write((sanguoprotocol.SCCardTransferBloodRankingList)value, dest);
                return;
            case 223:
                Write((sanguoprotocol.CardTransferBloodNode)value, dest);
                return;
            case 224:
                Write((sanguoprotocol.SCHammerBeat)value, dest);
                return;
            case 225:
                Write((sanguoprotocol.SCCardTransferBloodFeedList)value, dest);
                return;
            case 226:
                Write((sanguoprotocol.RepeatChallengeResult)value, dest);
                return;
            case 227:
                Write((sanguoprotocol.RepeatChallengeResultList)value, dest);
                return;
            // The guild war types begin at 228 with GuildWarBidSimpleNode and run, with other
            // names mixed in, to GuildWarGuildRanking at 282. Every key in this range is still
            // just an array position.
            case 228:
                Write((sanguoprotocol.GuildWarBidSimpleNode)value, dest);
                return;
            case 229:
                Write((sanguoprotocol.GuildWarBidFeedNode)value, dest);
                return;
            case 230:
                Write((sanguoprotocol.SCGetAllGuildWarBidInfo)value, dest);
                return;
            case 231:
                Write((sanguoprotocol.CSReqBidForGuildWar)value, dest);
                return;
            case 232:
                Write((sanguoprotocol.SCBidForGuildWar)value, dest);
                return;
            case 233:
                Write((sanguoprotocol.BuildingPlayerNode)value, dest);
                return;
            case 234:
                Write((sanguoprotocol.GuildWarPlayerState)value, dest);
                return;
            case 235:
                Write((sanguoprotocol.GuildWarGuildSimpleInfo)value, dest);
                return;
            case 236:
                Write((sanguoprotocol.GuildWarPairNode)value, dest);
                return;
            case 237:
                Write((sanguoprotocol.BuildingConquereState)value, dest);
                return;
            case 238:
                Write((sanguoprotocol.BuildingStateNode)value, dest);
                return;
            case 239:
                Write((sanguoprotocol.GuildWarGlobalInfo)value, dest);
                return;
            case 240:
                Write((sanguoprotocol.BuildingBattlePairNode)value, dest);
                return;
            case 241:
                Write((sanguoprotocol.GuildWarSingleServerGuilds)value, dest);
                return;
            case 242:
                Write((sanguoprotocol.SCGroupServerGuilds)value, dest);
                return;
            case 243:
                Write((sanguoprotocol.CSReqGlobalGuildInfo)value, dest);
                return;
            case 244:
                Write((sanguoprotocol.SCGlobalGuildInfo)value, dest);
                return;
            case 245:
                Write((sanguoprotocol.GuildWarRoundPairNode)value, dest);
                return;
            case 246:
                Write((sanguoprotocol.GuildWarMasterCmdNode)value, dest);
                return;
            case 247:
                Write((sanguoprotocol.CSReqGuildWarInfo)value, dest);
                return;
            case 248:
                Write((sanguoprotocol.SCGuildWarInfo)value, dest);
                return;
            case 249:
                Write((sanguoprotocol.CSReqGuildWarPairInfo)value, dest);
                return;
            case 250:
                Write((sanguoprotocol.SCGuildWarPairInfo)value, dest);
                return;
            case 251:
                Write((sanguoprotocol.CSReqGuildWarGuildBattleInfo)value, dest);
                return;
            case 252:
                Write((sanguoprotocol.GuildWarBattleRlt)value, dest);
                return;
            case 253:
                Write((sanguoprotocol.SCGuildWarGuildBattleInfo)value, dest);
                return;
            case 254:
                Write((sanguoprotocol.GuildWarGuildScore)value, dest);
                return;
            // Key 255 is no limit. Key is an int, so the switch carries on past 255 to 256 and up
            // to 285 without any change in how keys are produced by GetKeyImpl or matched here.
            case 255:
                Write((sanguoprotocol.SCGuildWarGlobalGuildRanking)value, dest);
                return;
            case 256:
                Write((sanguoprotocol.GuildWarPlayerScore)value, dest);
                return;
            case 257:
                Write((sanguoprotocol.SCGuildWarGlobalPlayerRanking)value, dest);
                return;
            case 258:
                Write((sanguoprotocol.CSReqGuildWarAct)value, dest);
                return;
            case 259:
                Write((sanguoprotocol.SCViewBuilding)value, dest);
                return;
            case 260:
                Write((sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking)value, dest);
                return;
            case 261:
                Write((sanguoprotocol.SCGuildWarRoundGuildPlayerRanking)value, dest);
                return;
            case 262:
                Write((sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)value, dest);
                return;
            case 263:
                Write((sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)value, dest);
                return;
            case 264:
                Write((sanguoprotocol.GuildWarBattleFeed)value, dest);
                return;
            case 265:
                Write((sanguoprotocol.CSReqGuildWarBattleFeed)value, dest);
                return;
            case 266:
                Write((sanguoprotocol.SCGuildWarBattleFeed)value, dest);
                return;
            case 267:
                Write((sanguoprotocol.SCNotifyPlayerBattle)value, dest);
                return;
            case 268:
                Write((sanguoprotocol.SCNotifyBuildingConquereState)value, dest);
                return;
            case 269:
                Write((sanguoprotocol.SCNotifyBuildingState)value, dest);
                return;
            // SCNotifyGuildWarPlayerState is key 270. The SS-prefixed type with a similar name,
            // SSNotifyGuildWarPlayerState, is a separate type at 277 with its own case, so the two
            // can never stand in for each other.
            case 270:
                Write((sanguoprotocol.SCNotifyGuildWarPlayerState)value, dest);
                return;
            case 271:
                Write((sanguoprotocol.SCNotifyGuildWarStage)value, dest);
                return;
            case 272:
                Write((sanguoprotocol.SCNotifyGuildWarBattleRlt)value, dest);
                return;
            case 273:
                Write((sanguoprotocol.CSReqGuildWarMasterCmd)value, dest);
                return;
            case 274:
                Write((sanguoprotocol.SCGuildWarMasterCmd)value, dest);
                return;
            // The SS-prefixed types begin at 275 with SSReqGuildWarAct and end with
            // SSReqBuyBattleCount at 285. GuildWarGuildRanking at 282 sits among them. All are
            // keyed and written the same way as the rest.
            case 275:
                Write((sanguoprotocol.SSReqGuildWarAct)value, dest);
                return;
            case 276:
                Write((sanguoprotocol.SSNotifyBuildingState)value, dest);
                return;
            case 277:
                Write((sanguoprotocol.SSNotifyGuildWarPlayerState)value, dest);
                return;
            case 278:
                Write((sanguoprotocol.SSNotifyGuildWarStage)value, dest);
                return;
            case 279:
                Write((sanguoprotocol.SSNotifyPlayerBattle)value, dest);
                return;
            case 280:
                Write((sanguoprotocol.SSNotifyBuildingConquereState)value, dest);
                return;
            case 281:
                Write((sanguoprotocol.SSNotifyGuildWarBattleRlt)value, dest);
                return;
            case 282:
                Write((sanguoprotocol.GuildWarGuildRanking)value, dest);
                return;
            case 283:
                Write((sanguoprotocol.SSNotifyGuildWarRanking)value, dest);
                return;
            case 284:
                Write((sanguoprotocol.SSNotifyGuildWarBattleFeed)value, dest);
                return;
            // This last case matches the last array entry. A type appended to knownTypes would get
            // key 286 from GetKeyImpl, and without a case 286 after this one, Serialize would
            // match no case and return without writing that object.
            case 285:
                // SSReqBuyBattleCount is the type GetKeyImpl reaches only after comparing against
                // all 286 entries, so it is the most costly type to look up, though dispatching it
                // here costs no more than dispatching any other key.
                Write((sanguoprotocol.SSReqBuyBattleCount)value, dest);
                return;
        }
    }
}
