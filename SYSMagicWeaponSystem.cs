/*
 * Filters, sorts and looks up game data around weapons, adventures and map paths.
 * MagicWeaponFilterController runs a chain of IMagicWeaponFilter objects over a caller's list,
 * removing weapons in place. MagicWeaponSort orders weapons by formation position and a summed
 * combat value. SYSAdventureSystem polls player data each update and sends adventure requests to
 * the server, then queues the results that come back and shows them one at a time when the UI and
 * scene allow it. SYSAreaPathSystem builds a graph of links between maps from CSVAreaPath and
 * searches it for the entry point of the first hop toward a target map.
 */
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;

//任意条件过滤器
public class MagicWeaponGuidFilter : IMagicWeaponFilter
{
    public int m_iGuid;
    public MagicWeaponGuidFilter(int iGuid)
    {
        m_iGuid = iGuid;
    }

    /// <summary>
    /// Matches only the weapon whose Guid equals the stored value. Added with reverse in
    /// MagicWeaponFilterController, it keeps just that weapon.
    /// </summary>
    public bool Filter(MagicWeapon weapon)
    {
        return weapon.Guid == m_iGuid;
    }
}

//随阵法过滤器
public class MagicWeaponTroopFilter : IMagicWeaponFilter
{
    public MagicWeaponTroopFilter()
    {
    }

    /// <summary>
    /// GetMagicWeaponPosition returns -1 when a weapon has no position, so this filter matches only
    /// weapons that sit in a formation slot.
    /// </summary>
    public bool Filter(MagicWeapon weapon)
    {
        if (Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponPosition(weapon.Guid, false) == -1)
            return false;
        return true;
    }
}

//武将携带过滤器
public class MagicWeaponCardFilter : IMagicWeaponFilter
{
    private int[] m_arrTypes;
    public MagicWeaponCardFilter(int[] arrTypes)
    {
        m_arrTypes = arrTypes;
    }

    /// <summary>
    /// If the card row is missing, m_arrTypes stays null, and Filter passes that null on as it is.
    /// </summary>
    public MagicWeaponCardFilter(int iCardCsvID)
    {
        CSVCard.Item item = CSVCard.Instance().GetItem(iCardCsvID);
        if (item == null)
            return;

        m_arrTypes = item.arrWeaponType;
    }

    public bool Filter(MagicWeapon weapon)
    {
        // Whether a weapon matches is decided wholly by CanCardEquipWeapon, using the stored type
        // array.
        return Singleton<SYSMagicWeapon>.Instance().CanCardEquipWeapon(m_arrTypes, weapon.Guid);
    }
}

//品质过滤器
public class MagicWeaponQualityFilter : IMagicWeaponFilter
{
    /// <summary>
    /// Used as a set: only the keys are read, and every value is true.
    /// </summary>
    private Dictionary<int, bool> m_arrQualitys = new Dictionary<int,bool>();
    /// <summary>
    /// With no arguments the set stays empty, so Filter matches nothing.
    /// </summary>
    public MagicWeaponQualityFilter(params int[] qualitys)
    {
        m_arrQualitys.Clear();
        for (int i = 0; i < qualitys.Length; ++i)
            m_arrQualitys[qualitys[i]] = true;
    }

    public bool Filter(MagicWeapon weapon)
    {
        if (weapon == null)
            return false;

        // Quality is read from the weapon's CSV row, not from the weapon itself. A weapon with no
        // row never matches.
        CSVMagicWeapon.Item item = CSVMagicWeapon.Instance().GetItem(weapon.CsvID);
        if (item == null)
            return false;

        return m_arrQualitys.ContainsKey(item.nQuality);
    }
}

//当前附加属性
public class MagicWeaponUltraAttrFilter : IMagicWeaponFilter
{
    /// <summary>
    /// A set of attribute types. The int values are always 0 and are never read.
    /// </summary>
    private Dictionary<int, int> m_kAttrs = new Dictionary<int,int>();

    public MagicWeaponUltraAttrFilter(MagicWeapon weapon)
    {
        SetAttrs(weapon.m_arrUltraAttrs);
    }

    public MagicWeaponUltraAttrFilter(int[] attrs)
    {
        SetAttrs(attrs);
    }

    /// <summary>
    /// Reads at most MW_ATTR_MAX entries and stops at the first MW_INVALID_ATTR_TYPE, so for {5, 9,
    /// invalid, 7} only 5 and 9 are added. A null array adds nothing. Repeated calls add to the
    /// set; they do not replace it.
    /// </summary>
    public void SetAttrs(int[] attrs)
    {
        if (attrs == null)
            return;

        for (int i = 0; i < MagicWeapon.MW_ATTR_MAX && i < attrs.Length; ++i)
        {
            if (attrs[i] == MagicWeapon.MW_INVALID_ATTR_TYPE)
                break;

            m_kAttrs[attrs[i]] = 0;
        }
    }

    /// <summary>
    /// True when any of the weapon's MW_ATTR_MAX extra-attribute slots holds a type in the set. A
    /// slot value of MW_INVALID_ATTR_TYPE can never match, because SetAttrs never adds that value.
    /// An empty set matches nothing.
    /// </summary>
    public bool Filter(MagicWeapon weapon)
    {
        for (int i = 0; i < MagicWeapon.MW_ATTR_MAX; ++i)
        {
            if (m_kAttrs.ContainsKey(weapon.GetUltraAttr(i)))
                return true;
        }
        return false;
    }
}

