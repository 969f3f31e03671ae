/*
 * Tracks the player's challenge-mode state and answers UI queries about it. Per-challenge level,
 * item count and best-record values are read on demand from the challenge data asset held by
 * PlayerData. Init registers the open-UI event and repeat-result handlers, then precomputes per
 * nation which gold and diamond challenge cards have JueXing or DuoTian material. An open-UI event
 * only records the chosen card and a pending flag, and Update opens the challenge screen once the
 * main UI is up. Repeat requests go out through onReqRepeatChallenge, and OnRecRepeatResult caches
 * the answer for GetRepeatResult.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 蛮荒之地系统
/// </summary>
public class SYSChallengeSystem : Singleton<SYSChallengeSystem>
{
    public const int MAX_LEVEL_NUM = 15;
    /// <summary>
    /// The data getters accept challenge indices from 0 to 299 and treat anything else as missing
    /// data.
    /// </summary>
    public const int MAX_LEVEL_COUNT = 300;
    public const int MAX_LEVEL_TYPE = 5;
    public const int Max_Challenge_Count = 15;
    /// <summary>
    /// Mask of the low five bits (31 is binary 11111) applied to a stored level value, so a stored
    /// 37 reads back as 37 &amp; 31 = 5.
    /// </summary>
    private const int Bit_Level = 31;

    /// <summary>
    /// Update clears this right before it shows the challenge screen; SetInitItemFlag also sets it.
    /// </summary>
    public bool bInitItem = true;
    public bool m_bShowChallengeUI = false;
    public int m_nChallengeIndex = -1;      //选中具体挑战的索引

    /// <summary>
    /// One 0/1 flag per level type. Init zeroes all five, and SetLevelTypeIndex can only set one to
    /// 1, never back to 0.
    /// </summary>
    public int[] m_nLevelType = new int[MAX_LEVEL_TYPE];
    /// <summary>
    /// Notice text per level type, filled by Init and read through GetLevelNotice.
    /// </summary>
    public string[] m_strNotice = new string[MAX_LEVEL_TYPE];
    public int m_nItemsNum = 0;
    public int m_nChallengeLevelType = 0;
    public string m_nItemInfo;
    public int m_nLastCardId = 0;            //切换关卡时，上主角ID
    public int m_nCardId = 0;               //选中的主角卡牌ID

    /// <summary>
    /// Per-nation counts filled by Init: slot 0 is Wei, 1 Shu, 2 Wu, 3 Other. Each increment comes
    /// with an Add to the matching list below, so a count always equals its list's length.
    /// </summary>
    private int[] MaxJueXingCount = new int[4];
    private int[] MaxDuoTianCount = new int[4];
    private List<int>[] m_kJueXinglist = new List<int>[4];
    private List<int>[] m_kDuoTianlist = new List<int>[4];

    /// <summary>
    /// Latest repeat-challenge result; it starts as an empty object and is replaced each time
    /// OnRecRepeatResult runs.
    /// </summary>
    private sanguoprotocol.RepeatChallengeResultList ResultInfo = new sanguoprotocol.RepeatChallengeResultList();

    //构造
    public SYSChallengeSystem()
    {

    }


    //初始化
    public void Init()
    {
        //收到打开挑战UI事件
        MessageDispatcher.Instance().RegeditEventFunc((uint)GameEventID.UI_OPEN_CHALLENGE_UI, OnRecieveChallengeEvent);
        // The result of a repeat request arrives under this protocol type, the same one
        // onReqRepeatChallenge waits on.
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.CS_ChallengeUseRepeatResult, OnRecRepeatResult);

        for (int i = 0; i < MAX_LEVEL_TYPE; i++)
        {
            m_nLevelType[i] = 0;
        }

        m_strNotice[0] = ConstString.UI_Challenge_EnterNotice01;
        m_strNotice[1] = ConstString.UI_Challenge_EnterNotice02;
        m_strNotice[2] = ConstString.UI_Challenge_EnterNotice03;
        m_strNotice[3] = ConstString.UI_Challenge_EnterNotice04;
        m_strNotice[4] = ConstString.UI_Challenge_EnterNotice05;

        // Counts and lists are reset before the scans below, so a second Init rebuilds them from
        // the card tables instead of adding to earlier totals. The lists must exist before the
        // scans add to them.
        for(int i = 0; i < 4; i++)
        {
            MaxJueXingCount[i] = 0;
            MaxDuoTianCount[i] = 0;
            m_kJueXinglist[i] = new List<int>();
            m_kDuoTianlist[i] = new List<int>();
        }
        InitMaxJueXingCardNum();
        InitMaxDuoTianCardNum();

    }


    //每帧更新
    public void Update()
    {
        // The open-UI event only sets m_bShowChallengeUI. The screen opens on the first frame the
        // main UI is open, and the flag is cleared so it opens once per event.
        if (m_bShowChallengeUI && Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_MAIN))
        {
            SetInitItemFlag(false);

            GameObject goUi = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_BOSS_CHALLENGE);
            m_bShowChallengeUI = false;

            UIChallenge script = goUi.GetComponent<UIChallenge>();
            // Uses the card chosen by the event handler, which is 0 when no card matched the
            // challenge.
            script.ShowLevelPanel(m_nCardId);
        }      
    }

    //打开挑战界面
    void OnRecieveChallengeEvent()
    {
        sanguoprotocol.GameEvent ev = PlayerData.Instance().GetGameEvent();
        // The handler reads the shared current game event from PlayerData. It ignores events of
        // another type and events that carry no index.
        if (ev.eventtype != (int)GameEventID.UI_OPEN_CHALLENGE_UI)
        {
            return;
        }
        if (ev.intparam.Count < 1)
        {
            return;
        }

        int nIndex = ev.intparam[0];
        m_bShowChallengeUI = true;
        // The event's first int is a challenge index, turned into a card ID here; the screen
        // itself is opened later by Update.
        m_nCardId = GetCardIDByIndex(nIndex);        

    }

    //获取挑战等级
    public int GetChallengeLevel(int nIndex)
    {
        int nLevel = 1;
        sanguoprotocol.ChallengeDataAsset kData = PlayerData.Instance().GetDataObject<sanguoprotocol.ChallengeDataAsset>(DataTypeIndex.DTI_Challenge);
        // An index outside 0..299 or missing data gives the default level 1.
        if (null == kData || 
            nIndex < 0 || nIndex >= MAX_LEVEL_COUNT ||
            null == kData.ChallengeLevels)
        {
            return nLevel;
        }
        // Linear scan with no early exit, so if the same index appears twice the last entry wins.
        for (int i = 0; i < kData.ChallengeLevels.Count; i++)
        {
            if (kData.ChallengeLevels[i].iIndex == nIndex)
            {
                nLevel = kData.ChallengeLevels[i].iValue & Bit_Level;
            }
        }

        return nLevel;
    }

    //挑战次数
    public int GetChallengeCount()
    {
        sanguoprotocol.ChallengeDataAsset kData = PlayerData.Instance().GetDataObject<sanguoprotocol.ChallengeDataAsset>(DataTypeIndex.DTI_Challenge);
        if (null == kData)
        {
            return 0;
        }
        else
        {
            return kData.iChallengeCount;
        }
    }

    /// <summary>
    /// Item count for one challenge, found the same way as the level: 0 on a bad index or missing
    /// data, otherwise the last matching entry.
    /// </summary>
    public int GetChallengeItems(int nIndex)
    {
        int nCount = 0;
        sanguoprotocol.ChallengeDataAsset kData = PlayerData.Instance().GetDataObject<sanguoprotocol.ChallengeDataAsset>(DataTypeIndex.DTI_Challenge);
        if (null == kData || 
            nIndex < 0 || nIndex >= MAX_LEVEL_COUNT ||
            null == kData.ChallengeItems)
        {
            return nCount;
        }
        for (int i = 0; i < kData.ChallengeItems.Count; i++)
        {
            if (kData.ChallengeItems[i].iIndex == nIndex)
            {
                nCount = kData.ChallengeItems[i].iValue;
            }
        }
        return nCount;
    }

    /// <summary>
    /// Best-record value for one challenge, 0 when none is stored. GetMaxLevelIndexName gives the
    /// values 0 and MAX_LEVEL_NUM their own texts.
    /// </summary>
    public int GetChallengeMaxLevelIndex(int nIndex)
    {
        int iValue = 0;
        sanguoprotocol.ChallengeDataAsset kData = PlayerData.Instance().GetDataObject<sanguoprotocol.ChallengeDataAsset>(DataTypeIndex.DTI_Challenge);
        if ((null == kData) ||
            (nIndex < 0 || nIndex >= MAX_LEVEL_COUNT) ||
            (null == kData.ChallengeMaxLevelRecords))
        {
            return iValue;
        }

        for (int i = 0; i < kData.ChallengeMaxLevelRecords.Count; i++)
        {
            if (kData.ChallengeMaxLevelRecords[i].iIndex == nIndex)
            {
                iValue = kData.ChallengeMaxLevelRecords[i].iValue;
            }
        }
        return iValue;
    }


    //跳转关卡时，保存上阵武将的ID
    public void SetLastCardID(int nId)
    {
        m_nLastCardId = nId;
    }

    public int GetLastCardID()
    {
        return m_nLastCardId;
    }


    public void SetInitItemFlag(bool bFlag)
    {
        bInitItem = bFlag;
    }


    //选中挑战
    public void SetChallengeIndex(int nIndex)
    {
        m_nChallengeIndex = nIndex;
    }

    public int GetChallengeIndex()
    {
        return m_nChallengeIndex;
    }

    /// <summary>
    /// Sends whatever m_nChallengeIndex holds, so SetChallengeIndex must run first. The return
    /// value is always true.
    /// </summary>
    public bool SendChangeIndexRequest()
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent((int)GameEventID.CLICK_CHALLENGE_ITEM, m_nChallengeIndex);
        return true;
    }


    /// <summary>
    /// Maps a challenge to a playable card. The challenge row names a card ID, and the first
    /// CSVCard entry, in the table's enumeration order, whose material ID equals it is returned.
    /// The result is 0 when the challenge row or a matching card is missing.
    /// </summary>
    public int GetCardIDByIndex(int nIndex)
    {
        CSVChallenge.Item kItem = CSVChallenge.Instance().GetItem(nIndex);
        if (null == kItem)
        {
            return 0;
        }

        foreach (var kCardItem in CSVCard.Instance().m_kItems)
        {
            CSVCard.Item kItem1 = kCardItem.Value;
            if (kItem1.nMaterialID == kItem.nCardID)
            {
                return kItem1.id;
            }
        }

        //没找到对应武将
        Debug.LogWarning("do find card by material");

        return 0;
    }

    #region

    /// <summary>
    /// Returns -1 for an index outside 0..4, otherwise that type's 0/1 flag.
    /// </summary>
    public int GetLevelTypeIndex(int nIndex)
    {
        if(nIndex < 0 || nIndex >= MAX_LEVEL_TYPE)
        {
            return -1;
        }

        return m_nLevelType[nIndex];
    }

    public void SetLevelTypeIndex(int nIndex)
    {
        if(nIndex < 0 || nIndex >= MAX_LEVEL_TYPE)
        {
            return;
        }

        m_nLevelType[nIndex] = 1;
    }

    public string GetLevelNotice(int nIndex)
    {
        // An out-of-range index returns a fixed error text instead of throwing.
        if(nIndex < 0 || nIndex >= MAX_LEVEL_TYPE)
        {
            return "error index";
        }

        return m_strNotice[nIndex];
    }

    #endregion

    //获取绝醒最大卡牌数量
    private void InitMaxJueXingCardNum()
    {
        // Both quality lists are scanned the same way: a card counts when its material row is
        // marked JueXing, and it goes into the slot for its nation.
        List<int> goldCards = Singleton<SYSCardSystem>.Instance().GetChallengeCardListByQuality(ECardQuality.CQ_Gold);
        List<int> diamondCards = Singleton<SYSCardSystem>.Instance().GetChallengeCardListByQuality(ECardQuality.CQ_Diamond);

        for (int i = 0; i < goldCards.Count; ++i)
        {
            CSVCard.Item card = CSVCard.Instance().GetItem(goldCards[i]);
            // A missing card or material row returns from the whole method. Cards after it stay
            // uncounted, including the entire diamond list if this happens in the gold loop.
            if (card == null)
            {
                return;
            }
            int nMaterialID = card.nMaterialID;
            CSVCard.Item material = CSVCard.Instance().GetItem(nMaterialID);
            if (material == null)
            {
                return;
            }
            if (material.nUncommon == (int)EUnType.NT_JueXing)
             {
                if (card.nCountry == (int)ENation.N_Wei)
                {
                    MaxJueXingCount[0]++; 
                    m_kJueXinglist[0].Add(goldCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Shu)
                {
                    MaxJueXingCount[1]++;
                    m_kJueXinglist[1].Add(goldCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Wu)
                {
                    MaxJueXingCount[2]++;
                    m_kJueXinglist[2].Add(goldCards[i]);
                }
                 if (card.nCountry == (int)ENation.N_Other)
                {
                    MaxJueXingCount[3]++;
                    m_kJueXinglist[3].Add(goldCards[i]);
                }

             }
        }

        for (int i = 0; i < diamondCards.Count; ++i)
        {
            CSVCard.Item card = CSVCard.Instance().GetItem(diamondCards[i]);
            if (card == null)
            {
                return;
            }
            int nMaterialID = card.nMaterialID;
            CSVCard.Item material = CSVCard.Instance().GetItem(nMaterialID);
            if (material == null)
            {
                return;
            }
            if (material.nUncommon == (int)EUnType.NT_JueXing )
            {
                if (card.nCountry == (int)ENation.N_Wei)
                {
                    MaxJueXingCount[0]++;
                    m_kJueXinglist[0].Add(diamondCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Shu)
                {
                    MaxJueXingCount[1]++;
                    m_kJueXinglist[1].Add(diamondCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Wu)
                {
                    MaxJueXingCount[2]++;
                    m_kJueXinglist[2].Add(diamondCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Other)
                {
                    MaxJueXingCount[3]++;
                    m_kJueXinglist[3].Add(diamondCards[i]);
                }

            }
         }
    }

    //获取夺天最大卡牌数量
    private void InitMaxDuoTianCardNum()
    {
        // Same scan as InitMaxJueXingCardNum but keyed on DuoTian material; the same early-return
        // rule applies.
        List<int> goldCards = Singleton<SYSCardSystem>.Instance().GetChallengeCardListByQuality(ECardQuality.CQ_Gold);
        List<int> diamondCards = Singleton<SYSCardSystem>.Instance().GetChallengeCardListByQuality(ECardQuality.CQ_Diamond);

        for (int i = 0; i < goldCards.Count; ++i)
        {
            CSVCard.Item card = CSVCard.Instance().GetItem(goldCards[i]);
            if (card == null)
            {
                return;
            }
            int nMaterialID = card.nMaterialID;
            CSVCard.Item material = CSVCard.Instance().GetItem(nMaterialID);
            if (material == null)
            {
                return;
            }
            if (material.nUncommon == (int)EUnType.NT_DuoTian )
            {
                if (card.nCountry == (int)ENation.N_Wei)
                {
                    MaxDuoTianCount[0]++; 
                    m_kDuoTianlist[0].Add(goldCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Shu)
                {
                    MaxDuoTianCount[1]++;
                    m_kDuoTianlist[1].Add(goldCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Wu)
                {
                    MaxDuoTianCount[2]++;
                    m_kDuoTianlist[2].Add(goldCards[i]);
                }

                if (card.nCountry == (int)ENation.N_Other)
                {
                    MaxDuoTianCount[3]++;
                    m_kDuoTianlist[3].Add(goldCards[i]);
                }

            }
        }

        for (int i = 0; i < diamondCards.Count; ++i)
        {
            CSVCard.Item card = CSVCard.Instance().GetItem(diamondCards[i]);
            if (card == null)
            {
                return;
            }
            int nMaterialID = card.nMaterialID;
            CSVCard.Item material = CSVCard.Instance().GetItem(nMaterialID);
            if (material == null)
            {
                return;
            }
            if (material.nUncommon == (int)EUnType.NT_DuoTian )
            {
                if (card.nCountry == (int)ENation.N_Wei)
                {
                    MaxDuoTianCount[0]++;
                    m_kDuoTianlist[0].Add(diamondCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Shu)
                {
                    MaxDuoTianCount[1]++;
                    m_kDuoTianlist[1].Add(diamondCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Wu)
                {
                    MaxDuoTianCount[2]++;
                    m_kDuoTianlist[2].Add(diamondCards[i]);
                }
                if (card.nCountry == (int)ENation.N_Other)
                {
                    MaxDuoTianCount[3]++;
                    m_kDuoTianlist[3].Add(diamondCards[i]);
                }

            }
        }
    }

    /// <summary>
    /// Reads the counts built by Init by nation; any ENation value other than the four listed gives
    /// 0.
    /// </summary>
    public int GetMaxJueXingCountByCountry(ENation eType)
    {
        int nCount = 0;
        switch (eType)
        {
            case ENation.N_Wei:
                {
                    nCount = MaxJueXingCount[0];
                    break;
                }
            case ENation.N_Shu:
                {
                    nCount = MaxJueXingCount[1];
                    break;
                }
            case ENation.N_Wu:
                {
                    nCount = MaxJueXingCount[2];
                    break;
                }
            case ENation.N_Other:
                {
                    nCount = MaxJueXingCount[3];
                    break;
                }
            default:
                break;
        }

        return nCount;
    }

    public int GetMaxDuoTianCountByCountry(ENation eType)
    {
        int nCount = 0;
        switch (eType)
        {
            case ENation.N_Wei:
                {
                    nCount = MaxDuoTianCount[0];
                    break;
                }
            case ENation.N_Shu:
                {
                    nCount = MaxDuoTianCount[1];
                    break;
                }
            case ENation.N_Wu:
                {
                    nCount = MaxDuoTianCount[2];
                    break;
                }
            case ENation.N_Other:
                {
                    nCount = MaxDuoTianCount[3];
                    break;
                }
            default:
                break;
        }

        return nCount;
    }

    /// <summary>
    /// Returns the cached list itself, so a caller that changes it changes what later calls see. An
    /// unlisted nation gets a new empty list.
    /// </summary>
    public List<int> GetJueXingCardListByCountry(ENation eType)
    {
        List<int> nCards = new List<int>();
        switch (eType)
        {
            case ENation.N_Wei:
                {
                    nCards = m_kJueXinglist[0];
                    break;
                }
            case ENation.N_Shu:
                {
                    nCards = m_kJueXinglist[1];
                    break;
                }
            case ENation.N_Wu:
                {
                    nCards = m_kJueXinglist[2];
                    break;
                }
            case ENation.N_Other:
                {
                    nCards = m_kJueXinglist[3];
                    break;
                }
            default:
                break;
        }

        return nCards;
    }

    public List<int> GetDuoTianCardListByCountry(ENation eType)
    {
        List<int> nCards = new List<int>();
        switch (eType)
        {
            case ENation.N_Wei:
                {
                    nCards = m_kDuoTianlist[0];
                    break;
                }
            case ENation.N_Shu:
                {
                    nCards = m_kDuoTianlist[1];
                    break;
                }
            case ENation.N_Wu:
                {
                    nCards = m_kDuoTianlist[2];
                    break;
                }
            case ENation.N_Other:
                {
                    nCards = m_kDuoTianlist[3];
                    break;
                }
            default:
                break;
        }

        return nCards;
    }

    /// <summary>
    /// Largest per-nation JueXing count: counts {3, 5, 2, 0} give 5, and no qualifying card gives
    /// 0.
    /// </summary>
    public int GetMaxJueXingCount()
    {
        int nCount = 0;
        for (int i = 0; i < 4; i++)
        {
            if(MaxJueXingCount[i] > nCount)
            {
                nCount = MaxJueXingCount[i];
            }
        }


        return nCount;
    }

    //获取卡牌属性最大国家数量
    public int GetMaxDuoTianCount()
    {
        // Same maximum, taken over the DuoTian counts.
        int nCount = 0;
        for (int i = 0; i < 4; i++)
        {
            if (nCount < MaxDuoTianCount[i])
            {
                nCount = MaxDuoTianCount[i];
            }
        }

        return nCount;
    }

    /// <summary>
    /// The level type picks the label, and the rarity of the card named by the challenge row picks
    /// the JueXing or DuoTian variant. Any rarity other than JueXing gets the DuoTian text. Missing
    /// rows or a level type outside the five cases give an empty string.
    /// </summary>
    public string GetLevelNameFront(int nChallengeIndex, int nLevelType)
    {
        CSVChallenge.Item item = CSVChallenge.Instance().GetItem(nChallengeIndex);
        if (null == item)
        {
            return string.Empty;
        }

        CSVCard.Item csvCardItem = CSVCard.Instance().GetItem(item.nCardID);
        if (null == csvCardItem)
        {
            return string.Empty;
        }

        int nUnType = csvCardItem.nUncommon;


        string str = string.Empty;
        switch (nLevelType)
        {
            case (int)ChallengeLevelType.CLT_YONG:
                {
                    str = (nUnType != (int)EUnType.NT_JueXing) ? ConstString.UI_Challenge_DuoTian_Yong : ConstString.UI_Challenge_JueXing_Yong;
                    break;
                }
            case (int)ChallengeLevelType.CLT_ZHI:
                {
                    str = (nUnType != (int)EUnType.NT_JueXing) ? ConstString.UI_Challenge_DuoTian_Zhi : ConstString.UI_Challenge_JueXing_Zhi;
                    break;
                }
            case (int)ChallengeLevelType.CLT_LI:
                {
                    str = (nUnType != (int)EUnType.NT_JueXing) ? ConstString.UI_Challenge_DuoTian_Li : ConstString.UI_Challenge_JueXing_Li;
                    break;
                }
            case (int)ChallengeLevelType.CLT_TI:
                {
                    str = (nUnType != (int)EUnType.NT_JueXing) ? ConstString.UI_Challenge_DuoTian_Ti : ConstString.UI_Challenge_JueXing_Ti;
                    break;
                }
            case (int)ChallengeLevelType.CLT_XIN:
                {
                    str = (nUnType != (int)EUnType.NT_JueXing) ? ConstString.UI_Challenge_DuoTian_Xin : ConstString.UI_Challenge_JueXing_Xin;
                    break;
                }
        }

        return str;
    }

    //获取通关怪物
    public string GetMaxLevelIndexName(int nIndex)
    {
        string str = string.Empty;
        // 0 and MAX_LEVEL_NUM (15) get fixed texts. Any other value, for example 7, is passed as
        // the format argument of the level-count text.
        switch (nIndex)
        {
            case 0:
                str = ConstString.UI_Challenge_NeverFight;
                break;
            case MAX_LEVEL_NUM:
                str = ConstString.UI_Challenge_Finish;
                break;
            default:
                str = string.Format(ConstString.UI_Challenge_LevelCount, nIndex);
                break;
        }
        return str;
    }

    //重新挑战
    public void onReqRepeatChallenge(int nChallengeIndex)
    {
        // Sends the challenge index as the only int parameter of a game event. The wait system
        // then watches for the result message type that Init routes to OnRecRepeatResult.
        sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
        kEvent.intparam = new System.Collections.Generic.List<int>();
        kEvent.intparam.Add(nChallengeIndex);
        Game.Instance().GetNetMsgSender().Send(kEvent, ProtocolType.CS_Challenge_RepeatLevel);
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.CS_ChallengeUseRepeatResult, 0.1f, 5f);
    }

   public void OnRecRepeatResult(int iMsgType, MemoryStream kStream)
   {
       // The as cast yields null if the deserialized object is not a RepeatChallengeResultList,
       // and that null is stored. The dirty flag is raised only after the new result is in place.
       ResultInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.RepeatChallengeResultList)) as sanguoprotocol.RepeatChallengeResultList;
       PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_ChallengeRepeat);
   }

   public sanguoprotocol.RepeatChallengeResultList GetRepeatResult()
   {
       return ResultInfo;
   }

   public string GetChallengeItemPath(int nIndex)
   {
       string strPath = string.Empty;
       // The index is compared with EShiLianType values; an unmatched index gives an empty path.
       switch (nIndex)
        {
            case (int)EShiLianType.EST_Wei:
                strPath = "UI/Challenge/Icon_Bravery_Tex";
                break;
            case (int)EShiLianType.EST_Shu:
                strPath = "UI/Challenge/Icon_Wisdom_Tex";
               break;
            case (int)EShiLianType.EST_Wu:
                strPath = "UI/Challenge/Icon_Power_Tex";
               break;
            case (int)EShiLianType.EST_Other:
                strPath = "UI/Challenge/Icon_Soma_Tex";
               break;
            case (int)EShiLianType.EST_Absence:
                strPath = "UI/Challenge/Icon_Heart_Tex";
               break;
        }
        return strPath;
   }
}
