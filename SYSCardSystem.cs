/*
 * Keeps the client's copy of the player's cards, keyed by guid, and answers questions about them:
 * ability values, stone progress, upgrade and decompose costs, where a card is used in troops, and
 * collection state. Init must run once before anything else. It builds the static bonus-type
 * lists, registers message, event and broadcast handlers, and precomputes lookup tables from CSV
 * data. Update is then polled; it compares PlayerData dirty counters with the last seen values and
 * rebuilds the card map or the stone counts only when they change. Single-card changes from the
 * server arrive through OnRecieveCardEvent, which edits the map in place, and both paths bump a
 * private counter that other code reads through GetDirtyFlag. The request methods only send
 * messages and never touch the map themselves.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using sanguoprotocol;

// 卡片单元类
public class SYSCardSystem : Singleton<SYSCardSystem>
{
    /// <summary>
    /// Stones the player owns, one entry per stone type, copied from the base assets data in
    /// Update. Entries beyond the length of the server's list keep their previous values.
    /// </summary>
    public int[] arrOriStoneCount = new int[GameConst.STONE_TYPE_COUNT];

    //cardbonustype 所有加成
    public static List<ECardBonusType> FullAbilityBonusType;
    //cardbonustype 除兵团加成
    public static List<ECardBonusType> ExceptTroopAbilityBonusType;
    /// <summary>
    /// Filled by Init with only the level, advanced and stone bonuses. TechBonus uses it so that
    /// the tech multiplier applies to the card's own stats and not to troop-derived bonuses.
    /// </summary>
    public static List<ECardBonusType> OnlySelfDataAbilityBonusType;
    /// <summary>
    /// Last value seen of PlayerData's card dirty counter; Update rebuilds the card map only when
    /// the live counter differs from this.
    /// </summary>
    private int m_nCardDirtyflag = 0;
    /// <summary>
    /// Last value seen of the base-assets dirty counter; also returned by GetStoneDirtyFlag so
    /// stone UI can detect changes.
    /// </summary>
    private int m_nMyAssetDirtyflag = 0;
#region  公开静态方法
    public static readonly int MAX_CARD_COUNT = 550;
    /// <summary>
    /// Level cap: target levels above it are clamped in the upgrade-cost methods, and
    /// GetMaxCardLevel returns it.
    /// </summary>
    public static readonly int MAX_CARD_NUM = 100;
    /// <summary>
    /// Minimum card level at which a non-diamond card may inset stones (see CanInsetStone).
    /// </summary>
    public static readonly int STONE_LEVEL_LIMIT = 10;

    /// <summary>
    /// Maps the total from CurrentLight to a tier: 300 or more gives LIGHT_LEVEL2, 120 to 299 gives
    /// LIGHT_LEVEL1, and 0 to 119 gives LIGHT_LEVEL0. For example, a total of 150 gives
    /// LIGHT_LEVEL1. The final 0 is reached only by a negative total. CurrentLight is recomputed on
    /// each comparison.
    /// </summary>
    public static int LightLevel(Card kCard)
    {
        if (CurrentLight(kCard) >= 300)
            return GameConst.LIGHT_LEVEL2;

        if (CurrentLight(kCard) >= 120)
            return GameConst.LIGHT_LEVEL1;

        if (CurrentLight(kCard) >= 0)
            return GameConst.LIGHT_LEVEL0;

        return 0;
    }

    /// <summary>
    /// Returns the guids of owned cards whose card type is 4. It returns an empty list when no
    /// cards are loaded.
    /// </summary>
    public List<int> GetAllRichCardGuid()
    {
        List<int> kList = new List<int>();
        List<int> kResult = Singleton<SYSCardSystem>.Instance().GetAllCardGuid();
        if (kResult == null || kResult.Count < 1)
        {
            return kList;
        }
        for (int i = 0; i < kResult.Count; i++)
        {
            // The guid came from the map's own keys, so this lookup finds the card.
            Card kTargetCard = FindOneCard(kResult[i]);
            if (kTargetCard.GetCardType() == 4)
            {
                kList.Add(kResult[i]);
            }
        }
       return kList;
    }

    /// <summary>
    /// Returns the next threshold the card must reach. Below 120 it returns 120, from 120 to 299 it
    /// returns 300, and at 300 or more it returns 0 because there is no higher tier. A null card
    /// also returns 0. For example, a total of 200 returns 300.
    /// </summary>
    public static int NextLightLimit(Card kCard)
    {
        if (kCard == null)
            return 0;

        if (CurrentLight(kCard) >= 300)
            return 0;

        if (CurrentLight(kCard) >= 120)
            return 300;

        if (CurrentLight(kCard) >= 0)
            return 120;

        return 0;
    }

    /// <summary>
    /// Sums, over every stone type, the cumulative stone count that GetStoneCountByStoneLevel
    /// derives from the card's stone level and star. A null card gives 0.
    /// </summary>
    public static int CurrentLight(Card kCard)
    {
        int CurrentLight = 0;
        if (kCard != null)
        {
            for (int type = 0; type < GameConst.STONE_TYPE_COUNT; type++)
            {

                int nCardStarStoneLevel = kCard.GetStoneLevel(type);
                int nCardStarStoneStar = kCard.GetStoneStar(type);

                int star = 0;
                // The out value is the number of stones invested at this level and star, despite
                // the local name, and it is added straight into the total.
                GetStoneCountByStoneLevel(type, nCardStarStoneLevel, nCardStarStoneStar, out star);

                CurrentLight += star;
            }
        }

        return CurrentLight;
    }
    /// <summary>
    /// Builds a Card from one protocol entry in the same way refreshData does. ToArray gives the
    /// card its own arrays rather than the message's lists.
    /// </summary>
    public static Card ParseOneCardFromProto( sanguoprotocol.SCDataCards.OneCard kOneCard)
    {
        Card kResult = new Card(kOneCard.cardID, kOneCard.caredLevel, kOneCard.cardAdvLevel, kOneCard.arrStoneLevel.ToArray(), kOneCard.arrStoneStar.ToArray());
        return kResult;
    }

    /// <summary>
    /// Registered for both BC_CardGolden and BC_CardAdv. The golden form needs exactly one string
    /// and one int (a card csv id). The advance form needs one string and two ints (csv id,
    /// advanced level). A wrong count logs an error and returns false with strOutput empty, and any
    /// other broadcast id returns false.
    /// </summary>
    public static bool CardBroadcastParse(int nBroadcastID, List<string> strParam, List<int> intParam, out string strOutput)
    {
        strOutput = string.Empty;

        if (nBroadcastID == (int)EBroadcastType.BC_CardGolden)
        {
            if (strParam.Count != 1)
            {
                Debug.LogError("card broadcast param count error");
                return false;
            }

            if (intParam.Count != 1)
            {
                Debug.LogError("card broadcast param count error");
                return false;
            }

            int csvid = intParam[0];
            CSVCard.Item item = CSVCard.Instance().GetItem(csvid);

            strOutput = UTF8String.GetGoldCardBroadcastString(strParam[0], item.strName);
        }
        else if (nBroadcastID == (int)EBroadcastType.BC_CardAdv)
        {
            if (strParam.Count != 1)
            {
                Debug.LogError("card broadcast param count error");
                return false;
            }

            if (intParam.Count != 2)
            {
                Debug.LogError("card broadcast param count error");
                return false;
            }

            int cardCsvId = intParam[0];
            CSVCard.Item cardCsv = CSVCard.Instance().GetItem(cardCsvId);
            string cardname = cardCsv.strName;
            int quality = cardCsv.nQuality;
            // Quality and advanced level are 1-based, so they index the text arrays at minus one.
            // For example, quality 3 with advanced level 2 reads ms_arrFilterQuality[2] and
            // ms_strAdvLevel[1].
            string strquality = UTF8String.ms_arrFilterQuality[quality - 1];
            string stradv = UTF8String.ms_strAdvLevel[intParam[1] - 1];

            strOutput = UTF8String.GetAdvanceCardBroadcastString(strParam[0], strquality, stradv, cardname);
        }
        else
        {
            return false;
        }

        return true;
    }

#endregion


#region  卡片系统初始化 & AttachEvent DetachEvent & public interface
    /// <summary>
    /// Fills m_pCSVStoneArray as [type, level]. Rows whose type lies outside 0 to
    /// STONE_TYPE_COUNT-1, or whose level lies outside 1 to STONE_LEVEL_MAX, are dropped, and level
    /// index 0 stays null. If two rows share a type and level, the one iterated last wins.
    /// </summary>
    void InitCSVMap()
    {
        foreach (KeyValuePair<int, CSVStone.Item> kStone in CSVStone.Instance().m_kItems)
        {
            CSVStone.Item kItem = kStone.Value;
            int type = kItem.nType;
            int level = kItem.nLevel;
            if (type < GameConst.STONE_TYPE_COUNT && type >= 0 && level <= GameConst.STONE_LEVEL_MAX && level > 0)
            {
                m_pCSVStoneArray[type, level] = kItem;
            }
        }
    }

    /// <summary>
    /// Bounds-checked read of the stone table that every stone helper goes through. It returns null
    /// out of range or for a type/level with no row, and callers treat that as zero.
    /// </summary>
    public CSVStone.Item GetStoneCSV(int iType, int iLevel)
    {
        if (iType < GameConst.STONE_TYPE_COUNT && iType >= 0 && iLevel <= GameConst.STONE_LEVEL_MAX && iLevel > 0)
        {
            return m_pCSVStoneArray[iType, iLevel];
        }

        return null;
    }

	/// <summary>
	/// Meant to run once. Most cached lists are appended to without being cleared, so a second call
	/// would duplicate their entries. The static bonus lists stay null until this runs, and a null
	/// list passed to GetCardAbility means every bonus applies.
	/// </summary>
	public void Init()
	{
        FullAbilityBonusType = new List<ECardBonusType>();
        FullAbilityBonusType.Add(ECardBonusType.CBT_Level);
        FullAbilityBonusType.Add(ECardBonusType.CBT_Advanced);
        FullAbilityBonusType.Add(ECardBonusType.CBT_Stone);
        FullAbilityBonusType.Add(ECardBonusType.CBT_Tech);
        FullAbilityBonusType.Add(ECardBonusType.CBT_Retinue);
        FullAbilityBonusType.Add(ECardBonusType.CBT_Coop);
        FullAbilityBonusType.Add(ECardBonusType.CBT_MagicWeapon);
        
        // Same as FullAbilityBonusType minus Retinue and Coop, so a card's value does not include
        // what its troop adds.
        ExceptTroopAbilityBonusType = new List<ECardBonusType>();
        ExceptTroopAbilityBonusType.Add(ECardBonusType.CBT_Level);
        ExceptTroopAbilityBonusType.Add(ECardBonusType.CBT_Advanced);
        ExceptTroopAbilityBonusType.Add(ECardBonusType.CBT_Stone);
        ExceptTroopAbilityBonusType.Add(ECardBonusType.CBT_Tech);
        ExceptTroopAbilityBonusType.Add(ECardBonusType.CBT_MagicWeapon);

        //计算卡牌统领客卿战力时，只计算自己的进阶、等级及石头，其他的属性依靠加成计算
        OnlySelfDataAbilityBonusType = new List<ECardBonusType>();
        OnlySelfDataAbilityBonusType.Add(ECardBonusType.CBT_Level);
        OnlySelfDataAbilityBonusType.Add(ECardBonusType.CBT_Advanced);
        OnlySelfDataAbilityBonusType.Add(ECardBonusType.CBT_Stone);

        AttachEvent();

        RegisterBroadcast();

        // The stone table must be filled before any stone lookup, including the stone helpers used
        // by ability and light calculations.
        InitCSVMap();

        InitAdvStarGoldCardList();
        InitAdvStarDiamondCardList();
        InitCardAdvStarSilverCard();
        InitCardAdvStarSilverCard();
        // Must come before the two challenge-quality lists below, because they test membership in
        // kChallengeCardList.
        InitChallengeCardList();
        InitChallengeGoldCardList();
        InitChallengeDiamondCardList();
        InitCardAdvStarSilverCard();
        InitCardAdvStarGoldCard();
        InitStoneName();
        InitDiamondCard();

        // Each of these handlers only bumps a PlayerData dirty counter and ignores the payload;
        // the card data itself arrives through the card data object or card events.
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageProtocol.MTG_AdvStarSuccess, new MessageDispatcher.GameMsgFunc(OnAdvStarSuccess));
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageProtocol.MTG_UpgradeSuccess, new MessageDispatcher.GameMsgFunc(OnUpgradeSuccess));
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageProtocol.MTG_AdvanceSuccess, new MessageDispatcher.GameMsgFunc(OnAdvanceSuccess));
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageProtocol.MTG_StoneUpgrade, new MessageDispatcher.GameMsgFunc(OnStoneUpgrade));
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageProtocol.MTG_RecSmritiCard, new MessageDispatcher.GameMsgFunc(OnRecSmritiCard));
    }

    /// <summary>
    /// Each of these handlers increments one PlayerData dirty counter, so any UI polling that
    /// counter sees the result of its request.
    /// </summary>
    private void OnAdvStarSuccess(int iMsgType, MemoryStream kStream)
    {
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_AdvStarSuccess);
    }

    private void OnUpgradeSuccess(int iMsgType, MemoryStream kStream)
    {
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_UpgradeSuccess);
    }

    private void OnAdvanceSuccess(int iMsgType, MemoryStream kStream)
    {
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_AdvanceSuccess);
    }

    private void OnStoneUpgrade(int iMsgType, MemoryStream kStream)
    {
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_StoneUpgradeSuccess);
    }
	
	/// <summary>
	/// Polled every frame. The card map and the stone counts are each rebuilt only when their
	/// PlayerData counter has moved since the last pass.
	/// </summary>
	public void Update()
	{
        if (m_nCardDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Card))
        {
            refreshData();
            // The counter is stored after the rebuild, so a rebuild that bails out for lack of
            // data is still not retried until the counter moves again.
            m_nCardDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Card);
        }

        if (m_nMyAssetDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Base_Assets))
        {
            SCDataMyAssets kMyAsset = PlayerData.Instance().GetDataObject<SCDataMyAssets>(DataTypeIndex.DTI_Base_Assets);
            // The asset counter is not stored on this early return, so the copy is retried on the
            // next Update once the data appears.
            if (kMyAsset == null || kMyAsset.nStone == null)
                return;

            for (int i = 0; i < arrOriStoneCount.Length;i++ )
            {
                // A server list shorter than the local array leaves the trailing types unchanged.
                if (kMyAsset.nStone.Count > i)
                {
                    arrOriStoneCount[i] = kMyAsset.nStone[i];
                }
            }

            m_nMyAssetDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Base_Assets);
        }
	}
	
	/// <summary>
	/// Replaces the whole card map from the card data snapshot, so cards that were added earlier by
	/// events are dropped unless the snapshot contains them.
	/// </summary>
	private void refreshData()
	{
		SCDataCards kCardInstance = PlayerData.Instance().GetDataObject<SCDataCards>(DataTypeIndex.DTI_Card);
        if (kCardInstance == null)
        {
            // With no snapshot, the existing map and bitmap are kept as they are.
            Debug.Log("No card data");
			return;
        }

        // Takes the data object's own array, so bits set later in OnRecieveCardEvent also land in
        // that array.
        m_kCollectArray = kCardInstance.arrCollectFlag;
		m_kCardMap.Clear();
		foreach(SCDataCards.OneCard OneCard in kCardInstance.cards)
		{
			int[] arrLevel = OneCard.arrStoneLevel.ToArray();

            int[] arrStar = OneCard.arrStoneStar.ToArray();
			Card kNewCard = new Card(OneCard.cardID, OneCard.caredLevel, OneCard.cardAdvLevel, arrLevel,arrStar);
			// Dictionary.Add throws if the snapshot repeats a guid.
			m_kCardMap.Add(OneCard.guid, kNewCard);
		}

        // Signals local consumers through GetDirtyFlag.
        ++m_nDirtySelf;
	}

    /// <summary>
    /// Fills the placeholders in the skill description for the owned card with this guid. It
    /// returns an empty string if the card or its skill row is missing. The card's zhili, wuli and
    /// bingli are computed with every bonus, and each of the skill's two parameter entries picks
    /// one of them by nExType. Duration and cure placeholders always use zhili, and the damage
    /// placeholder uses the stat its parameter picked.
    /// </summary>
    public string GetCardSkillDesc(int nGuid)
    {
        string szRes = string.Empty;

        Card kCard = FindOneCard(nGuid);

        if (kCard == null)
            return szRes;
  
        int nSkillId = kCard.SkillId();
        SYSBattleSystem.CSVSkillItem kSkillItem = SYSBattleSystem.Instance().GetCSVSkill(nSkillId);
        if (kSkillItem == null)
            return szRes;

        String strResult = kSkillItem.strDesc;

        int nZhiLi = 0;
        int nWuLi = 0;
        int nBingLi = 0;
        // A null bonus list means every bonus type is applied.
        SYSCardSystem.Instance().GetCardAbility(nGuid, null, ECardAbility.CA_Zhili, out nZhiLi, null);
        SYSCardSystem.Instance().GetCardAbility(nGuid, null, ECardAbility.CA_Wuli, out nWuLi, null);
        SYSCardSystem.Instance().GetCardAbility(nGuid, null, ECardAbility.CA_Bingli, out nBingLi, null);

        float fParam1Value = 0;
        float fParam2Value = 0;
        SYSBattleSystem.SkillItem kSkillParam1Item = SYSBattleSystem.Instance().GetSkill(nSkillId, 0);
        if (kSkillParam1Item != null)
        {
            // Types 1 and 11 use zhili, 2 and 12 use wuli, 3 and 13 use bingli, and any other type
            // contributes 0 to the damage formula.
            switch (kSkillParam1Item.nExType)
            {
                case 1:
                case 11:
                    {
                        fParam1Value = nZhiLi;
                    }
                    break;
                case 2:
                case 12:
                    {
                        fParam1Value = nWuLi;
                    }
                    break;
                case 3:
                case 13:
                    {
                        fParam1Value = nBingLi;
                    }
                    break;
                default:
                    {
                        fParam1Value = 0;
                    }
                    break;
            }
        }

        SYSBattleSystem.SkillItem kSkillParam2Item = SYSBattleSystem.Instance().GetSkill(nSkillId, 1);
        if (kSkillParam2Item != null)
        {
            switch (kSkillParam2Item.nExType)
            {
                case 1:
                case 11:
                    {
                        fParam2Value = nZhiLi;
                    }
                    break;
                case 2:
                case 12:
                    {
                        fParam2Value = nWuLi;
                    }
                    break;
                case 3:
                case 13:
                    {
                        fParam2Value = nBingLi;
                    }
                    break;
                default:
                    {
                        fParam2Value = 0;
                    }
                    break;
            }
        }

        //duration
        if (strResult.Contains(strDuration))
        {
            // Duration is shown as "base+extra" when the extra round count is nonzero. For
            // example, 2 and 1 become "2+1", while 3 and 0 become "3".
            int nMagicRound = 0;
            int nExRound = 0;
            LogicDllInterface.GetSkillTime(nSkillId, 0, nZhiLi, ref nMagicRound, ref nExRound);
            if (nExRound != 0)
            {
                strResult = strResult.Replace(strDuration, nMagicRound.ToString() + "+" + nExRound.ToString());
            }
            else
            {
                strResult = strResult.Replace(strDuration, nMagicRound.ToString());
            }
        }

        if (strResult.Contains(strDmgParam))
        {
            // The damage value is truncated toward zero, so 57.9 is shown as 57.
            float fDamage=0;
            LogicDllInterface.GetSkillDamage(nSkillId, 0, fParam1Value, ref fDamage);

            strResult = strResult.Replace(strDmgParam, ((int)fDamage).ToString());
        }

        if (strResult.Contains(strCureParam))
        {
            // Cure is computed from zhili whatever the parameter type.
            float fCureParam = 0;
            LogicDllInterface.GetSkillCure(nSkillId, 0, nZhiLi, ref fCureParam);
            strResult = strResult.Replace(strCureParam, ((int)(fCureParam)).ToString());
        }

        //param 2
        //duration
        if (strResult.Contains(strDuration1))
        {
            // The same three substitutions for parameter index 1 use the placeholders ending in 1.
            // They do not overlap with the index-0 placeholders, so the order of replacement does
            // not matter.
            int nMagicRound = 0;
            int nExRound = 0;
            LogicDllInterface.GetSkillTime(nSkillId, 1, nZhiLi, ref nMagicRound, ref nExRound);
            if (nExRound != 0)
            {
                strResult = strResult.Replace(strDuration1, nMagicRound.ToString() + "+" + nExRound.ToString());
            }
            else
            {
                strResult = strResult.Replace(strDuration1, nMagicRound.ToString());
            }
        }

        if (strResult.Contains(strDmgParam1))
        {
            float fDamage=0;
            LogicDllInterface.GetSkillDamage(nSkillId, 1, fParam2Value, ref fDamage);

            strResult = strResult.Replace(strDmgParam1, ((int)fDamage).ToString());
        }

        if (strResult.Contains(strCureParam1))
        {
            float fCureParam = 0;
            LogicDllInterface.GetSkillCure(nSkillId, 1, nZhiLi, ref fCureParam);
            strResult = strResult.Replace(strCureParam1, ((int)(fCureParam)).ToString());
        }

        szRes = strResult;
        
        return szRes;
    }

    /// <summary>
    /// Same substitution as the guid overload, but for a given Card object, which need not be in
    /// the map. When bBaseAttFlag is set, the stats include only the level bonus on top of the base
    /// value, so the preview ignores advancement, stones, tech and troop bonuses.
    /// </summary>
    public string GetCardSkillDesc(Card kCard, bool bBaseAttFlag = false) {
        string szRes = string.Empty;

        if (kCard == null)
            return szRes;

        int nSkillId = kCard.SkillId();
        SYSBattleSystem.CSVSkillItem kSkillItem = SYSBattleSystem.Instance().GetCSVSkill(nSkillId);
        if (kSkillItem == null)
            return szRes;

        String strResult = kSkillItem.strDesc;

        int nZhiLi = 0;
        int nWuLi = 0;
        int nBingLi = 0;

        if (bBaseAttFlag == true) {
            List<ECardBonusType> kBonusTypeList = new List<ECardBonusType>();
            kBonusTypeList.Add(ECardBonusType.CBT_Level);
            // INVALID_GUID with a non-null card makes GetCardAbility and its bonus helpers use
            // this card directly instead of looking one up.
            SYSCardSystem.Instance().GetCardAbility(INVALID_GUID, kCard, ECardAbility.CA_Zhili, out nZhiLi, kBonusTypeList);
            SYSCardSystem.Instance().GetCardAbility(INVALID_GUID, kCard, ECardAbility.CA_Wuli, out nWuLi, kBonusTypeList);
            SYSCardSystem.Instance().GetCardAbility(INVALID_GUID, kCard, ECardAbility.CA_Bingli, out nBingLi, kBonusTypeList);


        } else {
            SYSCardSystem.Instance().GetCardAbility(INVALID_GUID, kCard, ECardAbility.CA_Zhili, out nZhiLi, null);
            SYSCardSystem.Instance().GetCardAbility(INVALID_GUID, kCard, ECardAbility.CA_Wuli, out nWuLi, null);
            SYSCardSystem.Instance().GetCardAbility(INVALID_GUID, kCard, ECardAbility.CA_Bingli, out nBingLi, null);
        }

        float fParam1Value = 0;
        float fParam2Value = 0;
        SYSBattleSystem.SkillItem kSkillParam1Item = SYSBattleSystem.Instance().GetSkill(nSkillId, 0);
        if (kSkillParam1Item != null)
        {
            switch (kSkillParam1Item.nExType)
            {
                case 1:
                case 11:
                    {
                        fParam1Value = nZhiLi;
                    }
                    break;
                case 2:
                case 12:
                    {
                        fParam1Value = nWuLi;
                    }
                    break;
                case 3:
                case 13:
                    {
                        fParam1Value = nBingLi;
                    }
                    break;
                default:
                    {
                        fParam1Value = 0;
                    }
                    break;
            }
        }

        SYSBattleSystem.SkillItem kSkillParam2Item = SYSBattleSystem.Instance().GetSkill(nSkillId, 1);
        if (kSkillParam2Item != null)
        {
            switch (kSkillParam2Item.nExType)
            {
                case 1:
                case 11:
                    {
                        fParam2Value = nZhiLi;
                    }
                    break;
                case 2:
                case 12:
                    {
                        fParam2Value = nWuLi;
                    }
                    break;
                case 3:
                case 13:
                    {
                        fParam2Value = nBingLi;
                    }
                    break;
                default:
                    {
                        fParam2Value = 0;
                    }
                    break;
            }
        }

        //duration
        if (strResult.Contains(strDuration))
        {
            int nMagicRound = 0;
            int nExRound = 0;
            LogicDllInterface.GetSkillTime(nSkillId, 0, nZhiLi, ref nMagicRound, ref nExRound);
            if (nExRound != 0)
            {
                strResult = strResult.Replace(strDuration, nMagicRound.ToString() + "+" + nExRound.ToString());
            }
            else
            {
                strResult = strResult.Replace(strDuration, nMagicRound.ToString());
            }
        }

        if (strResult.Contains(strDmgParam))
        {
            float fDamage=0;
            LogicDllInterface.GetSkillDamage(nSkillId, 0, fParam1Value, ref fDamage);

            strResult = strResult.Replace(strDmgParam, ((int)fDamage).ToString());
        }

        if (strResult.Contains(strCureParam))
        {
            float fCureParam = 0;
            LogicDllInterface.GetSkillCure(nSkillId, 0, nZhiLi, ref fCureParam);
            strResult = strResult.Replace(strCureParam, ((int)(fCureParam)).ToString());
        }

        //param 2
        //duration
        if (strResult.Contains(strDuration1))
        {
            int nMagicRound = 0;
            int nExRound = 0;
            LogicDllInterface.GetSkillTime(nSkillId, 1, nZhiLi, ref nMagicRound, ref nExRound);
            if (nExRound != 0)
            {
                strResult = strResult.Replace(strDuration1, nMagicRound.ToString() + "+" + nExRound.ToString());
            }
            else
            {
                strResult = strResult.Replace(strDuration1, nMagicRound.ToString());
            }
        }

        if (strResult.Contains(strDmgParam1))
        {
            float fDamage=0;
            LogicDllInterface.GetSkillDamage(nSkillId, 1, fParam2Value, ref fDamage);

            strResult = strResult.Replace(strDmgParam1, ((int)fDamage).ToString());
        }

        if (strResult.Contains(strCureParam1))
        {
            float fCureParam = 0;
            LogicDllInterface.GetSkillCure(nSkillId, 1, nZhiLi, ref fCureParam);
            strResult = strResult.Replace(strCureParam1, ((int)(fCureParam)).ToString());
        }

        szRes = strResult;
        
        return szRes;
    }
    /// <summary>
    /// Subscribes to the card-received game event, whose payload is read in OnRecieveCardEvent.
    /// </summary>
    private void AttachEvent()
    {
        MessageDispatcher.Instance().RegeditEventFunc((int)EventType.ET_RECIEVE_CARD, new MessageDispatcher.GameEventFunc(OnRecieveCardEvent));
    }

    /// <summary>
    /// Both broadcast kinds share CardBroadcastParse, which branches on the id.
    /// </summary>
    private void RegisterBroadcast()
    {
        SYSBroadcastSystem.Instance().RegisterParseFunc((int)EBroadcastType.BC_CardGolden, CardBroadcastParse);
        SYSBroadcastSystem.Instance().RegisterParseFunc((int)EBroadcastType.BC_CardAdv, CardBroadcastParse);
    }

    /// <summary>
    /// Applies one server card operation to the local map. intparam[0] is the operation. For every
    /// operation except CO_AD_CS, entries 1 to 6 are guid, csv id, level, advanced level, index and
    /// value, so the list must hold at least seven ints. For CO_AD_CS, every entry after the first
    /// is a collection bit index.
    /// </summary>
    private void OnRecieveCardEvent()
    {
        sanguoprotocol.GameEvent evt = PlayerData.Instance().GetGameEvent();
        if (evt.eventtype != (int)EventType.ET_RECIEVE_CARD)
            return;

        SyncInfo kInfo = new SyncInfo();
        // 只对这类操作进行设置
        if (evt.intparam[0] != (int)ECardOperation.CO_AD_CS)
        {
            kInfo.eOperation = (ECardOperation)evt.intparam[0]; kInfo.nGuid = evt.intparam[1]; kInfo.nCsvId = evt.intparam[2]; kInfo.nLevel = evt.intparam[3];
            kInfo.nAdvLevel = evt.intparam[4]; kInfo.nIndex = evt.intparam[5]; kInfo.nValue = evt.intparam[6];
        }

        // Adding a guid that already exists is ignored with a warning.
        if (evt.intparam[0] == (int)ECardOperation.CO_ADD)
        {
            if (m_kCardMap.ContainsKey(kInfo.nGuid))
            {
                Debug.LogWarning("card is in player's data, can not add, guid: " + evt.intparam[0]);
                return;
            }

            // Only csv id, level and advanced level come with the event; stones are left to the
            // Card constructor.
            Card kNewCard = new Card(kInfo.nCsvId, kInfo.nLevel, kInfo.nAdvLevel);
            m_kCardMap.Add(kInfo.nGuid, kNewCard);
        }
        else if (evt.intparam[0] == (int)ECardOperation.CO_ADVSTAR)
        {
            // The UI broadcast is sent before the existence check, so it fires even when the guid
            // is unknown.
            MessageHelper.Broadcast(MessageName.MN_AdvanceStarSucess);

            if (!m_kCardMap.ContainsKey(kInfo.nGuid))
            {
                Debug.LogWarning("card is not in player's data, can not advstar, guid: " + evt.intparam[0]);
                return;
            }

            // Star advancement can change the card's csv id as well as its level and advanced
            // level, so all three are overwritten on the existing instance.
            m_kCardMap[kInfo.nGuid].SetCsvId(kInfo.nCsvId);
            m_kCardMap[kInfo.nGuid].SetLevel(kInfo.nLevel);
            m_kCardMap[kInfo.nGuid].SetAdvancedLevel(kInfo.nAdvLevel);
        }
        else if (evt.intparam[0] == (int)ECardOperation.CO_COMPOUND)
        {
            // Compound only notifies the UI; the map is not changed here.
            MessageHelper.Broadcast(MessageName.MN_CompoundSucess);
        }
        else if (evt.intparam[0] == (int)ECardOperation.CO_UPGRADE ||
            evt.intparam[0] == (int)ECardOperation.CO_ADVANCED)
        {
            // Upgrade and advance both overwrite csv id, level and advanced level from the event.
            if (!m_kCardMap.ContainsKey(kInfo.nGuid))
            {
                Debug.LogWarning("card is not in player's data, can not upgrade, guid: " + evt.intparam[0]);
                return;
            }

            m_kCardMap[kInfo.nGuid].SetCsvId(kInfo.nCsvId);
            m_kCardMap[kInfo.nGuid].SetLevel(kInfo.nLevel);
            m_kCardMap[kInfo.nGuid].SetAdvancedLevel(kInfo.nAdvLevel);
        }
        else if (evt.intparam[0] == (int)ECardOperation.CO_DELETE)
        {
            if (!m_kCardMap.ContainsKey(kInfo.nGuid))
            {
                Debug.LogWarning("card is not in player's data, can not delete, guid: " + evt.intparam[1]);
                return;
            }

            m_kCardMap.Remove(kInfo.nGuid);
        }
        else if (evt.intparam[0] == (int)ECardOperation.CO_AD_CS)
        {
            // Starting at 1 skips the operation code; each later value is a bit index set to true.
            // Without a bitmap the values are ignored.
            for (int i = 1; i < evt.intparam.Count; i++)
            {
                if (m_kCollectArray != null)
                {
                    BitOperator.SetBitFlag(m_kCollectArray, evt.intparam[i], true);
                }
            }
        }
        else if (evt.intparam[0] == (int)ECardOperation.CO_UPGSTONE)
        {
            if (!m_kCardMap.ContainsKey(kInfo.nGuid))
            {
                Debug.LogWarning("card is not in player's data, can not upgrade, guid: " + evt.intparam[0]);
                return;
            }

            // nIndex is the stone type and nValue its new level.
            m_kCardMap[kInfo.nGuid].SetStoneLevel(kInfo.nIndex, kInfo.nValue);
        }
        else if (evt.intparam[0] == (int)ECardOperation.CO_STARTSTONE)
        {
            if (!m_kCardMap.ContainsKey(kInfo.nGuid))
            {
                Debug.LogWarning("card is not in player's data, can not upgrade, guid: " + evt.intparam[0]);
                return;
            }

            // nIndex is the stone type and nValue its new star count.
            m_kCardMap[kInfo.nGuid].SetStoneStar(kInfo.nIndex, kInfo.nValue);
        }

        // CO_ADVANCED was already applied above; this second block only reports the new
        // advancement levels of deployed cards to the log.
        if (evt.intparam[0] == (int)ECardOperation.CO_ADVANCED)
        {
            if (!m_kCardMap.ContainsKey(kInfo.nGuid))
            {
                Debug.LogWarning("card is not in player's data, can not upgrade, guid: " + evt.intparam[0]);
                return;
            }

            SCDataTroops kTroopsInstance = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
            if (kTroopsInstance != null)
            {
                // For a commander, the advanced level of every troop's commander is gathered per
                // troop index, and slots 0 to 4 are logged.
                if (CardUsingState(kInfo.nGuid) == ECardUsingState.CUS_Commander)      // 卡牌在上阵将领中
                {
                    int[] nCardLevel = new int[GameConst.MAX_TROOPS_COUNT_IN_CITY];
                    for (int i = 0; i < kTroopsInstance.troops.Count; i++)
                    {
                        int nCommanderIndex = kTroopsInstance.troops[i].commandercardguid;
                        Card kCommander = SYSCardSystem.Instance().FindOneCard(nCommanderIndex);
                        if (kCommander != null)
                        {
                            nCardLevel[i] = kCommander.GetAdvancedLevel();
                        }
                    }

                    OSSLog.Card.CardAdvancementInTroops(nCardLevel[0], nCardLevel[1], nCardLevel[2], nCardLevel[3], nCardLevel[4]);
                }
                else if (CardUsingState(kInfo.nGuid) == ECardUsingState.CUS_Fujiang ||
                    CardUsingState(kInfo.nGuid) == ECardUsingState.CUS_Xianfeng ||
                    CardUsingState(kInfo.nGuid) == ECardUsingState.CUS_Junshi ||
                    CardUsingState(kInfo.nGuid) == ECardUsingState.CUS_Shinv)            // 卡牌在上阵小兵中
                {
                    // Four slots per troop: i*4 is the xianfeng, +1 the junshi, +2 the fujiang and
                    // +3 the shinv. For example, troop 2 fills slots 8 to 11. Missing cards leave
                    // 0.
                    int[] nCardLevel = new int[GameConst.MAX_TROOPS_COUNT_IN_CITY * 4];
                    for (int i = 0; i < kTroopsInstance.troops.Count; i++)
                    {
                        int nXianfengIndex = kTroopsInstance.troops[i].xianfengcardguid;
                        Card kXianfeng = SYSCardSystem.Instance().FindOneCard(nXianfengIndex);
                        if (kXianfeng != null)
                        {
                            nCardLevel[i * 4] = kXianfeng.GetAdvancedLevel();
                        }

                        int nJunshiIndex = kTroopsInstance.troops[i].junshicardguid;
                        Card kJunshi = SYSCardSystem.Instance().FindOneCard(nJunshiIndex);
                        if (kJunshi != null)
                        {
                            nCardLevel[i * 4 + 1] = kJunshi.GetAdvancedLevel();
                        }

                        int nFujiangIndex = kTroopsInstance.troops[i].fujiangcardguid;
                        Card kFujiang = SYSCardSystem.Instance().FindOneCard(nFujiangIndex);
                        if (kFujiang != null)
                        {
                            nCardLevel[i * 4 + 2] = kFujiang.GetAdvancedLevel();
                        }

                        int nShinvIndex = kTroopsInstance.troops[i].shinvcardguid;
                        Card kShinv = SYSCardSystem.Instance().FindOneCard(nShinvIndex);
                        if (kShinv != null)
                        {
                            nCardLevel[i * 4 + 3] = kShinv.GetAdvancedLevel();
                        }
                    }

                    OSSLog.Card.CardAdvancementInFollowers(nCardLevel);
                }
            }
        }

        // Early returns above skip this bump, so a rejected event is not signalled to listeners.
        ++m_nDirtySelf;
    }

    /// <summary>
    /// Counter bumped whenever the local map is rebuilt or edited; callers store it and compare it
    /// to notice changes.
    /// </summary>
    public int GetDirtyFlag()
    {
        return m_nDirtySelf;
    }

    /// <summary>
    /// Returns the live instance from the map, not a copy, or null for an unknown guid. The ability
    /// code clones before use; other callers that change the result change the map.
    /// </summary>
    public Card FindOneCard(int nGuid)
    {
        Card result = null;
        if (!m_kCardMap.TryGetValue(nGuid, out result))
        {
        }

        return result;
    }

    /// <summary>
    /// Counts owned cards with this csv id whose CardUsingState is CUS_Free. This includes the
    /// check of every troop plan for each matching card.
    /// </summary>
    public int GetFreeCardCountByCsvID(int csvId)
    {
        int result = 0;
        foreach (KeyValuePair<int, Card> kCard in m_kCardMap)
        {
            if (kCard.Value.GetCsvId() == csvId && CardUsingState(kCard.Key) == ECardUsingState.CUS_Free)
                result++;
        }

        return result;
    }

    /// <summary>
    /// Returns null rather than an empty string when either the card or its CSV row is missing.
    /// </summary>
    public string GetCardNameByGuid(int nGuid)
    { 
        Card kCard=  SYSCardSystem.Instance().FindOneCard(nGuid);
        if(kCard==null)
        {
            return null;
        }

        CSVCard.Item kCSVCard = CSVCard.Instance().GetItem(kCard.GetCsvId());

        if (kCSVCard == null)
        {
            return null;
        }

        return kCSVCard.strName;
    }

    /// <summary>
    /// Multiplies the card's own ability (level, advanced and stone only) by the tech ratio for its
    /// military type and truncates. For example, 200 at 0.15 gives 30. An unknown guid gives 0.
    /// </summary>
    public int TechBonus(int nGuid, ECardAbility eCardAbility)
    {
        Card kCurrentCard = FindOneCard(nGuid);
        if (kCurrentCard == null)
        {
            return 0;
        }

        float fAbilityBonus = TechSystem.GetAbilityBonus(kCurrentCard.Militype(), eCardAbility);
        int nCurrentAbility = 0;
        SYSCardSystem.Instance().GetCardAbility(nGuid, null, eCardAbility, out nCurrentAbility, OnlySelfDataAbilityBonusType);
        return (int)(nCurrentAbility * fAbilityBonus);
    }

    /// <summary>
    /// Convenience overload that discards the per-bonus breakdown.
    /// </summary>
    public bool GetCardAbility(int nGuid, Card kTempCard, ECardAbility eCardAbility, out int nAbility,
        List<ECardBonusType> kBonusTypeList = null, int nCommonderId = 0)
    {
        Dictionary<ECardBonusType, int> kRealBonusInfo = null;
        return GetCardAbility(nGuid,kTempCard,eCardAbility,out nAbility,kBonusTypeList,ref kRealBonusInfo, nCommonderId);
    }

    /// <summary>
    /// Ability is the card's base value plus bonuses in a fixed order: advanced, level, tech,
    /// stone, retinue, coop and weapon. Each helper receives the running total, so a ratio-based
    /// bonus also scales the bonuses added before it. A non-null kTempCard is used as given;
    /// otherwise a clone of the owned card is used. It returns false only when no card is found, or
    /// when a part of the CA_Zhanli sum fails.
    /// </summary>
    public bool GetCardAbility(int nGuid, Card kTempCard, ECardAbility eCardAbility, out int nAbility,
        List<ECardBonusType> kBonusTypeList,ref Dictionary<ECardBonusType,int> kRealBonusInfo, int nCommonderId = 0)
    {
        nAbility = 0;
        Card kCurrentCard = null;

        if (kTempCard != null)
        {
            kCurrentCard = kTempCard;
        }
        else
        {
            Card kCard = FindOneCard(nGuid);
            if (kCard != null)
            {
                kCurrentCard = kCard.Clone();
            }

        }

        if (kCurrentCard == null)
        {
            return false;
        }

        //特殊处理，计算战力
        if (eCardAbility == ECardAbility.CA_Zhanli)
        {
            int nWuli = 0;
            int nZhili = 0;
            int nBingli = 0;
            Dictionary<ECardBonusType, int> kRealBonusInfolist = null;
            if (!GetCardAbility(nGuid, kTempCard, ECardAbility.CA_Wuli, out nWuli, kBonusTypeList,ref kRealBonusInfolist))
            {
                return false;
            }
            if (!GetCardAbility(nGuid, kTempCard, ECardAbility.CA_Zhili, out nZhili, kBonusTypeList, ref kRealBonusInfolist))
            {
                return false;
            }
            if (!GetCardAbility(nGuid, kTempCard, ECardAbility.CA_Bingli, out nBingli, kBonusTypeList, ref kRealBonusInfolist))
            {
                return false;
            }

            nAbility = (nWuli + nZhili + nBingli) * GameConst.ABILITY_SUM_SCALE;
            return true;
        }

        //基础战力
        int nCurrentAbility = kCurrentCard.AbilityBase(eCardAbility);
        // The breakdown is cleared before the Add calls below, so reusing one dictionary across
        // calls cannot hit a duplicate key.
        if (kRealBonusInfo != null)
        {
            kRealBonusInfo.Clear();
        }

        //计算进阶加成
        int nAdvancedBonus = 0;
        // A null list applies every bonus; otherwise only the listed types apply.
        if (kBonusTypeList == null || kBonusTypeList.Contains(ECardBonusType.CBT_Advanced))
        {
            // Advancement is applied first, so it scales only the base value. For example, base
            // 100 with a 0.2 ratio adds 20, and the later bonuses see 120.
            if (getCardAdvancedBonus(nGuid, kTempCard, eCardAbility, nCurrentAbility, out nAdvancedBonus))
            {
                nCurrentAbility = nCurrentAbility + nAdvancedBonus;

                if (kRealBonusInfo != null)
                {
                    kRealBonusInfo.Add(ECardBonusType.CBT_Advanced, nAdvancedBonus);
                }
            }
        }

        //计算等级加成
        int nLevelBonus = 0;
        if (kBonusTypeList == null || kBonusTypeList.Contains(ECardBonusType.CBT_Level))
        {
            if (getCardLevelBonus(nGuid, kTempCard, eCardAbility, nCurrentAbility, out nLevelBonus))
            {
                nCurrentAbility = nCurrentAbility + nLevelBonus;

                if (kRealBonusInfo != null)
                {
                    kRealBonusInfo.Add(ECardBonusType.CBT_Level, nLevelBonus);
                }
            }
        }

        //科技
        int nTechBonus = 0;
        if (kBonusTypeList == null || kBonusTypeList.Contains(ECardBonusType.CBT_Tech))
        {
            if (TechSystem.GetCardTechBonus(nGuid, kTempCard, eCardAbility, nCurrentAbility, out nTechBonus))
            {
                nCurrentAbility = nCurrentAbility + nTechBonus;

                if (kRealBonusInfo != null)
                {
                    kRealBonusInfo.Add(ECardBonusType.CBT_Tech, nTechBonus);
                }
            }
        }

        //计算石头加成
        int nStoneBonus = 0;
        if (kBonusTypeList == null || kBonusTypeList.Contains(ECardBonusType.CBT_Stone))
        {
            if (getCardStoneBonus(nGuid, kTempCard, eCardAbility, nCurrentAbility, out nStoneBonus))
            {
                nCurrentAbility = nCurrentAbility + nStoneBonus;

                if (kRealBonusInfo != null)
                {
                    kRealBonusInfo.Add(ECardBonusType.CBT_Stone, nStoneBonus);
                }
            }
        }

        //客将加成
        int nRetinueBonus = 0;
        if (kBonusTypeList == null || kBonusTypeList.Contains(ECardBonusType.CBT_Retinue))
        {
            if (SYSBuduiSystem.GetCardRetinueBonus(nGuid, kTempCard, eCardAbility, nCurrentAbility, out nRetinueBonus))
            {
                nCurrentAbility = nCurrentAbility + nRetinueBonus;

                if (kRealBonusInfo != null)
                {
                    kRealBonusInfo.Add(ECardBonusType.CBT_Retinue, nRetinueBonus);
                }
            }
        }

        //统领客将合作加成
        int nRetinueCoopBonus = 0;
        if (kBonusTypeList == null || kBonusTypeList.Contains(ECardBonusType.CBT_Coop))
        {
            if (SYSBuduiSystem.GetCardRetinueCoopBonus(nGuid, kTempCard, eCardAbility, nCurrentAbility, out nRetinueCoopBonus))
            {
                nCurrentAbility = nCurrentAbility + nRetinueCoopBonus;

                if (kRealBonusInfo != null)
                {
                    kRealBonusInfo.Add(ECardBonusType.CBT_Coop, nRetinueCoopBonus);
                }
            }
        }

        //兵法（天赋）加成
        int nWeaponBonus = 0;
        if (kBonusTypeList == null || kBonusTypeList.Contains(ECardBonusType.CBT_MagicWeapon))
        {
            if (SYSBuduiSystem.GetCardRetinueWeaponBonus(nGuid, kTempCard, eCardAbility, nCurrentAbility, out nWeaponBonus))
            {
                nCurrentAbility = nCurrentAbility + nWeaponBonus;

                if (kRealBonusInfo != null)
                {
                    kRealBonusInfo.Add(ECardBonusType.CBT_MagicWeapon, nWeaponBonus);
                }
            }
        }

        //如果是进攻范围的统领，则需加上客卿对应的数值和统领与合作客将的合作加成
        if (nCommonderId != 0)
        {
            // With a commander id, the result is replaced by the guid's retinue value plus its
            // coop value with that commander; the total computed above is not used. nGuid is
            // treated as the retinue card.
            nAbility = Singleton<SYSCardSystem>.Instance().GetRetinueBonusByGuid(nGuid, eCardAbility) + 
                Singleton<SYSCardSystem>.Instance().GetCoopBonusByGuid(nCommonderId, nGuid, eCardAbility);
            return true;
        }
		else
		{
			nAbility = nCurrentAbility;
		}
		
		return true;
	}

    /// <summary>
    /// Ability without the retinue and coop bonuses. The breakdown dictionary is filled but not
    /// returned. If Init has not run, the list is still null and every bonus applies.
    /// </summary>
    public int GetSingleCardAbility(int nGuid, ECardAbility eAbility)
    {
        int nAbility = 0;
        Dictionary<ECardBonusType, int> kRealBonusInfo = new Dictionary<ECardBonusType, int>();
        Singleton<SYSCardSystem>.Instance().GetCardAbility(nGuid, null, eAbility, out nAbility, ExceptTroopAbilityBonusType, ref kRealBonusInfo);
        
        return nAbility;
    }

    /// <summary>
    /// Flat bonus per level above 1, taken from the card style row's per-ability column. For
    /// example, level 10 with a wuli bonus of 5 gives 45, and level 1 gives 0. Abilities other than
    /// wuli, zhili and bingli get 0 but still return true. The running ability is not used.
    /// </summary>
    bool getCardLevelBonus(int nGuid, Card kTempCard, ECardAbility eCardAbility, int nCurrentAbility, out int nRealBonus)
    {
        nRealBonus = 0;
        Card kCurrentCard = null;

        if (kTempCard != null)
        {
            kCurrentCard = kTempCard;
        }
        else
        {
            Card kCard = FindOneCard(nGuid);
            if (kCard != null)
            {
                kCurrentCard = kCard.Clone();
            }
        }

        if (kCurrentCard == null)
        {
            return false;
        }

        int nStyle = kCurrentCard.Style();
        CSVCardStyleBonus.Item kItem = CSVCardStyleBonus.Instance().GetItem(nStyle);
        if (kItem == null)
        {
            return false;
        }
        
        int nLevel = kCurrentCard.GetLevel();
        int nLevelSub = nLevel - 1; //1级的
        

        if (eCardAbility == ECardAbility.CA_Wuli)
        {
            nRealBonus = nLevelSub * kItem.nWuliBonus;
        }
        else if (eCardAbility == ECardAbility.CA_Zhili)
        {
            nRealBonus = nLevelSub * kItem.nZhiliBonus;
        }
        else if (eCardAbility == ECardAbility.CA_Bingli)
        {
            nRealBonus = nLevelSub  * kItem.nBingliBonus;
        }

        return true;
    }

    /// <summary>
    /// Ratio of the running ability taken from the advanced-level row, in the column for the card's
    /// quality (1 to 5). For example, ability 100 with quality 3 and a ratio of 0.3 gives 30 after
    /// truncation. A missing row returns false so no bonus is added, and any other quality yields
    /// 0.
    /// </summary>
    private bool getCardAdvancedBonus(int nGuid, Card kTempCard, ECardAbility eCardAbility, int nCurrentAbility, out int nRealBonus)
    {
        nRealBonus = 0;
        Card kCurrentCard = null;

        if (kTempCard != null)
        {
            kCurrentCard = kTempCard;
        }
        else
        {
            Card kCard = FindOneCard(nGuid);
            if (kCard != null)
            {
                kCurrentCard = kCard.Clone();
            }
        }

        if (kCurrentCard == null)
        {
            return false;
        }

        int nAdvLev = kCurrentCard.GetAdvancedLevel();
        CSVCardAdvanced.Item kItem = CSVCardAdvanced.Instance().GetItem(nAdvLev);
        if (kItem == null)
        {
            return false;
        }

        if (kCurrentCard.Quality() == 1)
        {
            nRealBonus = (int)((float)nCurrentAbility * kItem.fGAbility);
        }
        else if (kCurrentCard.Quality() == 2)
        {
            nRealBonus = (int)((float)nCurrentAbility * kItem.fBAbility);
        }
        else if (kCurrentCard.Quality() == 3)
        {
            nRealBonus = (int)((float)nCurrentAbility * kItem.fVAbility);
        }
        else if (kCurrentCard.Quality() == 4)
        {
            nRealBonus = (int)((float)nCurrentAbility * kItem.fOAbility);         
        }
        else if (kCurrentCard.Quality() == 5)
        {
            nRealBonus = nCurrentAbility * kItem.fDAbility;    
        }

        return true;
    }


    /// <summary>
    /// Sums GetStoneAbility over every stone type using the card's stone levels and stars. The
    /// running ability is not used, and CA_Zhanli yields 0.
    /// </summary>
    bool getCardStoneBonus(int nGuid, Card kTempCard, ECardAbility eCardAbility, int nCurrentAbility, out int nRealBonus)
    {
        nRealBonus = 0;
        Card kCurrentCard = null;

        if (kTempCard != null)
        {
            kCurrentCard = kTempCard;
        }
        else
        {
            Card kCard = FindOneCard(nGuid);
            if (kCard != null)
            {
                kCurrentCard = kCard.Clone();
            }
        }

        if (kCurrentCard == null)
        {
            return false;
        }


        int nRealBonusSum = 0;

        for (int type = 0; type < GameConst.STONE_TYPE_COUNT; type++)
        {
            int nLevel = kCurrentCard.GetStoneLevel(type);
            int nStar = kCurrentCard.GetStoneStar(type);
		    
			nRealBonusSum+= Singleton<SYSCardSystem>.Instance().GetStoneAbility(type, eCardAbility, nLevel, nStar);
        }

        nRealBonus = nRealBonusSum;
        
		return true;
    }
    /// <summary>
    /// Reports where a card is in use. The active plan is checked first and returns the exact role.
    /// Unless changeRole is set, the other plans are checked next and return CUS_Plan1 plus the
    /// plan index. Then the resource-production slots are checked. An unknown guid, or one found
    /// nowhere, is CUS_Free.
    /// </summary>
    public ECardUsingState CardUsingState(int nGuid, bool changeRole = false)
    {
        Card tempCard = null;
        if (!m_kCardMap.TryGetValue(nGuid, out tempCard))
        {
            return ECardUsingState.CUS_Free;
        }

        ECardUsingState result = ECardUsingState.CUS_Free;
        int nTroopsCountLimit = PlayerData.Instance().GetIndexLimitValue((int)IndexLimit.IL_TroopsCountLimitKey);                                                                             

        //当前阵型                                             
        SCDataTroops tempData = SYSBuduiSystem.Instance().GetTroopData(SYSBuduiSystem.Instance().GetUsingPlan());
        if (tempData != null)
        {
            // Indexes troops directly up to the player's troop limit, so every plan's troop list
            // must hold at least that many entries.
            for (int index = 0; index < nTroopsCountLimit; index++)
            {
               SCDataTroops.OneTroop tempTroop = tempData.troops[index];
               result = GetState(tempTroop, nGuid);
               if (result != ECardUsingState.CUS_Free)
               {
                   return result;
               }
            }
        }
    
        //所有阵型
        if (!changeRole)
        {
            for (int index = 0; index < GameConst.MAX_TROOPS_PLAN; index++)
            {
                if (index == SYSBuduiSystem.Instance().GetUsingPlan())
                {
                    continue;
                }

                SCDataTroops tmpData = SYSBuduiSystem.Instance().GetTroopData(index);
                if (tmpData != null)
                {
                    for (int i = 0; i < nTroopsCountLimit; i++)
                    {
                        SCDataTroops.OneTroop kTroop = tmpData.troops[i];
                        if (kTroop != null)
                        {
                            result = GetState(kTroop, nGuid);
                            if (result != ECardUsingState.CUS_Free)
                            {
                                // The role is dropped here. For example, a card found in plan 2
                                // reports CUS_Plan1 + 2 whatever its slot.
                                return (ECardUsingState)(((int)ECardUsingState.CUS_Plan1) + index);
                            }
                        }
                    }
                }
            }
        }

        //资源生産
        SCResourceProduceAsset kResInfo = PlayerData.Instance().GetDataObject<SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
        // Any of the three production slots holding this guid marks the card as producing
        // resources.
        if (kResInfo != null && (kResInfo.giud1 == nGuid || kResInfo.giud2 == nGuid || kResInfo.giud3 == nGuid))
        {
            return ECardUsingState.CUS_ResProduce;
        }
        
        return ECardUsingState.CUS_Free;
    }

    /// <summary>
    /// Checks the roles in a fixed order: commander, xianfeng, junshi, fujiang, then shinv. The
    /// INVALID_GUID test means guid 0 never matches an empty slot, so it is always reported as
    /// free.
    /// </summary>
    ECardUsingState GetState(SCDataTroops.OneTroop troop, int nGuid)
    {
        if (troop == null)
            return ECardUsingState.CUS_Free;

        if (troop.commandercardguid != INVALID_GUID && troop.commandercardguid == nGuid)
        {
            return ECardUsingState.CUS_Commander;
        }

        if (troop.xianfengcardguid != INVALID_GUID && troop.xianfengcardguid == nGuid)
        {
            return ECardUsingState.CUS_Xianfeng;
        }

        if (troop.junshicardguid != INVALID_GUID && troop.junshicardguid == nGuid)
        {
            return ECardUsingState.CUS_Junshi;
        }

        if (troop.fujiangcardguid != INVALID_GUID && troop.fujiangcardguid == nGuid)
        {
            return ECardUsingState.CUS_Fujiang;
        }

        if (troop.shinvcardguid != INVALID_GUID && troop.shinvcardguid == nGuid)
        {
            return ECardUsingState.CUS_Shinv;
        }

        return ECardUsingState.CUS_Free;
    }
    /// <summary>
    /// Per-player level cap from the index limits, as opposed to the fixed MAX_CARD_NUM.
    /// </summary>
    public int UpgradeMaxLevel()
    {
        return (int)PlayerData.Instance().GetIndexLimitValue((int)IndexLimit.IL_CardLevelMax);     
    }

    /// <summary>
    /// Soul needed to rise nLevelNum levels, computed as a difference of cumulative totals. For
    /// example, level 10 with +5 needs total(15) - total(10). The target is clamped to
    /// MAX_CARD_NUM, so level 98 with +5 needs total(100) - total(98). A missing card or row gives
    /// 0.
    /// </summary>
    public int UpgradeNeedSoul(int nGuid, int nLevelNum)
    {
        int nSoul = 0;

        Card kTartgetCard = FindOneCard(nGuid);
        if (kTartgetCard == null)
        {
            return 0;
        }

        int nCardLevel = kTartgetCard.GetLevel();

        CSVCardLevel.Item kCSVCardLevel = CSVCardLevel.Instance().GetItem(nCardLevel);
        if (kCSVCardLevel == null)
        {
            return 0;
        }

        if ((nCardLevel + nLevelNum) <= MAX_CARD_NUM)
        {
            CSVCardLevel.Item kCSVCardLevelNext = CSVCardLevel.Instance().GetItem(nCardLevel + nLevelNum);
            if (kCSVCardLevelNext != null)
            {
                nSoul = kCSVCardLevelNext.nTotalCardSoul - kCSVCardLevel.nTotalCardSoul;
            }
        }
        else
        {
            CSVCardLevel.Item kCSVCardLevelMax = CSVCardLevel.Instance().GetItem(MAX_CARD_NUM);
            if (kCSVCardLevelMax != null)
            {
                nSoul = kCSVCardLevelMax.nTotalCardSoul - kCSVCardLevel.nTotalCardSoul;
            }
        }

        return nSoul;
    }

    /// <summary>
    /// Same computation as UpgradeNeedSoul, but on the nFSTotalCardSoul column.
    /// </summary>
    public int FiveStarUpgradeNeedSoul(int nGuid, int nLevelNum)
    {
        int nSoul = 0;

        Card kTartgetCard = FindOneCard(nGuid);
        if (kTartgetCard == null)
        {
            return 0;
        }

        int nCardLevel = kTartgetCard.GetLevel();

        CSVCardLevel.Item kCSVCardLevel = CSVCardLevel.Instance().GetItem(nCardLevel);
        if (kCSVCardLevel == null)
        {
            return 0;
        }

        if ((nCardLevel + nLevelNum) <= MAX_CARD_NUM)
        {
            CSVCardLevel.Item kCSVCardLevelNext = CSVCardLevel.Instance().GetItem(nCardLevel + nLevelNum);
            if (kCSVCardLevelNext != null)
            {
                nSoul = kCSVCardLevelNext.nFSTotalCardSoul - kCSVCardLevel.nFSTotalCardSoul;
            }
        }
        else
        {
            CSVCardLevel.Item kCSVCardLevelMax = CSVCardLevel.Instance().GetItem(MAX_CARD_NUM);
            if (kCSVCardLevelMax != null)
            {
                nSoul = kCSVCardLevelMax.nFSTotalCardSoul - kCSVCardLevel.nFSTotalCardSoul;
            }
        }

        return nSoul;
    }

    /// <summary>
    /// Same computation as UpgradeNeedSoul, but on the cumulative blood-jade column.
    /// </summary>
    public int UpgradeNeedBlood(int nGuid, int nLevelNum)
    {
        int nBlood = 0;

        Card kTartgetCard = FindOneCard(nGuid);
        if (kTartgetCard == null)
        {
            return 0;
        }

        int nCardLevel = kTartgetCard.GetLevel();

        CSVCardLevel.Item kCSVCardLevel = CSVCardLevel.Instance().GetItem(nCardLevel);
        if (kCSVCardLevel == null)
        {
            return 0;
        }

        if ((nCardLevel + nLevelNum) <= MAX_CARD_NUM)
        {
            CSVCardLevel.Item kCSVCardLevelNext = CSVCardLevel.Instance().GetItem(nCardLevel + nLevelNum);
            if (kCSVCardLevelNext != null)
            {
                nBlood = kCSVCardLevelNext.nTotalBloodJade - kCSVCardLevel.nTotalBloodJade;
            }
        }
        else
        {
            CSVCardLevel.Item kCSVCardLevelMax = CSVCardLevel.Instance().GetItem(MAX_CARD_NUM);
            if (kCSVCardLevelMax != null)
            {
                nBlood = kCSVCardLevelMax.nTotalBloodJade - kCSVCardLevel.nTotalBloodJade;
            }
        }

        return nBlood;
    }

    /// <summary>
    /// Sends the upgrade request tagged with MTG_UpgradeSuccess, the message whose handler Init
    /// registered. The local card changes when the server's card event arrives.
    /// </summary>
    public void UpgradeCard(int nGuid, int nlevelnum)
    {
        CSCardUpgrade cs = new CSCardUpgrade();
        cs.prototype = (short)MessageProtocol.MTG_UpgradeSuccess;
        cs.cardguid = nGuid;
        cs.levelnum = nlevelnum;
        Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_CARD_UPGRADE);

        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)MessageProtocol.MTG_UpgradeSuccess);
    }

    /// <summary>
    /// Rejects INVALID_GUID on either side before sending. True means only that the request was
    /// sent.
    /// </summary>
    public bool SmritiCard(int nInGuid, int nOutGuid, int nSmritiLevel)
    {
        if (nOutGuid == INVALID_GUID || nInGuid == INVALID_GUID)
        {
            return false;
        }


        CSCardSmritiRequest kCSCommand = new CSCardSmritiRequest();
        kCSCommand.nInCardGuid = nInGuid;
        kCSCommand.nOutCardGuid = nOutGuid;
        kCSCommand.nSmritiLevel = nSmritiLevel;

        Game.Instance().GetNetMsgSender().Send(kCSCommand, ProtocolType.CS_CARD_SMRITI_REQUEST);

        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)MessageProtocol.MTG_RecSmritiCard);

        return true;
    }

    /// <summary>
    /// Sends the request without checking the guids and always returns true.
    /// </summary>
    public bool AdvStar(int nParentCard, int nExtraCard, int nTargetCSVID)
    {
        CSCardAdvStarRequest kCSCommand = new CSCardAdvStarRequest();
        kCSCommand.nparentCardGuid = nParentCard;
        kCSCommand.nextraCardGuid = nExtraCard;
        kCSCommand.targetCardCsvId = nTargetCSVID;

        Game.Instance().GetNetMsgSender().Send(kCSCommand, ProtocolType.CS_CARD_ADVSTAR_REQUEST);

        return true;
    }

    /// <summary>
    /// Raises a local game event rather than sending a network message.
    /// </summary>
    public bool Compound( int nCardIndex)
    {
        SYSEventSystem.Instance().SendGameEvent((int)EventType.ET_CardCompound, nCardIndex);
        return true;
    }

    /// <summary>
    /// True when the card's level is at least 30 times its current advanced level. For example,
    /// advanced level 2 needs level 60, and advanced level 0 is always enough. Unknown cards give
    /// false.
    /// </summary>
    public bool AdvancedLevelEnough(int nGuid)
    {
        Card tartgetCard = FindOneCard(nGuid);
        if (tartgetCard == null)
        {
            return false;
        }

        int cardLevel = tartgetCard.GetLevel();
        int advLevel = tartgetCard.GetAdvancedLevel();
        return advLevel * 30 <= cardLevel;
    }

    /// <summary>
    /// Soul for the next advanced level, read from the quality column of that row. Qualities other
    /// than 1 to 4, a missing row, or an unknown card give 0.
    /// </summary>
    public int AdvancedNeedSoul(int nGuid)
    {
        int nSoul = 0;
        Card tartgetCard = FindOneCard(nGuid);
        if (tartgetCard == null)
        {
            return 0;
        }
        int advLevel = tartgetCard.GetAdvancedLevel() + 1;

        CSVCardAdvanced.Item kCSVCardAdvanced = CSVCardAdvanced.Instance().GetItem(advLevel);
        if (kCSVCardAdvanced == null)
        {
            return 0;
        }

        int quality = tartgetCard.Quality();
        if (quality == 1)
        {
            nSoul = kCSVCardAdvanced.nGCardUpgSoul;
        }
        else if (quality == 2)
        {
            nSoul = kCSVCardAdvanced.nBCardUpgSoul;
        }
        else if (quality == 3)
        {
            nSoul = kCSVCardAdvanced.nVCardUpgSoul;
        }
        else if (quality == 4)
        {
            nSoul = kCSVCardAdvanced.nOCardUpgSoul;
        }

        return nSoul;

    }

    /// <summary>
    /// The server request needs exactly three sacrifice guids; any other count logs an error and
    /// sends nothing.
    /// </summary>
    public void AdvancedCard(int nGuid, List<int> kSacrList)
    {
        if (kSacrList.Count != 3)
        {
            Debug.LogError("card decompose error");
            return;
        }

        CSCardAdvanced kCSCommand = new CSCardAdvanced();
        kCSCommand.prototype = (short)MessageProtocol.MTG_AdvanceSuccess;
        kCSCommand.advcardguid = nGuid;
        kCSCommand.sacrificeCardList = kSacrList;

        Game.Instance().GetNetMsgSender().Send(kCSCommand, ProtocolType.CS_CARD_ADVANCED);

        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)MessageProtocol.MTG_AdvanceSuccess);
    }

    //分解魂石
    public int DecomposeCardSoul(int nGuid)
    {
        // The refund is the fixed soul for the card's decompose index, plus half the cumulative
        // level soul, plus half the soul spent on advancement. Quality 5 uses the five-star level
        // column and has no advancement part.
        Card kCard = FindOneCard(nGuid);
        if (kCard == null)
        {
            return 0;
        }

        CSVCard.Item kCSVCard = CSVCard.Instance().GetItem(kCard.GetCsvId());
        if (kCSVCard == null)
        {
            return 0;
        }

        int nFixCardSoul = CSVFixedCardSoul.Instance().GetItem(kCSVCard.nDecIndex).fixedCardSoul;
        int nLevelCardSoul = 0;
        int nAdvCardSoul = 0;
        if (kCSVCard.nQuality == 5)
        {
            nLevelCardSoul = (int)CSVCardLevel.Instance().GetItem(kCard.GetLevel()).nFSTotalCardSoul;
            nAdvCardSoul = 0;
        }
        else
        {
            nLevelCardSoul = (int)CSVCardLevel.Instance().GetItem(kCard.GetLevel()).nTotalCardSoul;
            // Adds the per-quality soul of every advanced level from 1 up to the current one;
            // unlisted qualities add nothing.
            for (int i = 1; i <= kCard.GetAdvancedLevel(); i++)
            {
                CSVCardAdvanced.Item advItem = CSVCardAdvanced.Instance().GetItem(i);
                switch (kCard.Quality())
                {
                    case 1:
                        {
                            nAdvCardSoul += advItem.nGCardUpgSoul;
                        }
                        break;
                    case 2:
                        {
                            nAdvCardSoul += advItem.nBCardUpgSoul;
                        }
                        break;
                    case 3:
                        {
                            nAdvCardSoul += advItem.nVCardUpgSoul;
                        }
                        break;
                    case 4:
                        {
                            nAdvCardSoul += advItem.nOCardUpgSoul;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // Each half is truncated separately. For example, fixed 100, level 501 and advanced 301
        // give 100 + 250 + 150 = 500.
        int nSoul = nFixCardSoul + nLevelCardSoul / 2 + nAdvCardSoul / 2;
        return nSoul;
    }

    //分解玉石
    public int DecomposeBlood(int nGuid)
    {
        // Fixed blood for the card's decompose index; only quality 4 cards add the decompose blood
        // of their current advanced-level row, and a missing row adds 0.
        Card kCard = FindOneCard(nGuid);
        if (kCard == null)
        {
            return 0;
        }

        CSVCard.Item kCSVCard = CSVCard.Instance().GetItem(kCard.GetCsvId());
        if (kCSVCard == null)
        {
            return 0;
        }

        int nFixBlood = CSVFixedCardSoul.Instance().GetItem(kCSVCard.nDecIndex).nfixedBlood;

        int nAdvBlood = 0;
        if (kCSVCard.nQuality == 4)
        {
            CSVCardAdvanced.Item kCSVCardAdv = CSVCardAdvanced.Instance().GetItem(kCard.GetAdvancedLevel());
            if (kCSVCardAdv == null)
            {
                nAdvBlood = 0 ;
            }
            else
            {
                nAdvBlood = kCSVCardAdv.nCardDecBlood;
            }
        }

        return nFixBlood + nAdvBlood;
    }

    //分解
    public void Decompose(List<int> kDecList)
    {
        // Sends the whole guid list in one request; nothing local changes here.
        CSCardDecompose kCSCommand = new CSCardDecompose();
        kCSCommand.prototype = (short)MessageProtocol.MTG_DecomposeCard;
        kCSCommand.cardguid = kDecList;
        Game.Instance().GetNetMsgSender().Send(kCSCommand, ProtocolType.CS_CARD_DECOMPOSE);

    }
    /// <summary>
    /// Out-of-range types give 0 instead of throwing.
    /// </summary>
    public int GetStoneCount(int nType)
    {
        if (nType < 0 || nType > arrOriStoneCount.Length-1)
        {
            return 0;
        }

        return arrOriStoneCount[nType];
    }

    /// <summary>
    /// Unknown guids give 0.
    /// </summary>
    public int GetStoneLevel(int nGuid, int nType)
    {
        if (m_kCardMap.ContainsKey(nGuid))
        {
            return m_kCardMap[nGuid].GetStoneLevel(nType);
        }
        return 0;
    }

    /// <summary>
    /// Unknown guids give 0.
    /// </summary>
    public int GetStoneStar(int nGuid, int nType)
    {
        if (m_kCardMap.ContainsKey(nGuid))
        {
            return m_kCardMap[nGuid].GetStoneStar(nType);
        }
        return 0;
    }

    /// <summary>
    /// Every completed level below the current one counts STONE_STAR_COUNT_MAX stars of its
    /// per-star value, and the current level counts only its own stars. For example, level 3 star 2
    /// gives MAX*v1 + MAX*v2 + 2*v3. Level 0 gives 0, and combat power is not stone-based, so it
    /// returns 0.
    /// </summary>
    public int GetStoneAbility(int nStoneType, ECardAbility eAbility, int nStoneLevel, int nStoneStar)
    {
        if (eAbility == ECardAbility.CA_Zhanli)//战力需要特殊处理
        {
            return 0;
        }

        int nBonusSum = 0;
        for (int nLevel = 1; nLevel <= nStoneLevel; nLevel++)
        {
            int nBonus = GetStoneAbilityOneLevel(nStoneType, eAbility, nLevel);
            if (nLevel == nStoneLevel)
            {
                nBonusSum += nStoneStar * nBonus;
            }
            else
            {
                nBonusSum += LogicDefine.STONE_STAR_COUNT_MAX * nBonus;
            }
        }

        return nBonusSum;

    }

    /// <summary>
    /// Per-star stat from the stone row; a missing row or an ability other than the three stats
    /// gives 0.
    /// </summary>
    public int GetStoneAbilityOneLevel(int nStoneType, ECardAbility eAbility, int nStoneLevel)
    {
        CSVStone.Item csvItem = GetStoneCSV(nStoneType, nStoneLevel);
        if (csvItem == null)
        {
            return 0;
        }

        switch (eAbility)
        {
            case ECardAbility.CA_Bingli:
                return csvItem.nBingli;
            case ECardAbility.CA_Wuli:
                return csvItem.nWuli;
            case ECardAbility.CA_Zhili:
                return csvItem.nZhili;
            default:
                return 0;

        }
    }

    /// <summary>
    /// Stones consumed per star at this level, or 0 without a row.
    /// </summary>
    public int GetUpgNeedStone(int nStoneType, int nStoneLevel)
    {
        CSVStone.Item csvItem = GetStoneCSV(nStoneType, nStoneLevel);
        if (csvItem == null)
        {
            return 0;
        }

        return csvItem.nUseStone;
    }

    /// <summary>
    /// Stars per level at this stone level, or 0 without a row.
    /// </summary>
    public int GetStonePerStar(int nStoneType, int nStoneLevel)
    {
        CSVStone.Item csvItem = GetStoneCSV(nStoneType, nStoneLevel);
        if (csvItem == null)
        {
            return 0;
        }

        return csvItem.nUpgradeTimes;
    }

    /// <summary>
    /// Returns the first guid the list generator produces for owned cards with this csv id, or
    /// INVALID_GUID when there is none; which guid comes first depends on the generator.
    /// </summary>
    public int GetCardByCSVID(int nCsvID)
    {
        CardFilterController kFilterController = new CardFilterController();
        CardIdFilter kCardIdFilter = new CardIdFilter(CardIdFilter.ID_FILTER_TYPE.FT_KEEP);

        kCardIdFilter.AddId(nCsvID);
        kFilterController.AddFilter(kCardIdFilter);

        CardListGenerator kListGen = new CardListGenerator();

        kListGen.SetFitlerController(kFilterController);
        List<int> kResultList = new List<int>();

        kListGen.Gen(ref kResultList);

        if (kResultList.Count != 0)
        {
            return kResultList[0];
        }

        return SYSCardSystem.INVALID_GUID;
    }

    //是否收集过此卡
    public bool Collected(int nCsvId)
    {
        // Without a bitmap, nothing counts as collected.
        if (m_kCollectArray == null)
        {
            return false;
        }
        return BitOperator.GetBitFlag(m_kCollectArray, nCsvId);
    }

    //获取卡片收集度
    public float GetCardCollectPercent()
    {
        // Ratio of set collection bits to CSV card rows. With no CSV rows, the float division
        // gives NaN or infinity instead of throwing.
        int nCollectCount = CollectCount();
        int nAllCardCount = CSVCard.Instance().m_kItems.Count;

        float fResult = (float)nCollectCount / (float)nAllCardCount;

        return fResult;
    }

    /// <summary>
    /// Counts every set bit in the bitmap, eight per byte, whatever card ids they stand for.
    /// </summary>
    public int CollectCount()
    {
        if (m_kCollectArray == null)
        {
            return 0;
        }

        int nResult = 0;
        int nLen = m_kCollectArray.Length * 8;
        if (nLen <= 0)
        {
            return 0;
        }
        for (int i = 0; i < m_kCollectArray.Length * 8; i++)
        {
            if (BitOperator.GetBitFlag(m_kCollectArray, i))
            {
                nResult++;
            }
        }
        return nResult;
    }

    /// <summary>
    /// Snapshot of the map's keys in dictionary order; later map changes do not affect the returned
    /// list.
    /// </summary>
    public List<int> GetAllCardGuid()
    {
        List<int> kResult = new List<int>();
        foreach (var item in m_kCardMap)
        {
            kResult.Add(item.Key);
        }
        return kResult;
    }

    /// <summary>
    /// Value a card gives as a retinue: its ability without retinue and coop bonuses, times the
    /// factor for its quality and advanced level, truncated. For combat power, the three stats are
    /// summed and scaled as in GetCardAbility. Unknown guids give 0.
    /// </summary>
    public int GetRetinueBonusByGuid(int nRetinueGuid, ECardAbility eCardAbility)
    {
        //客将综合战力计算
        if (eCardAbility == ECardAbility.CA_Zhanli)
        {
            int nWuli = GetRetinueBonusByGuid(nRetinueGuid, ECardAbility.CA_Wuli);
            int nZhili = GetRetinueBonusByGuid(nRetinueGuid, ECardAbility.CA_Zhili);
            int nBingli = GetRetinueBonusByGuid(nRetinueGuid, ECardAbility.CA_Bingli);

            return (nWuli + nZhili + nBingli) * GameConst.ABILITY_SUM_SCALE;
        }

        //客将单项属性计算
        int nBonus = 0;
        Dictionary<ECardBonusType, int> kRealBonusInfo = null;
        if (Singleton<SYSCardSystem>.Instance().GetCardAbility(nRetinueGuid, null, 
                eCardAbility, out nBonus, SYSCardSystem.ExceptTroopAbilityBonusType,ref kRealBonusInfo) == false)
        {
            return 0;
        }
        Card retinue = FindOneCard(nRetinueGuid);
        if (retinue == null)
        {
            return 0;
        }

        float fFactor = SYSBuduiSystem.GetAdditionWithAdvLevel(retinue.Quality(), retinue.GetAdvancedLevel());

        return (int)(nBonus * fFactor);
    }

    /// <summary>
    /// Retinue value times the coop ratio between this commander and this retinue, truncated; 0
    /// when they have no coop.
    /// </summary>
    public int GetCoopBonusByGuid(int nCommanderGuid, int nRetinueGuid, ECardAbility eCardAbility)
    {
        float fBonus = GetRetinueBonusByGuid(nRetinueGuid, eCardAbility);
        return (int)(fBonus * CoopBonusPercent(nCommanderGuid, nRetinueGuid));
    }

    /// <summary>
    /// Looks through the commander's coop entries for one whose coop id equals the retinue's troop
    /// id. The loop does not stop at a match, so the last match wins. Missing cards, a missing
    /// commander CSV row, or no match give 0.
    /// </summary>
    public float CoopBonusPercent(int nCommanderGuid, int nRetinueGuid)
    {
        float fResult = 0.0f;

        Card commanderCard = FindOneCard(nCommanderGuid);
        Card retinueCard = FindOneCard(nRetinueGuid);
        if (commanderCard == null || retinueCard == null)
        {
            return 0.0f;
        }

        List<CoopInfo> coopInfo = new List<CoopInfo>();
        coopInfo = commanderCard.GetCoopInfo();
        CSVCard.Item commanderCsvCard = CSVCard.Instance().GetItem(commanderCard.GetCsvId());
        if (commanderCsvCard == null)
        {
            return 0.0f;
        }
        foreach (CoopInfo item in coopInfo)
        {
            if (retinueCard.TroopID() == item.nCoopID)
            {
                fResult = item.fCoopBonus;
            }
        }

        return fResult;
    }

    /// <summary>
    /// Unlike CoopBonusPercent, returns the first matching entry's name; it is empty when there is
    /// no match.
    /// </summary>
    public string CoopName(int nCommanderGuid, int nRetinueGuid)
    {
        Card commanderCard = FindOneCard(nCommanderGuid);
        Card retinueCard = FindOneCard(nRetinueGuid);
        if (commanderCard == null || retinueCard == null)
        {
            return string.Empty;
        }

        List<CoopInfo> coopInfo = new List<CoopInfo>();
        coopInfo = commanderCard.GetCoopInfo();
        CSVCard.Item commanderCsvCard = CSVCard.Instance().GetItem(commanderCard.GetCsvId());
        if (commanderCsvCard == null)
        {
            return string.Empty;
        }
        foreach (CoopInfo item in coopInfo)
        {
            if (retinueCard.TroopID() == item.nCoopID)
            {
                return item.strCoopName;
            }
        }

        return string.Empty;
    }


#endregion

    /// <summary>
    /// Splits a smriti price in diamonds into reels at 100 diamonds each, with at least 1 reel. If
    /// the player owns enough reels, the price is all reels and no diamonds. Otherwise every owned
    /// reel is used and the shortfall is paid in diamonds. For example, 350 needs 3 reels, and
    /// owning 1 gives 1 reel and 200 diamonds, because the leftover 50 is dropped. A price of 80
    /// with 0 reels owned gives 0 reels and 80 diamonds.
    /// </summary>
    public void GetSmritiReelDiamond(int nQuality, int nAdvLevel, int nSmritiLevel, out int nReel, out int nDiamond)
    {
        nReel = 0;
        nDiamond = 0;

        int nCostDiamond = 0;

        // Without a matching price row, both outputs stay 0.
        if (!GetSmritiNeedDiamond(nQuality, nAdvLevel, nSmritiLevel, out nCostDiamond))
        {
            return;
        }

        int nProReel = SYSInfoSystem.Instance().GetSmritiReel();

        int nNeedReel = 0;
        if (nCostDiamond < 100)
        {
            nNeedReel = 1;
        }
        else
        {
            nNeedReel = nCostDiamond / 100;
        }

        int nNeedDiamond = 0;

        if (nProReel < nNeedReel)
        {
            if (nCostDiamond < 100)
            {
                nNeedDiamond = nCostDiamond;
            }
            else
            {
                nNeedDiamond = (nNeedReel - nProReel) * 100;
            }
            nNeedReel = nProReel;
        }

        nReel = nNeedReel;
        nDiamond = nNeedDiamond;

    }

    /// <summary>
    /// Csv ids of every card row in this troop, in dictionary order.
    /// </summary>
    public static List<int> GetCsvIDListByTroopID(int nTroopID)
    {
        List<int> kResultList = new List<int>();

        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            if (nTroopID == kItem.Value.nTroopID)
            {
                kResultList.Add(kItem.Value.id);
            }
        }

        return kResultList;

    }

    /// <summary>
    /// Empty when the advanced-level row is missing.
    /// </summary>
    public string GetAdvPrefix(int AdvIndex)
    {
        string strAdvPrefix = string.Empty;

        CSVCardAdvanced.Item kAdvcsv = CSVCardAdvanced.Instance().GetItem(AdvIndex);

        if (kAdvcsv != null)
        {
            strAdvPrefix = kAdvcsv.strPrefix;
        }

        return strAdvPrefix;
    }

    public int GetStoneDirtyFlag()
    {
        return m_nMyAssetDirtyflag;
    }

    /// <summary>
    /// Sends a game event carrying the guid and stone type over the network; the result comes back
    /// as a CO_UPGSTONE card event.
    /// </summary>
    public void SendStoneUpgrade(int nGuid, int nType)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = (int)EventType.ET_StoneUpgrade;
        kEvent.intparam = new List<int>();
        kEvent.intparam.Add(nGuid);
        kEvent.intparam.Add(nType);

        Game.Instance().GetNetMsgSender().Send(kEvent, ProtocolType.CS_CARDSTONE_UPGRADE);
    }
    //计算升级需要的魂石
    static public int GetUpgCardSoul(int nLevel)
    {
        // A missing level row yields 1 rather than 0.
        CSVCardLevel.Item itm = CSVCardLevel.Instance().GetItem(nLevel);
        if (itm == null)
        {
            return 1;
        }
        return itm.nNeedCardSoul;
    }

    /// <summary>
    /// Cumulative soul to reach a level; a missing row yields 1.
    /// </summary>
    static public int GetUpgTotalCardSoul(int nLevel)
    {
        CSVCardLevel.Item itm = CSVCardLevel.Instance().GetItem(nLevel);
        if (itm == null)
        {
            return 1;
        }
        return itm.nTotalCardSoul;
    }

    /// <summary>
    /// Highest level affordable with a cumulative soul amount: the first level whose next row's
    /// total exceeds it. For example, with totals 0, 100 and 250, a soul of 180 gives level 2. When
    /// the table ends, the last level is returned.
    /// </summary>
    static public int GetCardSoulMaxLevel(int nCardSoul)
    {
        for (int i = 1; i < CardConstants.MAX_CARD_LEVEL+1; i++)
        {
            CSVCardLevel.Item itm = CSVCardLevel.Instance().GetItem(i);
            CSVCardLevel.Item itmnext = CSVCardLevel.Instance().GetItem(i + 1);
            if (itmnext == null)
            {
                return i;
            }
            if (itm == null)
            {
                return 1;
            }
			
            if (nCardSoul < itmnext.nTotalCardSoul)
            {
                return i;
            }
        }
        return 1;
    }

    /// <summary>
    /// Cumulative stones in one stone type. Each completed level below the current one costs
    /// nUseStone * nUpgradeTimes, and the current level costs nUseStone * star. For example, with
    /// level 1 costing 2 x 4 and level 2 costing 3 x 4, level 3 at 5 per star with star 1 totals 8
    /// + 12 + 5 = 25. Level 0 gives 0. It always returns true.
    /// </summary>
    static public bool GetStoneCountByStoneLevel(int nStoneType, int nStoneLevel, int nStoneStar, out int rStoneCount)
    {
        rStoneCount = 0;
        for (int i = 1; i < nStoneLevel; i++)
        {
            CSVStone.Item item = SYSCardSystem.Instance().GetStoneCSV(nStoneType, i);
            rStoneCount += item.nUseStone * item.nUpgradeTimes;
        }

        CSVStone.Item itm = SYSCardSystem.Instance().GetStoneCSV(nStoneType, nStoneLevel);
        if (itm != null)
        {
            rStoneCount += itm.nUseStone * nStoneStar;
        }
        return true;
    }

    /// <summary>
    /// Inverse of GetStoneCountByStoneLevel. Full level costs are subtracted while the count
    /// strictly exceeds them, and the remainder is turned into whole stars. With the table above,
    /// 25 gives level 3 star 1, and exactly 8 gives level 1 star 4, which is promoted to level 2
    /// star 0. A count larger than the whole table leaves level 0 star 0. It returns false only
    /// when level 1 has no row.
    /// </summary>
    static public bool GetMaxStoneLevelByStoneCount(int nStoneType, int nStoneCount, out int rStoneLevel, out int rStoneStar)
    {
        rStoneLevel = 0;
        rStoneStar = 0;
        int i = 1;
        CSVStone.Item itm = SYSCardSystem.Instance().GetStoneCSV(nStoneType, i);
        if (itm == null)
            return false;
        while (itm != null)
        {
            int tmpvalue = itm.nUpgradeTimes * itm.nUseStone;
            if (nStoneCount > tmpvalue)
            {
                nStoneCount -= tmpvalue;
                i++;
            }
            else
            {
                // Drops the remainder so the star count is a whole number of star costs.
                nStoneCount -= nStoneCount % itm.nUseStone;
                int tmp = nStoneCount / itm.nUseStone;
                if (tmp < 4)
                {
                    rStoneLevel = itm.nLevel;
                    rStoneStar = tmp;
                }
                else
                {
                    rStoneLevel = itm.nLevel + 1;
                    rStoneStar = 0;
                }
                break;
            }
            itm = SYSCardSystem.Instance().GetStoneCSV(nStoneType, i);
        }

        return true;
    }

    /// <summary>
    /// First price row matching quality and advanced level. Smriti level 1 reads the normal price
    /// and level 2 the super price; any other level returns false.
    /// </summary>
    static public bool GetSmritiNeedDiamond(int nQuality, int nAdvLevel, int nSmritiLevel, out int nDiamond)
    {
        nDiamond = 0;
        foreach (CSVSmriti.Item item in CSVSmriti.Instance().m_kItems.Values)
        {
            if (item.nQuality == nQuality && item.nAdvLevel == nAdvLevel)
            {
                if (nSmritiLevel == 1)
                {
                    nDiamond = item.nNeedDiamond;
                    return true;
                }
                else if (nSmritiLevel == 2)
                {
                    nDiamond = item.nSuperNeedDiamond;
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Builds a preview card from the in card combined with the out card; both guids must be owned.
    /// Different qualities return false with an empty Card. The advanced level is always taken from
    /// the out card. For diamond cards, the level is the higher of the two, and each stone type
    /// keeps the side with more cumulative stones. For other qualities, the level is the higher of
    /// the in card's level and the level reachable with half the out card's cumulative soul.
    /// </summary>
    static public bool GetSmritiCard(int nInCardGuid, int nOutCardGuid, int nSmritiLevel, out Card kFinalCard)
    {
        kFinalCard = new Card();
        Card kInCard = SYSCardSystem.Instance().FindOneCard(nInCardGuid);
        Card KotCard = SYSCardSystem.Instance().FindOneCard(nOutCardGuid);

        if (kInCard.Quality() != KotCard.Quality())
        {
            return false;
        }

        kFinalCard = kInCard.Clone();

        if (kInCard.Quality() == (int)ECardQuality.CQ_Diamond)
        {
            int nInLevel = kInCard.GetLevel();
            int nOutLevel = KotCard.GetLevel();
            kFinalCard.SetLevel(nInLevel > nOutLevel ? nInLevel : nOutLevel);
        }
        else
        {
            // For example, an out card with 2000 total soul yields 1000; if that affords level 28
            // and the in card is level 20, the result is level 28.
            int nFixCardSoul = SYSCardSystem.GetUpgTotalCardSoul(KotCard.GetLevel()) / 2;
            int nFixLevel = SYSCardSystem.GetCardSoulMaxLevel(nFixCardSoul);
            kFinalCard.SetLevel(kFinalCard.GetLevel() > nFixLevel ? kFinalCard.GetLevel() : nFixLevel);
        }

        if (kInCard.Quality() == (int)ECardQuality.CQ_Diamond)
        {
            kFinalCard.SetAdvancedLevel(KotCard.GetAdvancedLevel());
        }
        else
        {
            kFinalCard.SetAdvancedLevel(KotCard.GetAdvancedLevel());
        }

        int[] arrInCardStoneLevel = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrInCardStoneStar = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrOutCardStoneLevel = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrOutCardStoneStar = new int[GameConst.STONE_TYPE_COUNT];

        int[] arrFinalCardStoneLevel = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrFinalCardStoneStar = new int[GameConst.STONE_TYPE_COUNT];

        for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
        {
            arrInCardStoneLevel[i] = kInCard.GetStoneLevel(i);
            arrInCardStoneStar[i] = kInCard.GetStoneStar(i);
            arrOutCardStoneLevel[i] = KotCard.GetStoneLevel(i);
            arrOutCardStoneStar[i] = KotCard.GetStoneStar(i);
        }

        if (kInCard.Quality() == (int)ECardQuality.CQ_Diamond)
        {
            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {

                int tmpStone1 = 0;
                int tmpStone2 = 0;
                if (!GetStoneCountByStoneLevel(i, arrInCardStoneLevel[i], arrInCardStoneStar[i], out tmpStone1))
                {
                    continue;
                }
                if (!GetStoneCountByStoneLevel(i, arrOutCardStoneLevel[i], arrOutCardStoneStar[i], out tmpStone2))
                {
                    continue;
                }

                // Ties go to the out card.
                if (tmpStone1 > tmpStone2)
                {
                    arrFinalCardStoneLevel[i] = arrInCardStoneLevel[i];
                    arrFinalCardStoneStar[i] = arrInCardStoneStar[i];
                }
                else
                {
                    arrFinalCardStoneLevel[i] = arrOutCardStoneLevel[i];
                    arrFinalCardStoneStar[i] = arrOutCardStoneStar[i];
                }
            }

            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {
                kFinalCard.SetStoneLevel(i, arrFinalCardStoneLevel[i]);
                kFinalCard.SetStoneStar(i, arrFinalCardStoneStar[i]);
            }
        }
        else
        {
            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {
                arrFinalCardStoneLevel[i] = kFinalCard.GetStoneLevel(i);
                arrFinalCardStoneStar[i] = kFinalCard.GetStoneStar(i);
                arrOutCardStoneLevel[i] = KotCard.GetStoneLevel(i);
                arrOutCardStoneStar[i] = KotCard.GetStoneStar(i);
            }

            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {

                int tmpstone = 0;
                if (!GetStoneCountByStoneLevel(i, arrOutCardStoneLevel[i], arrOutCardStoneStar[i], out tmpstone))
                {
                    continue;
                }

                // The out card's stone count is halved for smriti level 1 and kept whole for level
                // 2, then converted back into a level and star.
                if (nSmritiLevel == 1)
                {
                    tmpstone = tmpstone / 2;
                }
                else if (nSmritiLevel == 2)
                {
                    tmpstone = tmpstone / 1;
                }

                int nFixLevel = 0;
                int nFixStar = 0;
                if (!GetMaxStoneLevelByStoneCount(i, tmpstone, out nFixLevel, out nFixStar))
                {
                    continue;
                }
                arrOutCardStoneLevel[i] = nFixLevel;
                arrOutCardStoneStar[i] = nFixStar;
            }

            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {
                // Keeps the out-derived stone only if it is strictly higher by level, or by star
                // at an equal level.
                if ((arrOutCardStoneLevel[i] > arrFinalCardStoneLevel[i]) ||
                    (arrOutCardStoneLevel[i] == arrFinalCardStoneLevel[i] && arrOutCardStoneStar[i] > arrFinalCardStoneStar[i]))
                {
                    arrFinalCardStoneLevel[i] = arrOutCardStoneLevel[i];
                    arrFinalCardStoneStar[i] = arrOutCardStoneStar[i];
                }
            }

            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {
                kFinalCard.SetStoneLevel(i, arrFinalCardStoneLevel[i]);
                kFinalCard.SetStoneStar(i, arrFinalCardStoneStar[i]);
            }
        }

        return true;
    }

    /// <summary>
    /// Builds a preview starting from a clone of the out card, with advanced level reset to 0.
    /// Diamond cards take the lower of the two levels, and for each stone type they take the side
    /// with fewer cumulative stones; ties go to the in card. Other qualities drop to level 1, with
    /// every stone at level 1 star 0. It always returns true.
    /// </summary>
    static public bool GetAssCard(int nInCardGuid, int nOutCardGuid, int nSmritiLevel, out Card kFinalCard)
    {
        kFinalCard = new Card();
        Card kInCard = SYSCardSystem.Instance().FindOneCard(nInCardGuid);
        Card KotCard = SYSCardSystem.Instance().FindOneCard(nOutCardGuid);

        //全装备
        kFinalCard = KotCard.Clone();

        if (kInCard.Quality() == (int)ECardQuality.CQ_Diamond)
        {
            int nInLevel = kInCard.GetLevel();
            int nOutLevel = KotCard.GetLevel();
            kFinalCard.SetLevel(nInLevel > nOutLevel ? nOutLevel : nInLevel);
        }
        else
        {
            kFinalCard.SetLevel(1);
        }

        //进阶等级清零
        kFinalCard.SetAdvancedLevel(0);

        int[] arrInCardStoneLevel = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrInCardStoneStar = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrOutCardStoneLevel = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrOutCardStoneStar = new int[GameConst.STONE_TYPE_COUNT];

        int[] arrFinalCardStoneLevel = new int[GameConst.STONE_TYPE_COUNT];
        int[] arrFinalCardStoneStar = new int[GameConst.STONE_TYPE_COUNT];

        for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
        {
            arrInCardStoneLevel[i] = kInCard.GetStoneLevel(i);
            arrInCardStoneStar[i] = kInCard.GetStoneStar(i);
            arrOutCardStoneLevel[i] = KotCard.GetStoneLevel(i);
            arrOutCardStoneStar[i] = KotCard.GetStoneStar(i);
        }

        if (kInCard.Quality() == (int)ECardQuality.CQ_Diamond)//白金卡
        {
            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {

                int tmpStone1 = 0;
                int tmpStone2 = 0;
                if (!GetStoneCountByStoneLevel(i, arrInCardStoneLevel[i], arrInCardStoneStar[i], out tmpStone1))
                {
                    continue;
                }
                if (!GetStoneCountByStoneLevel(i, arrOutCardStoneLevel[i], arrOutCardStoneStar[i], out tmpStone2))
                {
                    continue;
                }

                if (tmpStone1 > tmpStone2)
                {
                    arrFinalCardStoneLevel[i] = arrOutCardStoneLevel[i];
                    arrFinalCardStoneStar[i] = arrOutCardStoneStar[i];
                }
                else
                {
                    arrFinalCardStoneLevel[i] = arrInCardStoneLevel[i];
                    arrFinalCardStoneStar[i] = arrInCardStoneStar[i];
                }
            }

            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {
                kFinalCard.SetStoneLevel(i, arrFinalCardStoneLevel[i]);
                kFinalCard.SetStoneStar(i, arrFinalCardStoneStar[i]);
            }
        }
        else //黄金以下卡
        {
            for (int i = 0; i < GameConst.STONE_TYPE_COUNT; i++)
            {
                kFinalCard.SetStoneLevel(i, 1);
                kFinalCard.SetStoneStar(i, 0);
            }
        }

        return true;
    }

    //返回额外奖励物ID
    public int GetExtraRewardAID()
    {
        return m_nExtraRewardAID;
    }

    /// <summary>
    /// Csv id of the first card row whose parent id matches, in dictionary order, or 0 when there
    /// is none.
    /// </summary>
    public int GetOneTargetCardId(int nParentID)
    {
        int nGuid = 0;

        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCSVCard = kItem.Value;
            if (kCSVCard.nParentID == nParentID)
            {
                nGuid = kCSVCard.id;
                return nGuid;
            }
        }

        return nGuid;
    }

    /// <summary>
    /// Qualities outside 1 to 5 give an empty string.
    /// </summary>
    public string GetCardQualityName(int nQuality)
    {
        switch (nQuality)
        {
            case 1:
                return (ConstString.CardQualityWhite);
            case 2:
                return (ConstString.CardQualityBlack);
            case 3:
                return (ConstString.CardQualitySilver);
            case 4:
                return (ConstString.CardQualityGold);
            case 5:
                return (ConstString.CardQualityDiamond);
        }

        return string.Empty;
    }

#region CollectBook
    /// <summary>
    /// Gold cards that have a parent id.
    /// </summary>
    void InitAdvStarGoldCardList()
    {
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCard = kItem.Value;
            if (kCard.nQuality == (int)ECardQuality.CQ_Gold && kCard.nParentID != 0)
            {

                kAdvStarGold.Add(kCard.id);
            }
        }
    }

    /// <summary>
    /// Diamond cards that have a parent id.
    /// </summary>
    void InitAdvStarDiamondCardList()
    {
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCard = kItem.Value;
            if (kCard.nQuality == (int)ECardQuality.CQ_Diamond && kCard.nParentID != 0)
            {

                kAdvStarDiamond.Add(kCard.id);
            }
        }
    }

    /// <summary>
    /// Returns the cached list itself, not a copy; qualities other than gold and diamond get a new
    /// empty list.
    /// </summary>
    public List<int> GetAdvStarCardListByQuality(ECardQuality eType)
    {
        List<int> kCardList =  new List<int>();
        switch (eType)
        {
            case ECardQuality.CQ_Gold:
                kCardList = kAdvStarGold;
                break;
            case ECardQuality.CQ_Diamond:
                kCardList = kAdvStarDiamond;
                break;
        }

        return kCardList;

    }

    /// <summary>
    /// Parent ids of gold cards. The list is cleared first, so repeated calls rebuild the same
    /// contents.
    /// </summary>
    void InitCardAdvStarSilverCard()
    {
        kCanAdvStarSilver.Clear();
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCard = kItem.Value;
            if (kCard.nQuality == (int)ECardQuality.CQ_Gold && kCard.nParentID != 0)
            {

                kCanAdvStarSilver.Add(kCard.nParentID);
            }
        }
    }

    /// <summary>
    /// Parent ids of diamond cards; appended without clearing.
    /// </summary>
    void InitCardAdvStarGoldCard()
    {
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCard = kItem.Value;
            if (kCard.nQuality == (int)ECardQuality.CQ_Diamond && kCard.nParentID != 0)
            {

                kCanAdvStarGold.Add(kCard.nParentID);
            }
        }
    }

    /// <summary>
    /// Returns the cached list itself; qualities other than silver and gold get a new empty list.
    /// </summary>
    public List<int> GetCanAdvStarCardListByQuality(ECardQuality eType)
    {
        List<int> kCardList = new List<int>();
        switch (eType)
        {
            case ECardQuality.CQ_Silver:
                kCardList = kCanAdvStarSilver;
                break;
            case ECardQuality.CQ_Gold:
                kCardList = kCanAdvStarGold;
                break;
        }

        return kCardList;

    }

    /// <summary>
    /// Distinct nonzero card ids from the challenge table.
    /// </summary>
    void InitChallengeCardList()
    {
        foreach (KeyValuePair<int, CSVChallenge.Item> kItem in CSVChallenge.Instance().m_kItems)
        {
            CSVChallenge.Item kCard = kItem.Value;
            if (!kChallengeCardList.Contains(kCard.nCardID) && kCard.nCardID != 0)
            {

                kChallengeCardList.Add(kCard.nCardID);
            }
        }
    }

    public List<int> GetAllMeterialCardList()
    {
        return kChallengeCardList;
    }

    /// <summary>
    /// Gold cards whose material id appears in the challenge list, so that list must already be
    /// filled.
    /// </summary>
    void InitChallengeGoldCardList()
    {
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCard = kItem.Value;
            if (kChallengeCardList.Contains(kCard.nMaterialID) && kCard.nQuality == (int)ECardQuality.CQ_Gold)
            {

                kCanChallengeGoldCard.Add(kCard.id);
            }
        }
    }

    /// <summary>
    /// Diamond cards whose material id appears in the challenge list.
    /// </summary>
    void InitChallengeDiamondCardList()
    {
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCard = kItem.Value;
            if (kChallengeCardList.Contains(kCard.nMaterialID) && kCard.nQuality == (int)ECardQuality.CQ_Diamond)
            {

                kCanChallengeDiamondCard.Add(kCard.id);
            }
        }
    }

    /// <summary>
    /// Returns the cached list itself; qualities other than gold and diamond get a new empty list.
    /// </summary>
    public List<int> GetChallengeCardListByQuality(ECardQuality eType)
    {
        List<int> kCardList = new List<int>();
        switch (eType)
        {
            case ECardQuality.CQ_Gold:
                kCardList = kCanChallengeGoldCard;
                break;
            case ECardQuality.CQ_Diamond:
                kCardList = kCanChallengeDiamondCard;
                break;
        }

        return kCardList;

    }


    /// <summary>
    /// Distinct stone names in the stone table's iteration order; GetStoneName indexes this order.
    /// </summary>
    void InitStoneName()
    {
        foreach (KeyValuePair<int, CSVStone.Item> kItem in CSVStone.Instance().m_kItems)
        {
            CSVStone.Item kCard = kItem.Value;
            if (!kStoneName.Contains(kCard.strName))
            {
                kStoneName.Add(kCard.strName);
            }
        }
    }

    /// <summary>
    /// Indexes past the end return an empty string.
    /// </summary>
    public string GetStoneName(int index)
    {
        if (index >= kStoneName.Count)
        {
            return string.Empty;
        }

        return kStoneName[index];
    }

    /// <summary>
    /// Ids of every diamond-quality card row, without duplicates.
    /// </summary>
    void InitDiamondCard()
    {
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCard = kItem.Value;
            if (!kDiamondCard.Contains(kCard.id) && kCard.nQuality == (int)ECardQuality.CQ_Diamond)
            {
                kDiamondCard.Add(kCard.id);
            }
        }
    }

    public List<int> GetDiamondCard()
    {
        return kDiamondCard;
    }
#endregion

    //获得主公最大等级
    public int GetMaxCardLevel()
    {
        // Fixed constant, not the per-player cap from UpgradeMaxLevel.
        return MAX_CARD_NUM;
        
    }

    /// <summary>
    /// Same search as GetOneTargetCardId, but returns INVALID_GUID when no row has this parent id.
    /// </summary>
    public int GetCardAdvStarCSVID(int CsvId)
    {
        foreach (KeyValuePair<int, CSVCard.Item> kItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kCSVCard = kItem.Value;
            if (kCSVCard.nParentID == CsvId)
            {
                return kCSVCard.id;
            }
        }

        return INVALID_GUID;
    }

    /// <summary>
    /// The listed ids map to 1 and every other id maps to 0.
    /// </summary>
    public int GetPassiveSkillBigType(int nId)
    {
        int nBigType = 0;
        switch (nId)
        {
            case 0:
            case 1:
            case 2:
            case 4:
            case 9:
            case 12:
            case 13:
            case 15:
            case 16:
            case 18:
                {
                    nBigType = 1;
                }
                break;
            default:
                break;
        }

        return nBigType;
    }

    /// <summary>
    /// Builds a texture path from military type and country. For example, military type 1 with
    /// country 2 gives "UI/BigCard/TypeIcon_Bow_Shu_Tex". Unknown values fall back to Horse and
    /// Qun, and a missing card row returns the bare prefix.
    /// </summary>
    public string GetMiliTypeIcon(int nCardId)
    {
        string strRes = "UI/BigCard/TypeIcon_";

        CSVCard.Item cardItem = CSVCard.Instance().GetItem(nCardId);
        if (cardItem == null)
        {
            return strRes;
        }

        int nCountry = cardItem.nCountry;

        switch (cardItem.nMiliType)
        {
            case 0:
                strRes += "Spear_";
                break;
            case 1:
                strRes += "Bow_";
                break;
            case 2:
                strRes += "Horse_";
                break;
            default:
                strRes += "Horse_";
                break;
        }

        switch (nCountry)
        {
            case 1:
                strRes += "Wei_Tex";
                break;
            case 2:
                strRes += "Shu_Tex";
                break;
            case 3:
                strRes += "Wu_Tex";
                break;
            case 4:
                strRes += "Qun_Tex";
                break;
            default:
                strRes += "Qun_Tex";
                break;
        }

        return strRes;
    }

    /// <summary>
    /// Indexed [type, level], with level 0 unused, so levels 1 to STONE_LEVEL_MAX fit directly.
    /// </summary>
    CSVStone.Item[,] m_pCSVStoneArray = new CSVStone.Item[GameConst.STONE_TYPE_COUNT, GameConst.STONE_LEVEL_MAX + 1];
    /// <summary>
    /// Owned cards by guid; replaced wholesale by refreshData and edited by card events.
    /// </summary>
    private Dictionary<int, Card> m_kCardMap = new Dictionary<int, Card>();

    /// <summary>
    /// Collection bitmap, one bit per card id. refreshData replaces it with the server's array.
    /// </summary>
    byte[] m_kCollectArray = new byte[100];

    /// <summary>
    /// Local change counter exposed through GetDirtyFlag.
    /// </summary>
    private int m_nDirtySelf = 0;
    private int m_nExtraRewardAID = 0;
    /// <summary>
    /// Guid 0 means no card; troop slots holding it never match, and it is what the lookups return
    /// for nothing found.
    /// </summary>
    static public readonly int INVALID_GUID = 0;

    #region for CollectBook
    private List<int> kAdvStarGold = new List<int>();
    private List<int> kAdvStarDiamond = new List<int>();

    private List<int> kCanAdvStarSilver = new List<int>();
    private List<int> kCanAdvStarGold = new List<int>();

    private List<int> kChallengeCardList = new List<int>();
    private List<int> kCanChallengeGoldCard = new List<int>();
    private List<int> kCanChallengeDiamondCard = new List<int>();

    private List<string> kStoneName = new List<string>();

    private List<int> kDiamondCard = new List<int>();

    #endregion

    /// <summary>
    /// Placeholders replaced in skill descriptions; the ones ending in 1 refer to the skill's
    /// second parameter entry.
    /// </summary>
    static private string strDmgParam = "[dmg_param]";
    static private string strCureParam = "[cure_param]";
    static private string strDuration = "[duration]";
    static private string strDmgParam1 = "[dmg_param1]";
    static private string strCureParam1 = "[cure_param1]";
    static private string strDuration1 = "[duration1]";

    /// <summary>
    /// Diamond cards may inset stones at any positive level; other qualities need
    /// STONE_LEVEL_LIMIT. Unknown guids give false.
    /// </summary>
    public bool CanInsetStone(int nGuid)
    {
        Card kCard = FindOneCard(nGuid);
        if (kCard == null)
        {
            return false;
        }

        int nQuality = kCard.Quality();
        if (nQuality == (int)ECardQuality.CQ_Diamond)
        {
            return kCard.GetLevel() > 0;
        }
        else
        {
            return kCard.GetLevel() >= STONE_LEVEL_LIMIT;
        }
    }

    /// <summary>
    /// Diamond cards never advance; other qualities may while the advanced level is below 3.
    /// </summary>
    public bool CanAdvance(int nGuid)
    {
        Card kCard = FindOneCard(nGuid);
        if (kCard == null)
        {
            return false;
        }

        int nQuality = kCard.Quality();
        if (nQuality == (int)ECardQuality.CQ_Diamond)
        {
            return false;
        }
        else
        {
            return kCard.GetAdvancedLevel() < 3;
        }
    }
    
    /// <summary>
    /// Appends the row's positive passive skill ids to the caller's list without clearing it; a
    /// missing row returns false and appends nothing.
    /// </summary>
    public bool GetCardAttrs( int iCardID, List<int> arrPassiveSkills )
    {
        CSVCard.Item pCardItem = CSVCard.Instance().GetItem(iCardID);
        if (pCardItem == null)
            return false;

        if (pCardItem.nPassiveSkill1 > 0)
            arrPassiveSkills.Add(pCardItem.nPassiveSkill1);
        if (pCardItem.nPassiveSkill2 > 0)
            arrPassiveSkills.Add(pCardItem.nPassiveSkill2);
        if (pCardItem.nPassiveSkill3 > 0)
            arrPassiveSkills.Add(pCardItem.nPassiveSkill3);

        return true;
    }

    /// <summary>
    /// Bumps the smriti dirty counter, so listeners know the smriti request was answered.
    /// </summary>
    private void OnRecSmritiCard(int iMsgType, MemoryStream kStream)
    {
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_SmritiCard);
    }

    /// <summary>
    /// Empty when the passive skill row is missing.
    /// </summary>
    public string GetPassiveSkillName(int nSkillID)
    {
        string strRes = string.Empty;

        CSVPassiveSkill.Item itm = CSVPassiveSkill.Instance().GetItem(nSkillID);
        if (itm == null)
        {
            return strRes;
        }

        strRes = itm.strName;

        return strRes;
    }
}