//类型过滤器
public class MagicWeaponTypeFilter : IMagicWeaponFilter
{
    private Dictionary<int, bool> m_arrTypes = new Dictionary<int,bool>();
    public MagicWeaponTypeFilter(params int[] types)
    {
        m_arrTypes.Clear();
        for (int i = 0; i < types.Length; ++i)
            m_arrTypes[types[i]] = true;
    }

    public bool Filter(MagicWeapon weapon)
    {
        if (weapon == null)
            return false;

        // The type comes from the weapon's CSV row. A null weapon or a missing row never matches.
        CSVMagicWeapon.Item item = CSVMagicWeapon.Instance().GetItem(weapon.CsvID);
        if (item == null)
            return false;

        return m_arrTypes.ContainsKey(item.nType);
    }
}

//强化等级过滤器
public class MagicWeaponEnhanceLevFilter : IMagicWeaponFilter
{
    private int m_iMinLev;
    public MagicWeaponEnhanceLevFilter(int minLev)
    {
        m_iMinLev = minLev;
    }

    public bool Filter(MagicWeapon weapon)
    {
        if (weapon == null)
            return false;

        // The comparison uses >=, so the minimum itself passes: with minLev 3, weapons at level 3
        // and above match.
        return weapon.GetEnhanceLev() >= m_iMinLev;
    }
}

public class MagicWeaponFilterController
{
    /// <summary>
    /// Pairs a filter with its direction flag, so the same filter class can either exclude or keep
    /// the weapons it matches.
    /// </summary>
    private class Filter
    {
        public IMagicWeaponFilter f;
        public bool reverse;    //反向处理
    };

    private List<Filter> m_kFilters;
    public MagicWeaponFilterController()
    {
        m_kFilters = new List<Filter>();
    }

    public void AddFilter(IMagicWeaponFilter kWeaponFilter, bool reverse = false)
    {
        Filter f = new Filter();
        f.f = kWeaponFilter;
        f.reverse = reverse;
        m_kFilters.Add(f);
    }

    public void Clear()
    {
        m_kFilters.Clear();
    }

    /// <summary>
    /// Applies the filters in the order they were added, each one removing from the caller's list
    /// in place. Without reverse, a filter removes the weapons it matches. With reverse, it removes
    /// those it does not match, so only matches are kept. Example: a quality filter for 5 added
    /// normally drops every quality-5 weapon; added with reverse, it drops all the others. Each
    /// step only removes items, so the order of the filters does not change the final contents.
    /// </summary>
    public void Run(List<MagicWeapon> kWeapons)
    {
        foreach (var f in m_kFilters)
        {
            if (f.reverse)
            {
                kWeapons.RemoveAll(w => !f.f.Filter(w));
            }
            else
            {
                kWeapons.RemoveAll(w => f.f.Filter(w));
            }
        }
    }
};

public class MagicWeaponSort
{
    public MagicWeaponSort()
    {
    }

    /// <summary>
    /// A weapon with a formation position (not -1) sorts before one without. When both have a
    /// position, or neither does, the combat-value comparison decides.
    /// </summary>
    int CompareFunc(MagicWeapon w1, MagicWeapon w2)
    {
        if (w1 == null && w2 != null)
            return 0;
        if (w1 == null)
            return -1;
        if (w2 == null)
            return 1;

        int iPos1 = Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponPosition(w1.Guid, false);
        int iPos2 = Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponPosition(w2.Guid, false);
        if (iPos1 != -1 && iPos2 != -1)
        {
        }
        else if (iPos1 != -1)
        {
            return -1;
        }
        else if (iPos2 != -1)
        {
            return 1;
        }

        return CompareZhanliFunc(w1, w2);
    }

    /// <summary>
    /// Orders higher combat totals first. For each weapon, its position leads to a formation chief
    /// card. The chief's CSV id, or 0 when there is no such card, goes with the weapon's FormulaID
    /// into GetAddAttrsWithOutEnhance. Of its three outputs, only the percent value enters the
    /// total.
    /// </summary>
    int CompareZhanliFunc(MagicWeapon w1, MagicWeapon w2)
    {
        if (w1 == null && w2 != null)
            return 0;
        if (w1 == null)
            return -1;
        if (w2 == null)
            return 1;

        //战力排序

        int iPos = Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponPosition(w1.Guid, false);
        //阵法加成
        int chiefGUID = SYSBuduiSystem.GetChiefGUID(iPos);
        var chief = Singleton<SYSCardSystem>.Instance().FindOneCard(chiefGUID);
        float incPercentAddExceptEnhance = 0;
        int incEnhanceLevelAddExceptEnhance = 0;
        int incEnhanceAddExceptEnhance = 0;
        Singleton<SYSMagicWeapon>.Instance().GetAddAttrsWithOutEnhance(chief != null ? chief.GetCsvId() : 0, w1.FormulaID,
            out incPercentAddExceptEnhance, out incEnhanceLevelAddExceptEnhance, out incEnhanceAddExceptEnhance);
        //计算兵符总属性 
        float zhanli1 = 0;
        // Sums three attribute slots. Each adds the base attribute i, the percent bonus truncated
        // to int, and the enhance value for attribute i+1 at the weapon's enhance level. Base
        // slots start at 0, while enhance attributes start at 1. Example: bonus 2.7 with
        // base/enhance pairs (10,4), (20,0) and (5,1) gives 16 + 22 + 8 = 46.
        for (int i = 0;i < 3;++i)
        {
            zhanli1 += w1.GetBaseAttr(i) + (int)incPercentAddExceptEnhance + Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(w1.GetWeaponType(), i + 1, w1.GetEnhanceLev());
        }

        // The second weapon goes through the same chief lookup and sum as the first. The out
        // variables are reset before the call so that nothing carries over from w1.
        iPos = Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponPosition(w2.Guid, false);
        //阵法加成
        chiefGUID = SYSBuduiSystem.GetChiefGUID(iPos);
        chief = Singleton<SYSCardSystem>.Instance().FindOneCard(chiefGUID);
        incPercentAddExceptEnhance = 0;
        incEnhanceLevelAddExceptEnhance = 0;
        incEnhanceAddExceptEnhance = 0;
        Singleton<SYSMagicWeapon>.Instance().GetAddAttrsWithOutEnhance(chief != null ? chief.GetCsvId() : 0, w2.FormulaID,
            out incPercentAddExceptEnhance, out incEnhanceLevelAddExceptEnhance, out incEnhanceAddExceptEnhance);
        //计算兵符总属性 
        float zhanli2 = 0;
        for (int i = 0; i < 3; ++i)
        {
            zhanli2 += w2.GetBaseAttr(i) + (int)incPercentAddExceptEnhance + Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(w2.GetWeaponType(), i + 1, w2.GetEnhanceLev());
        }

        // The result is positive when w2 has the higher total, so ascending Sort puts stronger
        // weapons first. The difference is truncated toward zero, so totals less than 1 apart,
        // such as 46.0 and 46.5, compare as equal.
        return (int)(zhanli2 - zhanli1);
    }

