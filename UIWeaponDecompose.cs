/*
 * Lists magic weapons for decomposition in a drag panel, shows the total rewards of the current
 * selection, and decomposes them after a confirm dialog. RefreshUI builds the list from
 * SYSMagicWeapon using the quality and type filters. It reruns when the panel is enabled, once
 * both filter lists have been set, or when the magic weapon dirty flag changes. Update recomputes
 * the description, card soul and blood totals every frame. Confirming sends the selected weapons'
 * Guids to SYSMagicWeapon.Decompose, and the dirty-flag check refreshes the list once that data
 * changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 神兵 分解处理类
/// </summary>
public class UIWeaponDecompose : MonoBehaviour 
{
    public UILabel m_kDesc;              //描述
    public UILabel m_kGetCardSoul;       //获得卡魂
    public UILabel m_kGetBlood;          //获得精血

    public GameObject m_kBtnFilter;      //筛选
    public GameObject m_kBtnConfirm;     //确定
    public GameObject m_kBtnAll;         //全选
    public GameObject m_kBtnCancel;      //取消

    public GameObject m_kFiterPanel;     //筛选面板

    public UT_UIDragPanel m_kUIDragPanel;    
   
    /// <summary>
    /// Set separately by SetQualityFilterList and SetTypeFilterList. Update refreshes only when
    /// both are set, then clears both.
    /// </summary>
    private bool fQualityFlag = false;
    private bool fTypeFlag = false;

    private List<int> m_kQualityList = new List<int>();
    private List<int> m_kTypeList = new List<int>();

    /// <summary>
    /// Last seen magic weapon dirty flag; a different value in Update means the weapon data
    /// changed.
    /// </summary>
    private int m_nDecFlag;

    void Awake()
    {
        m_nDecFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
        // Gives the drag panel the object from SYSMagicWeapon.GetUIWeapon to use for its entries.
        m_kUIDragPanel.m_kCloneItem = SYSMagicWeapon.GetUIWeapon();
        InitUI();
    }

    //初始化UI
    void InitUI()
    {
        UIEventListener.Get(m_kBtnFilter).onClick += OnShowFilter;
        UIEventListener.Get(m_kBtnConfirm).onClick += OnDecompose;
        UIEventListener.Get(m_kBtnCancel).onClick += OnClose;
    }

    void OnEnable()
    {
        RefreshUI();
    }

    public void SetFilter(List<int> nQualityList, List<int> nTypeList)
    {
        // Stores the given lists and sets both flags, so the next Update rebuilds the list.
        m_kQualityList = nQualityList;
        m_kTypeList = nTypeList;
        fQualityFlag = true;
        fTypeFlag = true;
    }

    void Update()
    {
        if (fQualityFlag && fTypeFlag)
        {
            RefreshUI();
            fQualityFlag = false;
            fTypeFlag = false;
        }

        // Totals are recomputed every frame from the current selection.
        m_kDesc.text = UTF8String.GetWeaponDecomposeDesc(m_kUIDragPanel.GetSelected().Count);
        m_kGetCardSoul.text = calcCardSoul().ToString();
        m_kGetBlood.text = calcBlood().ToString();

        if(m_nDecFlag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon))
        {
            m_nDecFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
            RefreshUI();
        }
    }

    //获取选中神兵
    List<MagicWeapon> GetSelectWeapon()
    {
        List<MagicWeapon> kResult = new List<MagicWeapon>();

        UIMagicWeapon.UIMagicWeapnonData kUIData = null;
        foreach (object kSelect in m_kUIDragPanel.GetSelected())
        {
            // Selected entries are the UIMagicWeapnonData objects built in RefreshUI, so each one
            // yields its weapon.
            kUIData = kSelect as UIMagicWeapon.UIMagicWeapnonData;
            kResult.Add(kUIData.mg);
        }

        return kResult;
    }

    //计算卡魂
    int calcCardSoul()
    {
        int nResult = 0;

        List<MagicWeapon> kResult = GetSelectWeapon();
        foreach (MagicWeapon kItem in kResult)
        {
            if (kItem == null)
            {
                // A null weapon ends the loop, so selected weapons after it are left out of the
                // sum.
                break;
            }

            CSVMagicWeapon.Item kCsvItem = CSVMagicWeapon.Instance().GetItem(kItem.CsvID);
            if(kCsvItem != null)
            {
                nResult += Singleton<SYSMagicWeapon>.Instance().CalcBaseExpByQuality(kCsvItem.nQuality);
            }
        }

        // Adds the base exp for each weapon's quality, then scales by the decomposition exp rate,
        // truncating toward zero. For example, 100 + 250 at rate 0.8 gives 280.
        return (int)(nResult * Singleton<SYSMagicWeapon>.Instance().m_mwConfig.fDecomposeExpRate);
    }

    //计算精血
    int calcBlood()
    {
        int nResult = 0;

        List<MagicWeapon> kResult = GetSelectWeapon();
        foreach (MagicWeapon kItem in kResult)
        {
            if (kItem == null)
            {
                break;
            }

            int nEnhanceLev = kItem.GetEnhanceLev();
            // Adds the blood cost of every enhance level from 1 up to the weapon's level. For
            // example, level 3 sums the costs of levels 1, 2 and 3, and a weapon at level 0 adds
            // nothing.
            for (int nLevel = 1; nLevel < nEnhanceLev + 1; nLevel++)        //等于解除属性的消耗和
            { 
                CSVMagicWeaponEnhance.Item kResItem = CSVMagicWeaponEnhance.Instance().GetItem(nLevel);
                if (kResItem == null)
                {
                    // A missing level row stops the sum for that weapon only; the next weapon is
                    // still counted.
                    break;
                }

                nResult += kResItem.nCostBlood;
            }
        }

        // Uses the same truncating cast as the card soul total, but with the blood rate.
        return (int)(nResult * Singleton<SYSMagicWeapon>.Instance().m_mwConfig.fDecompseBloodRate);
    }

    //刷新UI
    void RefreshUI()
    {
        List<MagicWeapon> mw = new List<MagicWeapon>();
        mw.AddRange(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Values);
        // With no filters set, only the troop filter runs and the list is sorted with true.
        // Otherwise the quality and type filters join it, and the sort with false is followed by a
        // reversal.
        if (m_kQualityList.Count == 0 && m_kTypeList.Count == 0)
        {
            MagicWeaponFilterController filter = new MagicWeaponFilterController();
            filter.AddFilter(new MagicWeaponTroopFilter(), false);
            filter.Run(mw);
            MagicWeaponSort sort = new MagicWeaponSort();
            sort.Sort(mw, true);
        }
        else
        {
            MagicWeaponFilterController filter = new MagicWeaponFilterController();
            if (m_kQualityList.Count != 0)
            {
                int nSize = m_kQualityList.Count;
                // The filters take arrays, so the list is copied element by element.
                int[] nQuality = new int[nSize];

                for (int i = 0; i < m_kQualityList.Count; i++)
                {
                    nQuality[i] = m_kQualityList[i];
                }

                filter.AddFilter(new MagicWeaponQualityFilter(nQuality), true);
            }
            if (m_kTypeList.Count != 0)
            {
                int nSize = m_kTypeList.Count;
                int[] nType = new int[nSize];
                for (int i = 0; i < m_kTypeList.Count; i++)
                {
                    nType[i] = m_kTypeList[i];
                }

                filter.AddFilter(new MagicWeaponTypeFilter(nType), true);
            }
            filter.AddFilter(new MagicWeaponTroopFilter(), false);
            filter.Run(mw);
            MagicWeaponSort sort = new MagicWeaponSort();
            sort.Sort(mw, false);
            mw.Reverse();
        }

        List<object> lists = new List<object>();
        foreach (MagicWeapon mgs in mw)
        {
            // Each entry wraps the weapon and its csv id; GetSelectWeapon later unwraps them.
            UIMagicWeapon.UIMagicWeapnonData uimwdata = new UIMagicWeapon.UIMagicWeapnonData();
            uimwdata.mg = mgs;
            uimwdata.csvid = mgs.CsvID;
            lists.Add(uimwdata);
        }
        m_kUIDragPanel.SetData(lists);

    }
    
    //-------------事件----------------
    //显示筛选框
    void OnShowFilter(GameObject kGo)
    {
        m_kFiterPanel.SetActive(true);
    }

    //设置等级筛选列表
    public void SetQualityFilterList(List<int> kQualityList)
    {
        m_kQualityList = kQualityList;
        fQualityFlag = true;
    }

    //设置类型筛选列表
    public void SetTypeFilterList(List<int> kTypeList)
    {
        m_kTypeList = kTypeList;
        fTypeFlag = true;
    }

    //关闭事件
    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
        // After hiding, asks this object and its parents to run any RefreshUI method they have.
        SendMessageUpwards("RefreshUI");
    }

    void OnDecompose(GameObject kGo)
    {
        if (m_kUIDragPanel.GetSelected().Count == 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Weapon_PlsSelectOneWeapon);
            return;
        }

        List<MagicWeapon> kResult = GetSelectWeapon();

        int nCount = 0;     //选中红以上神兵总数
        foreach (MagicWeapon kWeapon in kResult)
        {
            // Counts weapons of quality 4 or higher. If there are any, the dialog shows that count
            // in red instead of the plain decompose check.
            if (kWeapon.GetQuality() >= 4)
            {
                nCount++;
            }
        }

        string kAsk = string.Empty;

        if(nCount == 0)
        {
            kAsk = ConstString.UI_Card_DecomposeCheck;
        }
        else
        {
            kAsk = string.Format(ConstString.UI_Weapon_DecomposeDesc, UT_UIHelper.AddColor(nCount.ToString(), "[FF0000]"));
        }

        GameObject kMsgBox = Singleton<UIManager>.Instance().ShowConfirmAskUI(kAsk);
        // Moves the dialog one unit toward negative z from where ShowConfirmAskUI placed it.
        kMsgBox.transform.localPosition += new Vector3(0f, 0f, -1f);
        // Confirm and cancel handlers are added to the new dialog's events each time OnDecompose
        // runs.
        kMsgBox.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnDecomposeConfirm;
        kMsgBox.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        
    }
    
    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    void OnDecomposeConfirm()
    {
        List<int> kGuid = new List<int>();
        // Reads the selection again at confirm time, so the Guids match what is selected when the
        // player accepts.
        foreach (MagicWeapon kItem in GetSelectWeapon())
        {
            kGuid.Add(kItem.Guid);
        }

        Singleton<SYSMagicWeapon>.Instance().Decompose(kGuid);
    }
}
