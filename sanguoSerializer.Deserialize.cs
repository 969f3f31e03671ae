/*
 * Turns a numeric type key into a typed read. The key selects one case, that case casts the passed
 * instance to the key's type, and the Read overload for that type reads the message from the
 * ProtoReader. The overload's result goes back to the caller as object, so the caller casts it
 * back to the key's type. Keys run from 0 to 285 without a gap. The one enum type goes through
 * ReadPlayerAssetType instead of a direct cast, and that helper also accepts a null instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class sanguoSerializer : TypeModel
{
    /// <summary>
    /// Dispatches on the model's integer type key: each key maps to exactly one message type, so
    /// the key order is part of the model and renumbering or inserting a case breaks every stored
    /// or peer-side mapping that uses these keys.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        // Keys 0 through 285 are handled; any other key falls out of the switch and yields null
        // rather than throwing, so callers must treat null as an unknown type.
        switch (key)
        {
            // The cast on value requires that, when not null, it already be an instance of the
            // type for this key; a mismatched instance throws InvalidCastException instead of
            // being replaced.
            case 0:
                // Because value is typed object, the cast's target type picks the Read overload at
                // compile time; a cast to the wrong type still compiles and fails only at run
                // time.
                return Read((sanguoprotocol.point2)value, source);
            case 1:
                // Keys 1 and 2 hold two login types whose names differ only in letter order; an
                // NSCLogin passed under key 1 fails at the cast, before anything is read from
                // source.
                return Read((sanguoprotocol.NCSLogin)value, source);
            case 2:
                return Read((sanguoprotocol.NSCLogin)value, source);
            case 3:
                // For a class type, a null value passes the cast as null, so the overload is
                // called with null instead of this case failing.
                return Read((sanguoprotocol.NEnterGame)value, source);
            case 4:
                return Read((sanguoprotocol.CSLogout)value, source);
            case 5:
                return Read((sanguoprotocol.SCViewPositionDiffData)value, source);
            case 6:
                return Read((sanguoprotocol.SCViewPlayerRemoveList)value, source);
            case 7:
                return Read((sanguoprotocol.RemotePlayerInfo)value, source);
            case 8:
                return Read((sanguoprotocol.ShrinkedCard)value, source);
            case 9:
                return Read((sanguoprotocol.SCRemotePlayerDetailedInfo)value, source);
            case 10:
                return Read((sanguoprotocol.SCViewPlayerAddList)value, source);
            case 11:
                return Read((sanguoprotocol.CSMove)value, source);
            case 12:
                return Read((sanguoprotocol.CSBattle)value, source);
            case 13:
                // SCBattleResult owns the nested types at keys 14 to 16, yet each of the four
                // still needs its own case here.
                return Read((sanguoprotocol.SCBattleResult)value, source);
            case 14:
                // Nested types get their own keys, so a nested message such as this action is read
                // through its own case rather than inside its parent's case.
                return Read((sanguoprotocol.SCBattleResult.Action)value, source);
            case 15:
                // TargetDetail is nested two levels deep, inside Action, yet it sits at one flat
                // key; the cast must spell out the whole path.
                return Read((sanguoprotocol.SCBattleResult.Action.TargetDetail)value, source);
            case 16:
                // Frame is a sibling of Action inside SCBattleResult, so its path has only one
                // level, and its key, 16, comes after Action's own nested type.
                return Read((sanguoprotocol.SCBattleResult.Frame)value, source);
            case 17:
                return Read((sanguoprotocol.SCDataUser)value, source);
            case 18:
                return Read((sanguoprotocol.SCDataLevels)value, source);
            case 19:
                return Read((sanguoprotocol.SCDataSoldiresTech)value, source);
            case 20:
                // OneSoldireTech at key 20 follows its parent at 19; names are kept exactly as
                // they stand, and the cast must match them letter for letter.
                return Read((sanguoprotocol.SCDataSoldiresTech.OneSoldireTech)value, source);
            case 21:
                // CSTechClean at key 21 sits between nested types of two different parents, so
                // neighbouring keys do not mean related types.
                return Read((sanguoprotocol.CSTechClean)value, source);
            case 22:
                return Read((sanguoprotocol.SCDataTroops)value, source);
            case 23:
                return Read((sanguoprotocol.SCDataTroops.OneTroop)value, source);
            case 24:
                return Read((sanguoprotocol.SCDataCards)value, source);
            case 25:
                return Read((sanguoprotocol.SCDataCards.OneCard)value, source);
            case 26:
                // OneMagicWeapon at key 26 comes before its plural at 27, while OneCard at 25
                // comes after its parent at 24; no rule of names or nesting gives a key, so each
                // one must be looked up here.
                return Read((sanguoprotocol.OneMagicWeapon)value, source);
            case 27:
                return Read((sanguoprotocol.SCDataMagicWeapons)value, source);
            case 28:
                return Read((sanguoprotocol.SCTopItem)value, source);
            case 29:
                return Read((sanguoprotocol.SCTopList)value, source);
            case 30:
                return Read((sanguoprotocol.CSTroopsBuzhenInfo)value, source);
            case 31:
                // This vector2 is reached only through CSTroopsBuzhenInfo; naming the parent keeps
                // any other type with the same short name out of this case.
                return Read((sanguoprotocol.CSTroopsBuzhenInfo.vector2)value, source);
            case 32:
                return Read((sanguoprotocol.CSTroopsSetSkillPriority)value, source);
            case 33:
                return Read((sanguoprotocol.CSTroopsRoleChanged)value, source);
            case 34:
                return Read((sanguoprotocol.CSHeartBeat)value, source);
            case 35:
                return Read((sanguoprotocol.CSTaskFinished)value, source);
            case 36:
                return Read((sanguoprotocol.SCDataMyTasks)value, source);
            case 37:
                return Read((sanguoprotocol.CSSoldireTechUpgrade)value, source);
            case 38:
                return Read((sanguoprotocol.SCDataMyAssets)value, source);
            case 39:
                return Read((sanguoprotocol.CSCardDecompose)value, source);
            case 40:
                return Read((sanguoprotocol.CSCardUpgrade)value, source);
            case 41:
                return Read((sanguoprotocol.CSCardAdvanced)value, source);
            case 42:
                return Read((sanguoprotocol.SCCardAdvSuccessResult)value, source);
            case 43:
                return Read((sanguoprotocol.CSLotteryCard)value, source);
            case 44:
                return Read((sanguoprotocol.SCLotteryCard)value, source);
            case 45:
                return Read((sanguoprotocol.CSCardSmritiRequest)value, source);
            case 46:
                return Read((sanguoprotocol.CSCardAdvStarRequest)value, source);
            case 47:
                return Read((sanguoprotocol.CSCardCompoundRequest)value, source);
            case 48:
                return Read((sanguoprotocol.CSCreateChar)value, source);
            case 49:
                return Read((sanguoprotocol.SCCreateCharResult)value, source);
            case 50:
                return Read((sanguoprotocol.CSPickFirstCard)value, source);
            case 51:
                return Read((sanguoprotocol.CSReqShopBuy)value, source);
            case 52:
                return Read((sanguoprotocol.SCShopCardData)value, source);
            case 53:
                return Read((sanguoprotocol.SCRechargeReward)value, source);
            case 54:
                return Read((sanguoprotocol.SCDataGuide)value, source);
            case 55:
                return Read((sanguoprotocol.CSFinishGuide)value, source);
            case 56:
                return Read((sanguoprotocol.SCTuituRewardAsset)value, source);
            case 57:
                return Read((sanguoprotocol.CSDailyFreeDiamond)value, source);
            case 58:
                return Read((sanguoprotocol.CSAdventureRequest)value, source);
            case 59:
                return Read((sanguoprotocol.SCAdventureResult)value, source);
            case 60:
                return Read((sanguoprotocol.SCTimeAdventureInit)value, source);
            case 61:
                // OneTimeAdventure at key 61 and SCOneTimeAdventure at 63 are different nested
                // types of different parents; an instance of one passed under the other's key
                // throws at the cast.
                return Read((sanguoprotocol.SCTimeAdventureInit.OneTimeAdventure)value, source);
            case 62:
                return Read((sanguoprotocol.SCAdventureArchive)value, source);
            case 63:
                return Read((sanguoprotocol.SCAdventureArchive.SCOneTimeAdventure)value, source);
            case 64:
                return Read((sanguoprotocol.CSOpenResUnit)value, source);
            case 65:
                return Read((sanguoprotocol.CSHarvestResUnit)value, source);
            case 66:
                return Read((sanguoprotocol.CSSetResUnitAttribute)value, source);
            case 67:
                return Read((sanguoprotocol.SCResourceProduceAsset)value, source);
            case 68:
                // A caller holding a whole SCResourceProduceAsset passes key 67; key 68 is only
                // for a lone ResUnit value.
                return Read((sanguoprotocol.SCResourceProduceAsset.ResUnit)value, source);
            case 69:
                return Read((sanguoprotocol.LimitAsset)value, source);
            case 70:
                return Read((sanguoprotocol.EnemyItem)value, source);
            case 71:
                // EnemyItem at key 70 and EnemyAsset at 71 are separate types, as are
                // ChallengeDataNode at 73 and ChallengeDataAsset at 74.
                return Read((sanguoprotocol.EnemyAsset)value, source);
            case 72:
                return Read((sanguoprotocol.ReservedDataAsset)value, source);
            case 73:
                return Read((sanguoprotocol.ChallengeDataNode)value, source);
            case 74:
                return Read((sanguoprotocol.ChallengeDataAsset)value, source);
            case 75:
                return Read((sanguoprotocol.CSChallengeIndex)value, source);
            case 76:
                return Read((sanguoprotocol.CSPvPFindTarget)value, source);
            case 77:
                return Read((sanguoprotocol.SCPVPBattleRankInfo)value, source);
            case 78:
                return Read((sanguoprotocol.SPvPWarriorInfo)value, source);
            case 79:
                return Read((sanguoprotocol.SCPvPInfo)value, source);
            case 80:
                return Read((sanguoprotocol.CSStartPvP)value, source);
            case 81:
                return Read((sanguoprotocol.GameEvent)value, source);
            case 82:
                return Read((sanguoprotocol.WarriorDesc)value, source);
            case 83:
                return Read((sanguoprotocol.EquipGrowth)value, source);
            case 84:
                return Read((sanguoprotocol.EquipDesc)value, source);
            case 85:
                return Read((sanguoprotocol.DamageParams)value, source);
            case 86:
                return Read((sanguoprotocol.SkillDesc)value, source);
            case 87:
                return Read((sanguoprotocol.SkillDescList)value, source);
            case 88:
                return Read((sanguoprotocol.Path)value, source);
            case 89:
                return Read((sanguoprotocol.PathList)value, source);
            case 90:
                return Read((sanguoprotocol.MiliRestraint)value, source);
            case 91:
                return Read((sanguoprotocol.SpecialAttack)value, source);
            case 92:
                // Three unrelated types share the short name Item, at keys 92, 94 and 96; only the
                // parent named in each cast tells them apart.
                return Read((sanguoprotocol.SpecialAttack.Item)value, source);
            case 93:
                return Read((sanguoprotocol.Zhanfa)value, source);
            case 94:
                return Read((sanguoprotocol.Zhanfa.Item)value, source);
            case 95:
                return Read((sanguoprotocol.SkillCastQueue)value, source);
            case 96:
                return Read((sanguoprotocol.SkillCastQueue.Item)value, source);
            case 97:
                return Read((sanguoprotocol.TechRestraint)value, source);
            case 98:
                return Read((sanguoprotocol.BattleTroop)value, source);
            case 99:
                return Read((sanguoprotocol.BattleData)value, source);
            case 100:
                return Read((sanguoprotocol.EquipmentAssetData)value, source);
            case 101:
                // EquipmentAssetData at key 100 and EquipmentAsset at 101, like the Deploy and
                // Activity pairs that follow, are six distinct types, each reached only through
                // its own key.
                return Read((sanguoprotocol.EquipmentAsset)value, source);
            case 102:
                return Read((sanguoprotocol.EquipmentDeployData)value, source);
            case 103:
                return Read((sanguoprotocol.EquipmentDeployAsset)value, source);
            case 104:
                return Read((sanguoprotocol.EquipmentActivityData)value, source);
            case 105:
                return Read((sanguoprotocol.EquipmentActivityAsset)value, source);
            case 106:
                return Read((sanguoprotocol.EquipmentResourceAsset)value, source);
            case 107:
                return Read((sanguoprotocol.TroopAbstract)value, source);
            case 108:
                return Read((sanguoprotocol.BattleAbstract)value, source);
            case 109:
                return Read((sanguoprotocol.PVPRegister)value, source);
            case 110:
                return Read((sanguoprotocol.BattleInfo)value, source);
            case 111:
                return Read((sanguoprotocol.CSReqBuyGoods)value, source);
            case 112:
                return Read((sanguoprotocol.SCRltBuyGoods)value, source);
            case 113:
                // The GM types do not form one block: GMCommand at key 113 lies well before the
                // run from 141 to 161.
                return Read((sanguoprotocol.GMCommand)value, source);
            case 114:
                return Read((sanguoprotocol.ActivityPlayerData)value, source);
            case 115:
                return Read((sanguoprotocol.ActivityAsset)value, source);
            case 116:
                return Read((sanguoprotocol.AccumulationActivityPlayerData)value, source);
            case 117:
                return Read((sanguoprotocol.AccumulationActivityAsset)value, source);
            case 118:
                return Read((sanguoprotocol.ActivityInfoData)value, source);
            case 119:
                return Read((sanguoprotocol.ActivityInfo)value, source);
            case 120:
                return Read((sanguoprotocol.MailAffixData)value, source);
            case 121:
                return Read((sanguoprotocol.MailBaseData)value, source);
            case 122:
                // MailBaseAesst keeps its spelling as it stands; because the cast names the type
                // exactly, renaming the type means changing this case at the same time.
                return Read((sanguoprotocol.MailBaseAesst)value, source);
            case 123:
                return Read((sanguoprotocol.OneAttachment)value, source);
            case 124:
                return Read((sanguoprotocol.MailForm)value, source);
            case 125:
                return Read((sanguoprotocol.OneMailAsset)value, source);
            case 126:
                return Read((sanguoprotocol.MailAssets)value, source);
            case 127:
                return Read((sanguoprotocol.MailRewards)value, source);
            case 128:
                return Read((sanguoprotocol.FriendData)value, source);
            case 129:
                // Key 129 reads FriendAesst, the type UIFriend.Refresh takes from player data and
                // whose kFriendAesst list decides how many rows show; the object returned here
                // must be cast back to FriendAesst.
                return Read((sanguoprotocol.FriendAesst)value, source);
            case 130:
                return Read((sanguoprotocol.FriendReqList)value, source);
            case 131:
                // InviteAesst at key 131 and ArenaAesst at 132 share that spelling, and each still
                // has a key of its own.
                return Read((sanguoprotocol.InviteAesst)value, source);
            case 132:
                return Read((sanguoprotocol.ArenaAesst)value, source);
            case 133:
                return Read((sanguoprotocol.ArenaBattleInfo)value, source);
            case 134:
                return Read((sanguoprotocol.ArenaTotalRankData)value, source);
            case 135:
                return Read((sanguoprotocol.ArenaTotalRank)value, source);
            case 136:
                return Read((sanguoprotocol.ArenaBattleInfoData)value, source);
            case 137:
                return Read((sanguoprotocol.ArenaBattleRecordInfo)value, source);
            case 138:
                return Read((sanguoprotocol.ClientInfo)value, source);
            case 139:
                return Read((sanguoprotocol.ClientIdentifyInfo)value, source);
            case 140:
                return Read((sanguoprotocol.IdentifyInfo)value, source);
            case 141:
                return Read((sanguoprotocol.GMLoginRequest)value, source);
            case 142:
                return Read((sanguoprotocol.GMCharSet)value, source);
            case 143:
                return Read((sanguoprotocol.GMLoginResult)value, source);
            case 144:
                return Read((sanguoprotocol.GMClientUpdateRequest)value, source);
            case 145:
                return Read((sanguoprotocol.GMServerUpdateResult)value, source);
            case 146:
                return Read((sanguoprotocol.GameConnectGMRequest)value, source);
            case 147:
                return Read((sanguoprotocol.GMMailFileCreate)value, source);
            case 148:
                return Read((sanguoprotocol.GMMailFileData)value, source);
            case 149:
                return Read((sanguoprotocol.GMMailFileEnd)value, source);
            case 150:
                return Read((sanguoprotocol.GMDealResult)value, source);
            case 151:
                return Read((sanguoprotocol.GMPlayerCardQuery)value, source);
            case 152:
                return Read((sanguoprotocol.GMPlayerCardQueryResult)value, source);
            case 153:
                return Read((sanguoprotocol.GMPlayerDiamondQuery)value, source);
            case 154:
                return Read((sanguoprotocol.GMPlayerDiamondQueryResult)value, source);
            case 155:
                // The nested query result at key 155 takes a plain cast; the next key is the enum
                // that needs the helper.
                return Read((sanguoprotocol.GMPlayerDiamondQueryResult.GMOnePlayerDiamondQueryResult)value, source);
            case 156:
                // This key is the only one routed through a helper, because the type here is an
                // enum and a null value cannot be cast to a value type the way it can to a
                // reference type.
                return ReadPlayerAssetType(value, source);
            case 157:
                // From key 157 on, every case is a plain cast again up to the last key, and no
                // other case calls ReadPlayerAssetType.
                return Read((sanguoprotocol.GMPlayerAssetQuery)value, source);
            case 158:
                return Read((sanguoprotocol.GMPlayerAssetQueryResult)value, source);
            case 159:
                // GMOnePlayerAsset at key 159 comes right after its parent at 158, in the same
                // parent-then-child order as keys 154 and 155.
                return Read((sanguoprotocol.GMPlayerAssetQueryResult.GMOnePlayerAsset)value, source);
            case 160:
                return Read((sanguoprotocol.GMPlatformAccountQuery)value, source);
            case 161:
                return Read((sanguoprotocol.GMPlatformAccountQueryResult)value, source);
            case 162:
                return Read((sanguoprotocol.SCYellowBattlePlayerRecord)value, source);
            case 163:
                return Read((sanguoprotocol.SCYellowBattleActivityInfo)value, source);
            case 164:
                return Read((sanguoprotocol.SCYellowBattlePlayerInfo)value, source);
            case 165:
                return Read((sanguoprotocol.SCYellowBattleOneNotice)value, source);
            case 166:
                return Read((sanguoprotocol.SCYellowBattleNotices)value, source);
            case 167:
                return Read((sanguoprotocol.ChatMsg)value, source);
            case 168:
                return Read((sanguoprotocol.CSCharActive)value, source);
            case 169:
                return Read((sanguoprotocol.SCPositionAsset)value, source);
            case 170:
                return Read((sanguoprotocol.SCRechargeBackAsset)value, source);
            case 171:
                return Read((sanguoprotocol.SCLunaCardData)value, source);
            case 172:
                return Read((sanguoprotocol.SCLunaCardAsset)value, source);
            case 173:
                // An instance of RepeatBattleResultList goes through key 174, and a lone
                // RepeatBattleResult through 173.
                return Read((sanguoprotocol.RepeatBattleResult)value, source);
            case 174:
                return Read((sanguoprotocol.RepeatBattleResultList)value, source);
            case 175:
                return Read((sanguoprotocol.GuildApplicantInfo)value, source);
            case 176:
                return Read((sanguoprotocol.GuildDetailInfo)value, source);
            case 177:
                return Read((sanguoprotocol.GuildMemberInfo)value, source);
            case 178:
                return Read((sanguoprotocol.GuildNewsInfo)value, source);
            case 179:
                return Read((sanguoprotocol.SCGuildList)value, source);
            case 180:
                return Read((sanguoprotocol.CSReqCreateGuild)value, source);
            case 181:
                return Read((sanguoprotocol.SCCreateGuild)value, source);
            case 182:
                return Read((sanguoprotocol.CSReqApplyGuild)value, source);
            case 183:
                return Read((sanguoprotocol.SCApplyGuild)value, source);
            case 184:
                return Read((sanguoprotocol.SCGuildBaseInfo)value, source);
            case 185:
                return Read((sanguoprotocol.SCReqGuildMemberList)value, source);
            case 186:
                return Read((sanguoprotocol.CSReqDonateToGuild)value, source);
            case 187:
                return Read((sanguoprotocol.SCDonateToGuild)value, source);
            case 188:
                return Read((sanguoprotocol.SCQuitGuild)value, source);
            case 189:
                return Read((sanguoprotocol.CSReqModifyGuildDesc)value, source);
            case 190:
                return Read((sanguoprotocol.SCModifyGuildDesc)value, source);
            case 191:
                return Read((sanguoprotocol.SCDismissGuild)value, source);
            case 192:
                return Read((sanguoprotocol.CSReqPassGuildApplicant)value, source);
            case 193:
                return Read((sanguoprotocol.SCGetGuildTech)value, source);
            case 194:
                return Read((sanguoprotocol.CSReqVisitGuildMember)value, source);
            case 195:
                return Read((sanguoprotocol.SCVisitGuildMember)value, source);
            case 196:
                return Read((sanguoprotocol.CSReqKickoffGuildMember)value, source);
            case 197:
                return Read((sanguoprotocol.CSReqViceMasterTitleChange)value, source);
            case 198:
                return Read((sanguoprotocol.SCViceMasterTitleChange)value, source);
            case 199:
                return Read((sanguoprotocol.SCGuildActivityInfo)value, source);
            case 200:
                return Read((sanguoprotocol.SCGainRewardJubaopen)value, source);
            case 201:
                return Read((sanguoprotocol.SCReqGuildApplicants)value, source);
            case 202:
                return Read((sanguoprotocol.SCReqGuildNews)value, source);
            case 203:
                return Read((sanguoprotocol.SCGuildMemberInfo)value, source);
            case 204:
                return Read((sanguoprotocol.CSReqModifyGuildNotice)value, source);
            case 205:
                return Read((sanguoprotocol.SCModifyGuildNotice)value, source);
            case 206:
                return Read((sanguoprotocol.CompetitorData)value, source);
            case 207:
                return Read((sanguoprotocol.CompetitorInfo)value, source);
            case 208:
                return Read((sanguoprotocol.GuildHuangjinRankingNode)value, source);
            case 209:
                return Read((sanguoprotocol.SCGuildHuangjinRankingInfo)value, source);
            case 210:
                return Read((sanguoprotocol.AccreditCardRequestNode)value, source);
            case 211:
                return Read((sanguoprotocol.CSReqAccreditCard)value, source);
            case 212:
                return Read((sanguoprotocol.AccreditCardNode)value, source);
            case 213:
                return Read((sanguoprotocol.AccreditMapNode)value, source);
            case 214:
                return Read((sanguoprotocol.SCAccreditCardInfo)value, source);
            case 215:
                return Read((sanguoprotocol.CSReqCompleteEvent)value, source);
            case 216:
                return Read((sanguoprotocol.SCNotifyEventShow)value, source);
            case 217:
                return Read((sanguoprotocol.CSReqGetCompleteEventRewards)value, source);
            case 218:
                return Read((sanguoprotocol.SCAccreditEventList)value, source);
            case 219:
                return Read((sanguoprotocol.SCCardTransferInfo)value, source);
            case 220:
                return Read((sanguoprotocol.SCTransferCardToBlood)value, source);
            case 221:
                return Read((sanguoprotocol.CardTransferBloodRankingNode)value, source);
            case 222:
                return Read((sanguoprotocol.SCCardTransferBloodRankingList)value, source);
            case 223:
                return Read((sanguoprotocol.CardTransferBloodNode)value, source);
            case 224:
                return Read((sanguoprotocol.SCHammerBeat)value, source);
            case 225:
                return Read((sanguoprotocol.SCCardTransferBloodFeedList)value, source);
            case 226:
                // The same pairing holds for challenges: 226 for RepeatChallengeResult and 227 for
                // RepeatChallengeResultList.
                return Read((sanguoprotocol.RepeatChallengeResult)value, source);
            case 227:
                return Read((sanguoprotocol.RepeatChallengeResultList)value, source);
            case 228:
                return Read((sanguoprotocol.GuildWarBidSimpleNode)value, source);
            case 229:
                return Read((sanguoprotocol.GuildWarBidFeedNode)value, source);
            case 230:
                return Read((sanguoprotocol.SCGetAllGuildWarBidInfo)value, source);
            case 231:
                return Read((sanguoprotocol.CSReqBidForGuildWar)value, source);
            case 232:
                return Read((sanguoprotocol.SCBidForGuildWar)value, source);
            case 233:
                return Read((sanguoprotocol.BuildingPlayerNode)value, source);
            case 234:
                return Read((sanguoprotocol.GuildWarPlayerState)value, source);
            case 235:
                // GuildWarGuildSimpleInfo at key 235 is the type UIGuildWarStart keeps as its own
                // side, reading server_id and guild_id from it before entering a battle.
                return Read((sanguoprotocol.GuildWarGuildSimpleInfo)value, source);
            case 236:
                // GuildWarPairNode at key 236 is the element UIGuildWarStart.SetData loops over,
                // each one carrying guild_info_a, guild_info_b and both battle scores.
                return Read((sanguoprotocol.GuildWarPairNode)value, source);
            case 237:
                return Read((sanguoprotocol.BuildingConquereState)value, source);
            case 238:
                return Read((sanguoprotocol.BuildingStateNode)value, source);
            case 239:
                return Read((sanguoprotocol.GuildWarGlobalInfo)value, source);
            case 240:
                return Read((sanguoprotocol.BuildingBattlePairNode)value, source);
            case 241:
                return Read((sanguoprotocol.GuildWarSingleServerGuilds)value, source);
            case 242:
                return Read((sanguoprotocol.SCGroupServerGuilds)value, source);
            case 243:
                return Read((sanguoprotocol.CSReqGlobalGuildInfo)value, source);
            case 244:
                return Read((sanguoprotocol.SCGlobalGuildInfo)value, source);
            case 245:
                // GuildWarRoundPairNode at key 245 and BuildingBattlePairNode at 240 are distinct
                // from GuildWarPairNode at 236, despite the shared stem.
                return Read((sanguoprotocol.GuildWarRoundPairNode)value, source);
            case 246:
                return Read((sanguoprotocol.GuildWarMasterCmdNode)value, source);
            case 247:
                return Read((sanguoprotocol.CSReqGuildWarInfo)value, source);
            case 248:
                return Read((sanguoprotocol.SCGuildWarInfo)value, source);
            case 249:
                return Read((sanguoprotocol.CSReqGuildWarPairInfo)value, source);
            case 250:
                // Key 250 reads SCGuildWarPairInfo, the message UIGuildWarStart.SetData takes,
                // with the guild_id and the grouped pairs it searches.
                return Read((sanguoprotocol.SCGuildWarPairInfo)value, source);
            case 251:
                return Read((sanguoprotocol.CSReqGuildWarGuildBattleInfo)value, source);
            case 252:
                return Read((sanguoprotocol.GuildWarBattleRlt)value, source);
            case 253:
                return Read((sanguoprotocol.SCGuildWarGuildBattleInfo)value, source);
            case 254:
                return Read((sanguoprotocol.GuildWarGuildScore)value, source);
            case 255:
                return Read((sanguoprotocol.SCGuildWarGlobalGuildRanking)value, source);
            case 256:
                return Read((sanguoprotocol.GuildWarPlayerScore)value, source);
            case 257:
                return Read((sanguoprotocol.SCGuildWarGlobalPlayerRanking)value, source);
            case 258:
                // CSReqGuildWarAct at key 258 and SSReqGuildWarAct at 275 differ only in prefix,
                // yet they are separate types with keys far apart; swapping their instances throws
                // at the cast.
                return Read((sanguoprotocol.CSReqGuildWarAct)value, source);
            case 259:
                return Read((sanguoprotocol.SCViewBuilding)value, source);
            case 260:
                return Read((sanguoprotocol.CSReqGuildWarRoundGuildPlayerRanking)value, source);
            case 261:
                return Read((sanguoprotocol.SCGuildWarRoundGuildPlayerRanking)value, source);
            case 262:
                return Read((sanguoprotocol.CSReqGuildWarRoundGlobalPlayerRanking)value, source);
            case 263:
                return Read((sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)value, source);
            case 264:
                return Read((sanguoprotocol.GuildWarBattleFeed)value, source);
            case 265:
                return Read((sanguoprotocol.CSReqGuildWarBattleFeed)value, source);
            case 266:
                // The battle feed stem appears four times, at keys 264, 265, 266 and 284, each a
                // different type under its own key.
                return Read((sanguoprotocol.SCGuildWarBattleFeed)value, source);
            case 267:
                // Each notify type from key 267 to 272 has a counterpart with the other prefix
                // between 276 and 281, but in a different order, so one key cannot be found from
                // the other by adding an offset.
                return Read((sanguoprotocol.SCNotifyPlayerBattle)value, source);
            case 268:
                return Read((sanguoprotocol.SCNotifyBuildingConquereState)value, source);
            case 269:
                return Read((sanguoprotocol.SCNotifyBuildingState)value, source);
            case 270:
                return Read((sanguoprotocol.SCNotifyGuildWarPlayerState)value, source);
            case 271:
                return Read((sanguoprotocol.SCNotifyGuildWarStage)value, source);
            case 272:
                return Read((sanguoprotocol.SCNotifyGuildWarBattleRlt)value, source);
            case 273:
                return Read((sanguoprotocol.CSReqGuildWarMasterCmd)value, source);
            case 274:
                return Read((sanguoprotocol.SCGuildWarMasterCmd)value, source);
            case 275:
                return Read((sanguoprotocol.SSReqGuildWarAct)value, source);
            case 276:
                return Read((sanguoprotocol.SSNotifyBuildingState)value, source);
            case 277:
                return Read((sanguoprotocol.SSNotifyGuildWarPlayerState)value, source);
            case 278:
                return Read((sanguoprotocol.SSNotifyGuildWarStage)value, source);
            case 279:
                return Read((sanguoprotocol.SSNotifyPlayerBattle)value, source);
            case 280:
                return Read((sanguoprotocol.SSNotifyBuildingConquereState)value, source);
            case 281:
                return Read((sanguoprotocol.SSNotifyGuildWarBattleRlt)value, source);
            case 282:
                // GuildWarGuildRanking at key 282 is a different type from GuildWarGuildScore at
                // 254 and from the ranking messages at 255 and 283.
                return Read((sanguoprotocol.GuildWarGuildRanking)value, source);
            case 283:
                return Read((sanguoprotocol.SSNotifyGuildWarRanking)value, source);
            case 284:
                return Read((sanguoprotocol.SSNotifyGuildWarBattleFeed)value, source);
            case 285:
                // Key 285 is the top of the table, so a new type gets 286 if keys are to stay
                // without gaps, and until its case exists that key falls out of the switch.
                return Read((sanguoprotocol.SSReqBuyBattleCount)value, source);
        }
        // Reached only for keys outside the handled range; returning null keeps unknown keys
        // non-fatal for the caller.
        return null;
    }

    /// <summary>
    /// Reads an EPlayerAssetType value, starting from the value passed in when there is one and
    /// from the enum's default otherwise.
    /// </summary>
    internal static object ReadPlayerAssetType(object value, ProtoReader source)
    {
        // Unboxing requires that value be boxed as EPlayerAssetType itself; a boxed int or another
        // enum type throws InvalidCastException here.
        if (value != null) return Read((sanguoprotocol.EPlayerAssetType) value, source);
        // With no value given, reading starts from default(EPlayerAssetType), the enum member
        // whose underlying number is zero, so a missing value never throws NullReferenceException.
        return Read(default(sanguoprotocol.EPlayerAssetType), source);
    }
}