    /// <summary>
    /// 排序
    /// </summary>
    public void Sort(List<MagicWeapon> kWeapons, bool bReverse)
    {
        // List.Sort is not stable, so weapons that compare equal may land in any relative order.
        // bReverse then flips the whole result, which puts unpositioned, weaker weapons first.
        kWeapons.Sort(CompareFunc);
        if (bReverse)
            kWeapons.Reverse();
    }

    /// <summary>
    /// 战力排序
    /// </summary>
    public void SortZhanli(List<MagicWeapon> kWeapons, bool bReverse)
    {
        // Ignores formation position and orders by combat total alone, highest first unless
        // bReverse flips it.
        kWeapons.Sort(CompareZhanliFunc);
        if (bReverse)
            kWeapons.Reverse();
    }
};

public class SYSAdventureSystem : Singleton<SYSAdventureSystem>
{
    /// <summary>
    /// Registers five game-message listeners and two network handlers when the singleton is
    /// created. The finalizer removes the five message listeners.
    /// </summary>
    public SYSAdventureSystem()
    {
        MessageHelper.AddListener<int>(MessageName.MN_StoryFinishMsgSend, CheckTaskAdventure);
        MessageHelper.AddListener<ELevel>(MessageName.MN_SceneChanged, OnSceneChanged);
        MessageHelper.AddListener<FULLSCREENUI>(MessageName.MN_CurrentFullscreenUIChanged, OnUIChanged);
        MessageHelper.AddListener<SCAdventureResult>(MessageName.MN_FinishedAdventure, OnAdventureFinish);
        MessageHelper.AddListener<bool>(MessageName.MN_StoryTypeChanged, OnStoryTypeChange);

        // SC_ADVENTURE_RESULT queues a result for display. SC_TIME_ADVENTURE restarts the clock
        // for timed adventures.
        MessageDispatcher.GameMsgFunc fp = OnRecieve_SCAdventureResult;
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_ADVENTURE_RESULT, fp);

        fp = OnTimeAdventureInit;
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_TIME_ADVENTURE, fp);
    }

    ~SYSAdventureSystem()
    {
        MessageHelper.RemoveListener<int>(MessageName.MN_StoryFinishMsgSend, CheckTaskAdventure);
        MessageHelper.RemoveListener<ELevel>(MessageName.MN_SceneChanged, OnSceneChanged);
        MessageHelper.RemoveListener<FULLSCREENUI>(MessageName.MN_CurrentFullscreenUIChanged, OnUIChanged);
        MessageHelper.RemoveListener<SCAdventureResult>(MessageName.MN_FinishedAdventure, OnAdventureFinish);
        MessageHelper.RemoveListener<bool>(MessageName.MN_StoryTypeChanged, OnStoryTypeChange);
    }

    public class TimeAdventureInfo
    {
        public float fTriigerTime;
        public int nAdventureID;
    }

    public static int INVALID_ADVENTURE_ID = -1;

    //Adventure是否正在播放
    private bool m_bIsAdventureRunning = false;

    //是否正在剧情对话中
    private bool m_bIsTalking = false;

    /// <summary>
    /// Results received from the server and not yet finished. The last entry is always the next one
    /// shown.
    /// </summary>
    private List<SCAdventureResult> m_kAdventureResultList = new List<SCAdventureResult>();

    //当前正在播放的Adventure
    private SCAdventureResult m_kRunningResult = null;

    // 下面是为了避免一次收到多条相同类型但ID不同的Adventure消息，加一层缓冲
    private Dictionary<int, bool> m_kSendCardId = new Dictionary<int, bool>();
    /// <summary>
    /// Seconds of frame time collected since the last timed-adventure check. It resets once it
    /// reaches 3.
    /// </summary>
    private float m_kTime = 0;
    /// <summary>
    /// Trigger value of the force adventure requested last. Force adventures whose trigger is at or
    /// below it are not requested again.
    /// </summary>
    private int nSendTopForce = -1;

    /// <summary>
    /// Last seen dirty flags of the card system and of the reserved player data. When either
    /// differs from the live value, the matching scan runs again.
    /// </summary>
    private int m_nCardDirtyflag;
    private int m_nReservedDirtyflag;

    //限时奇遇
    private float m_fEnterTime = 0.0f;
    /// <summary>
    /// Indices into the archive's timed-adventure list that have been requested since the last
    /// SC_TIME_ADVENTURE.
    /// </summary>
    private List<int> m_kSendIndex = new List<int>();

    /// <summary>
    /// Tries to show a queued result first, then checks whether new adventure requests should go
    /// out.
    /// </summary>
    public void Update()
    {
        CheckAdventureRun();

        CheckAdventureRequest();
    }

    /// <summary>
    /// Starts a queued result only when every gate passes. Something must be queued, the main UI
    /// open, no dialog UI open, the scene a city, nothing already running and no story talk in
    /// progress. It takes the most recently received result, marks it running and hands it to
    /// UIAdventure. The running flag stays set until MN_FinishedAdventure arrives.
    /// </summary>
    private void CheckAdventureRun()
    {
        if (m_kAdventureResultList.Count == 0)
            return;

        if (Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_MAIN) == false)
            return;

        if (Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_Dialog) == true)
            return;

        ELevel eLevel = Game.Instance().GetCurScene();
        //不是城池场景
        if (Singleton<SYSSceneHelp>.Instance().GetPlayerSceneType((int)eLevel) != EPlayerSceneType.PST_City)
            return;

        if (m_bIsAdventureRunning == true)
            return;

        if (m_bIsTalking == true)
            return;

        m_bIsAdventureRunning = true;
        Debug.Log("adventure run");
        m_kRunningResult = m_kAdventureResultList[m_kAdventureResultList.Count - 1];
        Singleton<UIManager>.Instance().ShowAdventureUI().GetComponent<UIAdventure>().RunAdventure(m_kRunningResult);
    }

    /// <summary>
    /// Nothing is checked until the adventure archive exists. Timed adventures are polled every 3
    /// seconds. Card and force adventures are scanned again only when their dirty flags change, and
    /// the new flag is stored after the scan.
    /// </summary>
    private void CheckAdventureRequest()
    {
        SCAdventureArchive kSCAdventureArchive = PlayerData.Instance().GetDataObject<SCAdventureArchive>(DataTypeIndex.DTI_Adventure);
        if (kSCAdventureArchive == null)
            return;

        // At 60 frames per second this adds about 0.0167 per frame, so the timed check runs
        // roughly every 180 frames.
        m_kTime += Time.deltaTime;
        if (m_kTime >= 3)
        {
            CheckTimeAdventure();
            m_kTime = 0;
        }

        if (m_nCardDirtyflag != Singleton<SYSCardSystem>.Instance().GetDirtyFlag())
        {
            CheckCardAdventure();
            m_nCardDirtyflag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();
        }

        if (m_nReservedDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Reserved))
        {
            CheckForceAdventure();
            m_nReservedDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Reserved);
        }
    }

    /// <summary>
    /// A scene or UI change may open the gates checked in CheckAdventureRun, so both handlers retry
    /// it.
    /// </summary>
    private void OnSceneChanged(ELevel eLevel)
    {
        CheckAdventureRun();
    }

    private void OnUIChanged(FULLSCREENUI eFullscreenUI)
    {
        CheckAdventureRun();
    }

    /// <summary>
    /// While a talk is running, this flag alone blocks new displays. When the talk ends, a queued
    /// result may start at once.
    /// </summary>
    private void OnStoryTypeChange(bool bIsTalking)
    {
        m_bIsTalking = bIsTalking;
        if (bIsTalking == true)
            return;

        CheckAdventureRun();
    }

    /// <summary>
    /// Removes the entry CheckAdventureRun started, then tries to play the next.
    /// </summary>
    private void OnAdventureFinish(SCAdventureResult kAdventureResult)
    {
        m_kAdventureResultList.Remove(m_kRunningResult);
        m_kRunningResult = null;
        // The running flag is cleared before CheckAdventureRun is called, so the next queued
        // result can start within the same call. The kAdventureResult argument is not read.
        m_bIsAdventureRunning = false;
        CheckAdventureRun();
    }

    /// <summary>
    /// Sends one request for each card-triggered adventure whose card is collected but whose bit in
    /// arrCardAdventureFlag, indexed by card id, is still clear. m_kSendCardId records the
    /// adventure id, so later dirty-flag changes do not send again before the server sets the bit.
    /// Entries are never removed from it here.
    /// </summary>
    private void CheckCardAdventure()
    {
        foreach (KeyValuePair<int, CSVAdventure.Item> kCSVAdvItem in CSVAdventure.Instance().m_kItems)
        {
            ETrigerType eTrigerType = (ETrigerType)kCSVAdvItem.Value.nTriggerType;

            if (eTrigerType != ETrigerType.TT_Card)
                continue;

            SYSCardSystem kSYSCardSystem = Singleton<SYSCardSystem>.Instance();
            int iCardID = kCSVAdvItem.Value.nTriggerValue;

            if (kSYSCardSystem.Collected(iCardID) == true)
            {
                if (BitOperator.GetBitFlag(PlayerData.Instance().GetDataObject<SCAdventureArchive>(DataTypeIndex.DTI_Adventure).arrCardAdventureFlag, kCSVAdvItem.Value.nTriggerValue) == false)
                {
                    //没做过
                    if (m_kSendCardId.ContainsKey(kCSVAdvItem.Key) == false)
                    {
                        SendAdventureRequest(kCSVAdvItem.Key);
                        m_kSendCardId.Add(kCSVAdvItem.Key, true);
                    }
                }
            }
        }
    }

    private void CheckForceAdventure()
    {
        // Reserved value 0 is the figure compared against each force trigger value.
        int iForce = PlayerData.Instance().GetReservedInt32Value(0);

        List<int> kValid = new List<int>();

        foreach (KeyValuePair<int, CSVAdventure.Item> kCSVAdvItem in CSVAdventure.Instance().m_kItems)
        {
            CSVAdventure.Item kCSVAdvItemDetail = kCSVAdvItem.Value;
            ETrigerType eTrigerType = (ETrigerType)kCSVAdvItemDetail.nTriggerType;
            int iTriggerValue = kCSVAdvItemDetail.nTriggerValue;
            int iTopForce = PlayerData.Instance().GetDataObject<SCAdventureArchive>(DataTypeIndex.DTI_Adventure).nTopForceAdventure;
            // An adventure qualifies when the current value has reached its trigger, the archive's
            // top force adventure is below it, and no request at or above it has been sent.
            // Example: value 250, top 100 and last sent -1, with triggers 100, 200 and 300, select
            // only 200.
            if (eTrigerType == ETrigerType.TT_Force && iForce >= iTriggerValue && iTopForce < iTriggerValue && nSendTopForce < iTriggerValue)
            {
                kValid.Add(kCSVAdvItem.Key);
            }
        }

        // ForceAdventureSort orders by trigger value, highest first, so requests go out in that
        // order. nSendTopForce ends as the lowest value sent: triggers 300 and 200 leave it at
        // 200.
        kValid.Sort(ForceAdventureSort);

        foreach (int iID in kValid)
        {
            SendAdventureRequest(iID);
            CSVAdventure.Item kCSVAdvItem = CSVAdventure.Instance().GetItem(iID);
            nSendTopForce = kCSVAdvItem.nTriggerValue;
        }
    }

    /// <summary>
    /// Returns -1 when the front trigger value is larger, and 1 otherwise, including when the two
    /// are equal. Returns 0 if either row is missing.
    /// </summary>
    private static int ForceAdventureSort(int nFront, int nBack)
    {
        CSVAdventure.Item kCSVAdventureFront = CSVAdventure.Instance().GetItem(nFront);
        CSVAdventure.Item kCSVAdventureBack = CSVAdventure.Instance().GetItem(nBack);

        if (kCSVAdventureFront == null || kCSVAdventureBack == null)
        {
            return 0;
        }
        int iValueFront = kCSVAdventureFront.nTriggerValue;
        int iValueBack = kCSVAdventureBack.nTriggerValue;
        if (iValueBack < iValueFront)
        {
            return -1;
        }
        return 1;
    }

    /// <summary>
    /// Walks adventure ids from 1 upward and stops at the first missing id, so only ids contiguous
    /// from 1 are seen. Sends a request for the first task adventure whose trigger equals the
    /// finished story id and is above the archive's top task adventure, then stops.
    /// </summary>
    private void CheckTaskAdventure(int nFinishID)
    {
        int nAdventureID = 1;
        CSVAdventure.Item kCSVAdventureItem = CSVAdventure.Instance().GetItem(nAdventureID);
        SCAdventureArchive kSCAdventureArchive = PlayerData.Instance().GetDataObject<SCAdventureArchive>(DataTypeIndex.DTI_Adventure);

        if (kSCAdventureArchive == null)
        {
            return;
        }

        while (kCSVAdventureItem != null)
        {
            if (kCSVAdventureItem.nTriggerType == (int)ETrigerType.TT_Task
                && nFinishID == kCSVAdventureItem.nTriggerValue
                && kSCAdventureArchive.nTopTaskAdventure < kCSVAdventureItem.nTriggerValue)
            {
                SendAdventureRequest(nAdventureID);
                break;
            }
            nAdventureID++;
            kCSVAdventureItem = CSVAdventure.Instance().GetItem(nAdventureID);
        }
    }


    /// <summary>
    /// Each timed entry is requested once its interval in seconds has passed since the last
    /// SC_TIME_ADVENTURE. With the message at 100 s and an interval of 60, the request goes out on
    /// the first check after 160 s. Entries are tracked by list index, and entries whose adventure
    /// row is missing are skipped.
    /// </summary>
    private void CheckTimeAdventure()
    {
        SCAdventureArchive kSCAdventureArchive = PlayerData.Instance().GetDataObject<SCAdventureArchive>(DataTypeIndex.DTI_Adventure);
        if (kSCAdventureArchive == null)
        {
            return;
        }

        for (int i = 0; i < kSCAdventureArchive.kSCOneTimeAdventure.Count; i++)
        {
            SCAdventureArchive.SCOneTimeAdventure kSCOneTimeAdventure = kSCAdventureArchive.kSCOneTimeAdventure[i];
            if (CSVAdventure.Instance().GetItem(kSCOneTimeAdventure.nAdventureID) == null)
                continue;

            if ((Time.realtimeSinceStartup - m_fEnterTime) > kSCOneTimeAdventure.nInterval
                && m_kSendIndex.Contains(i) == false)
            {
                SendAdventureRequest(kSCOneTimeAdventure.nAdventureID);
                m_kSendIndex.Add(i);
            }
        }
    }

    /// <summary>
    /// Builds a CS_ADVENTURE_REQUEST carrying only the adventure id and sends it. The reply arrives
    /// later through OnRecieve_SCAdventureResult.
    /// </summary>
    private void SendAdventureRequest(int nAdventureID)
    {
        Debug.Log("Send adventure request id = " + nAdventureID);
        CSAdventureRequest adventureRequest = new CSAdventureRequest();
        adventureRequest.prototype = (uint)ProtocolType.CS_ADVENTURE_REQUEST;
        adventureRequest.nAdventureID = nAdventureID;
        Game.Instance().GetNetMsgSender().Send(adventureRequest, ProtocolType.CS_ADVENTURE_REQUEST);
    }

    /// <summary>
    /// Only the arrival time matters; the message body is not read. Clearing m_kSendIndex lets
    /// every timed entry be requested again.
    /// </summary>
    private void OnTimeAdventureInit(int iMsgType, System.IO.MemoryStream kStream)
    {
        m_fEnterTime = Time.realtimeSinceStartup;
        m_kSendIndex.Clear();
    }

    /// <summary>
    /// Deserializes the result, logs each entry of its result list, appends it to the queue and
    /// tries to show it at once.
    /// </summary>
    private void OnRecieve_SCAdventureResult(int iMsgType, System.IO.MemoryStream kStream)
    {
        SCAdventureResult scAdventureResult =
            NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCAdventureResult))
            as SCAdventureResult;

        for (int i = 0; i < scAdventureResult.nAdventureResultList.Count; i++)
            Debug.LogWarning(scAdventureResult.nAdventureResultList[i]);

        Debug.Log("Adventure result id: " + scAdventureResult.nAdventureID);
        m_kAdventureResultList.Add(scAdventureResult);

        CheckAdventureRun();

    }

    /// <summary>
    /// Finds the reward through the adventure's size table. Small and medium rows hold one reward;
    /// big rows hold five, selected by nIndex 1 to 5.
    /// </summary>
    public static String GetShowRewardDesc(int nAdventureID, int nIndex, bool bOriginal)
    {
        String strDesc = String.Empty;
        // These defaults stay in place when no branch sets them. That happens for a size other
        // than the three listed, or for a big index outside 1 to 5.
        ERewardType eRewardType = ERewardType.RT_Card;
        int iRewardValue = 0;

        CSVAdventure.Item kAdventureItem = CSVAdventure.Instance().GetItem(nAdventureID);
        if (kAdventureItem.nSize == (int)EAdventureSizeTpye.AST_Small)
        {
            CSVAdventureSmall.Item kAdventureSmallItem = CSVAdventureSmall.Instance().GetItem(kAdventureItem.nSizeID);
            eRewardType = (ERewardType)kAdventureSmallItem.nRewardType;
            iRewardValue = kAdventureSmallItem.nRewardValue;
        }
        else if (kAdventureItem.nSize == (int)EAdventureSizeTpye.AST_Medium)
        {
            CSVAdventureMedium.Item kAdventureMediumItem = CSVAdventureMedium.Instance().GetItem(kAdventureItem.nSizeID);
            eRewardType = (ERewardType)kAdventureMediumItem.nRewardType;
            iRewardValue = kAdventureMediumItem.nRewardValue;
        }
        else if (kAdventureItem.nSize == (int)EAdventureSizeTpye.AST_Big)
        {
            CSVAdventureBig.Item kAdventureBigItem = CSVAdventureBig.Instance().GetItem(kAdventureItem.nSizeID);

            if (nIndex == 1)
            {
                eRewardType = (ERewardType)kAdventureBigItem.nRewardType1;
                iRewardValue = kAdventureBigItem.nCalcValue1;
            }
            else if (nIndex == 2)
            {
                eRewardType = (ERewardType)kAdventureBigItem.nRewardType2;
                iRewardValue = kAdventureBigItem.nCalcValue2;
            }
            else if (nIndex == 3)
            {
                eRewardType = (ERewardType)kAdventureBigItem.nRewardType3;
                iRewardValue = kAdventureBigItem.nCalcValue3;
            }
            else if (nIndex == 4)
            {
                eRewardType = (ERewardType)kAdventureBigItem.nRewardType4;
                iRewardValue = kAdventureBigItem.nCalcValue4;
            }
            else if (nIndex == 5)
            {
                eRewardType = (ERewardType)kAdventureBigItem.nRewardType5;
                iRewardValue = kAdventureBigItem.nCalcValue5;
            }

        }
        String strPrefix = ConstString.Reward;
        // Card rewards show the card's name, and a missing card row gives an empty string. Every
        // other reward type shows its number.
        if (eRewardType == ERewardType.RT_Card)
        {
            CSVCard.Item kCSVCardItem = CSVCard.Instance().GetItem(iRewardValue);
            if (kCSVCardItem == null)
            {
                strDesc = String.Empty;
            }
            else
            {
                strDesc = String.Format(ConstString.RetFormat, strPrefix, COLOR.ms_colorRed, SYSInfoSystem.Instance().GetResourceName(eRewardType), ConstString.Colon, kCSVCardItem.strName);
            }
        }
        else
        {
            strDesc = String.Format(ConstString.RetFormat, strPrefix, COLOR.ms_colorRed, SYSInfoSystem.Instance().GetResourceName(eRewardType), ConstString.Colon, iRewardValue);
        }

        return strDesc;
    }

    /// <summary>
    /// Returns false for a missing adventure or big row, a non-big adventure, or a reward name
    /// equal to the invalid marker string in config row 0. An nIndex outside 1 to 5 passes every
    /// check and returns true.
    /// </summary>
    public static bool BigAdventureValid(int nAdventureID, int nIndex)
    {
        CSVAdventure.Item kAdventureItem = CSVAdventure.Instance().GetItem(nAdventureID);
        if (kAdventureItem == null)
            return false;

        if (kAdventureItem.nSize != (int)EAdventureSizeTpye.AST_Big)
            return false;

        CSVAdventureBig.Item kAdventureBigItem = CSVAdventureBig.Instance().GetItem(kAdventureItem.nSizeID);
        if (kAdventureBigItem == null)
            return false;

        if (nIndex == 1)
        {
            if (kAdventureBigItem.strRewardName1 == CSVAdventureBigConfig.Instance().GetItem(0).strInvalidString)
                return false;
        }
        else if (nIndex == 2)
        {
            if (kAdventureBigItem.strRewardName2 == CSVAdventureBigConfig.Instance().GetItem(0).strInvalidString)
                return false;
        }
        else if (nIndex == 3)
        {
            if (kAdventureBigItem.strRewardName3 == CSVAdventureBigConfig.Instance().GetItem(0).strInvalidString)
                return false;
        }
        else if (nIndex == 4)
        {
            if (kAdventureBigItem.strRewardName4 == CSVAdventureBigConfig.Instance().GetItem(0).strInvalidString)
                return false;
        }
        else if (nIndex == 5)
        {
            if (kAdventureBigItem.strRewardName5 == CSVAdventureBigConfig.Instance().GetItem(0).strInvalidString)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Makes no null or size checks, so the adventure must exist and map to a big row. An index
    /// outside 1 to 5 gives an empty string.
    /// </summary>
    public static String GetRewardName(int nAdventureID, int nIndex)
    {
        CSVAdventureBig.Item kAdventureBigItem = CSVAdventureBig.Instance().GetItem(CSVAdventure.Instance().GetItem(nAdventureID).nSizeID);
        if (nIndex == 1)
        {
            return kAdventureBigItem.strRewardName1;
        }
        else if (nIndex == 2)
        {
            return kAdventureBigItem.strRewardName2;
        }
        else if (nIndex == 3)
        {
            return kAdventureBigItem.strRewardName3;
        }
        else if (nIndex == 4)
        {
            return kAdventureBigItem.strRewardName4;
        }
        else if (nIndex == 5)
        {
            return kAdventureBigItem.strRewardName5;
        }

        return String.Empty;
    }

    /// <summary>
    /// Uses the same lookup as GetRewardName but returns the message text for slot nIndex.
    /// </summary>
    public static String GetMsgText(int nAdventureID, int nIndex)
    {
        CSVAdventureBig.Item kAdventureBigItem = CSVAdventureBig.Instance().GetItem(CSVAdventure.Instance().GetItem(nAdventureID).nSizeID);
        if (nIndex == 1)
        {
            return kAdventureBigItem.strMsgText1;
        }
        else if (nIndex == 2)
        {
            return kAdventureBigItem.strMsgText2;
        }
        else if (nIndex == 3)
        {
            return kAdventureBigItem.strMsgText3;
        }
        else if (nIndex == 4)
        {
            return kAdventureBigItem.strMsgText4;
        }
        else if (nIndex == 5)
        {
            return kAdventureBigItem.strMsgText5;
        }

        return String.Empty;
    }

    /// <summary>
    /// Uses the same lookup and index rules as GetRewardName, returning the reward description
    /// text.
    /// </summary>
    public static String GetRewardDesc(int nAdventureID, int nIndex)
    {
        CSVAdventureBig.Item kAdventureBigItem = CSVAdventureBig.Instance().GetItem(CSVAdventure.Instance().GetItem(nAdventureID).nSizeID);
        if (nIndex == 1)
        {
            return kAdventureBigItem.strRewardDesc1;
        }
        else if (nIndex == 2)
        {
            return kAdventureBigItem.strRewardDesc2;
        }
        else if (nIndex == 3)
        {
            return kAdventureBigItem.strRewardDesc3;
        }
        else if (nIndex == 4)
        {
            return kAdventureBigItem.strRewardDesc4;
        }
        else if (nIndex == 5)
        {
            return kAdventureBigItem.strRewardDesc5;
        }

        return String.Empty;
    }

    /// <summary>
    /// Expects the adventure row to exist. The value returned is the raw trigger type, which
    /// matches ETrigerType values.
    /// </summary>
    public static int GetAdventureType(int nAdventureID)
    {
        CSVAdventure.Item kAdventureItem = CSVAdventure.Instance().GetItem(nAdventureID);
        return kAdventureItem.nTriggerType;
    }
}

/// <summary>
/// One directed link from m_iCurMapID to m_iTargetMapID. m_iID is the CSVAreaPath row id that holds
/// the entry position.
/// </summary>
public class CAreaPathItem
{
    public int m_iID;
    public int m_iCurMapID;
    public int m_iTargetMapID;
};

/// <summary>
/// Groups every link that leaves a single map. GetEnterID searches outward through these groups.
/// </summary>
public class CMapEnterInfo
{
    public int m_iCurMapID;
    //可以到达的场景
	public List<CAreaPathItem> m_MapPathItemList = new List<CAreaPathItem>();
};

public class SYSAreaPathSystem
{
    /// <summary>
    /// Created on first call to Instance(). The private constructor makes Instance() the only way
    /// to reach it.
    /// </summary>
    static SYSAreaPathSystem ms_kAreaPathSystem = null;

	public int m_kGotoDestMapID;
    public int m_iGotoDestNpcId;
	public List<CAreaPathItem> m_MapPathItemList = new List<CAreaPathItem>();
    public List<CMapEnterInfo> m_MapEnterInfoList = new List<CMapEnterInfo>();
	/// <summary>
	/// Maps visited during the current GetEnterPos search. It is cleared at the start of each
	/// search.
	/// </summary>
	public List<int> m_MapHoldList = new List<int>();

    private SYSAreaPathSystem()
    {
    }

    public static SYSAreaPathSystem Instance()
    {
        if (ms_kAreaPathSystem == null)
        {
            ms_kAreaPathSystem = new SYSAreaPathSystem();
        }

        return ms_kAreaPathSystem;
    }

	//构造数据结构
	public void Init()
	{
		// Reads rows 1 to 99 and stops at the first missing id. The lists are added to here, never
		// cleared.
		for(int i = 1; i < 100; i++)
		{
			CSVAreaPath.Item path = CSVAreaPath.Instance().GetItem(i);
			if(path == null )
				break;
			
			CAreaPathItem ok = new CAreaPathItem();
			ok.m_iID = path.id;
			ok.m_iCurMapID = path.nCurMapID;
			ok.m_iTargetMapID = path.nTargetMapID;   
            m_MapPathItemList.Add(ok);
            AddItemToMapEnterInfo(ok);
		}
	}

	public void Exit()
	{
	}

    /// <summary>
    /// Appends the link to the group for its source map, creating that group the first time the map
    /// is seen. Groups keep the order in which they were first seen.
    /// </summary>
    private void AddItemToMapEnterInfo(CAreaPathItem kPathItem)
    {
        for (int i = 0; i < m_MapEnterInfoList.Count; ++i)
        {
            if (m_MapEnterInfoList[i].m_iCurMapID == kPathItem.m_iCurMapID)
            {
                m_MapEnterInfoList[i].m_MapPathItemList.Add(kPathItem);
                return;
            }
        }
        CMapEnterInfo kCMapEnterInfo = new CMapEnterInfo();
        kCMapEnterInfo.m_iCurMapID = kPathItem.m_iCurMapID;
        kCMapEnterInfo.m_MapPathItemList.Add(kPathItem);
        m_MapEnterInfoList.Add(kCMapEnterInfo);
    }

	//根据graphPath读出来的节点，返回进入人物的位置
	public Vector3 GetEnterPos(int iCurMapID,int iTargetMapID)
	{
		// Clearing the visited list keeps each search separate from the last one. The path id
		// found is the first hop out of iCurMapID toward iTargetMapID, and the result is that
		// row's position; with no route, the origin is returned. Example: with links A→B (id 3)
		// and B→C (id 7), a search from A to C returns row 3's position.
		m_MapHoldList.Clear();
		int iPathItemID = GetEnterID(iCurMapID,iTargetMapID);
        CSVAreaPath.Item kPathItem = CSVAreaPath.Instance().GetItem(iPathItemID);
        if (kPathItem == null)
        {
            return new Vector3(0, 0, 0);
        }
        Vector3 kPos = new Vector3(kPathItem.fX, kPathItem.fY, kPathItem.fZ);

		return kPos;
	}

	/// <summary>
	/// Depth-first search. A direct link from the current map to the target wins. Otherwise the map
	/// is marked visited and each outgoing link is tried in order, returning the id of the first
	/// link whose onward search succeeds. A map already visited is skipped, which stops cycles such
	/// as A→B→A.
	/// </summary>
	private int GetEnterID(int iCurMapID, int iTargetMapID)
	{
		for(int i = 0; i < m_MapEnterInfoList.Count; ++i)
		{
			if(m_MapEnterInfoList[i].m_iCurMapID == iCurMapID)
			{
				int iEnterID = GetEnterID(m_MapEnterInfoList[i], iTargetMapID);
				if(iEnterID >= 0)
				{
					return iEnterID;
				}
				else
				{
					if(IsHoldMap(iCurMapID) == false)
					{
						m_MapHoldList.Add(iCurMapID);
					}
					else
					{
						continue;
					}
					List<CAreaPathItem> kPathItemList = m_MapEnterInfoList[i].m_MapPathItemList;
					for(int j = 0; j < kPathItemList.Count; ++j)
					{
						int iNextMapID = kPathItemList[j].m_iTargetMapID;
						int iEnterID1 = GetEnterID(iNextMapID, iTargetMapID);
						if(iEnterID1 > 0)
						{
							return kPathItemList[j].m_iID;
						}		
					}				
				}
			}
		}

		return -1;
	}

	/// <summary>
	/// Returns the id of the first link that goes from this map straight to the target, or -1 if
	/// there is none.
	/// </summary>
	private int GetEnterID(CMapEnterInfo m_kInfo, int iTargetMapID)
	{
		for(int i=0; i<m_kInfo.m_MapPathItemList.Count; ++i)
		{
			if(m_kInfo.m_MapPathItemList[i].m_iTargetMapID == iTargetMapID)
			{
				return m_kInfo.m_MapPathItemList[i].m_iID;
			}
		}
		return -1;
	}

	/// <summary>
	/// A linear scan of the maps visited in the current search.
	/// </summary>
	private bool IsHoldMap(int iMapID)
	{
		for(int i=0; i< m_MapHoldList.Count; ++i)
		{
			if( m_MapHoldList[i] == iMapID)
			{
				return true;
			}
		}
		return false;
	}
}


/// <summary>
/// Plain data holder with no behaviour. The target name starts as an empty string, not null.
/// </summary>
public class ArenaBattleRecordData
{
    public int m_iID;
    public String m_strTargetName = String.Empty;
    public int m_iRankIndex;
    public int m_iPoint;
    public int m_iTargetPID;
    public int m_iCardSoul;
    public int m_iTicket;
    public int m_iStone1;
    public int m_iStone2;
    public int m_iStone3;
    public int m_iStone4;
};
