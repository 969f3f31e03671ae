/*
 * Shows one card's four stone slots, the player's stone counts, the stone share of three
 * abilities, and the card's light progress. SetCardData stores the guid and calls RefreshUI, which
 * runs the four updaters in turn. Update watches a player-data dirty flag; on any change it
 * replays the effect, then after 1.5 seconds hides it and refreshes with the new data.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICardStone : MonoBehaviour 
{
    /// <summary>
    /// Every array and loop here is sized by this, so the inspector arrays need at least four
    /// entries.
    /// </summary>
    private const int MAX_STONE_TYPE = 4;

    //按钮引用
    public UISiShengShiItem[] m_kStoneBtn = new UISiShengShiItem[MAX_STONE_TYPE];

    //文本引用
    public UILabel[] m_kStoneNum = new UILabel[MAX_STONE_TYPE];
    public UILabel m_kTotalAttr;        //总加成
    public UILabel m_kLight;            //灵力
    public GameObject m_kFx;
    
    //卡牌数据
    private int             m_nGuid     = SYSCardSystem.INVALID_GUID;
    /// <summary>
    /// Snapshot taken when the component is created. Update compares against it and re-stores it
    /// after each change.
    /// </summary>
    private int             m_nSuccessFlag    = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_StoneUpgradeSuccess);

     void Update()
     {
        int nStoneFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_StoneUpgradeSuccess);
        if (m_nSuccessFlag != nStoneFlag)
        {
            StoneUpgradeSuccess();
            m_nSuccessFlag = nStoneFlag;
        }
     }

     /// <summary>
     /// Toggling active and then replaying the animation restarts the effect even if it was still
     /// showing.
     /// </summary>
     void StoneUpgradeSuccess()
     {
         m_kFx.SetActive(false);
         m_kFx.SetActive(true);
         ResourceMgr.ReplayAnimation(m_kFx);
         // Invoked by name string, so StoneUpgradeDelay must keep its name.
         Invoke("StoneUpgradeDelay", 1.5f);
     }

     void StoneUpgradeDelay()
     {
         m_kFx.SetActive(false);
         RefreshUI();
     }

    public void SetCardData(int nGuid)
    {
        m_nGuid = nGuid;
        RefreshUI();
    }

    private void RefreshUI()
    {
        UpdateStoneCount();
        UpdateStoneItems();
        UpdateStoneAbilityDesc();
        UpdateLightDesc();
    }

    private void UpdateStoneCount()
    {
        for (int i = 0; i < MAX_STONE_TYPE; ++i)
        {
            // The count takes only the stone type index, not the card guid.
            m_kStoneNum[i].text = @"x"+SYSCardSystem.Instance().GetStoneCount(i);
        }     
    }

    private void UpdateStoneItems()
    {
        for (int i = 0; i < MAX_STONE_TYPE; ++i)
        {
            m_kStoneBtn[i].SetGuid(m_nGuid, i);
        }
    }

    private void UpdateStoneAbilityDesc()
    {
        // One dictionary is passed by ref to all three calls, and the CBT_Stone entry is read
        // right after each call. A missing entry reads as 0.
        Dictionary<ECardBonusType, int> kDictBonusValue = new Dictionary<ECardBonusType, int>();
        
        int nWuli = 0;
        SYSCardSystem.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Wuli, out nWuli, null, ref kDictBonusValue);
        int nWuliStone = kDictBonusValue.ContainsKey(ECardBonusType.CBT_Stone) ? kDictBonusValue[ECardBonusType.CBT_Stone] : 0;

        int nZhili = 0;
        SYSCardSystem.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhili, out nZhili, null, ref kDictBonusValue);
        int nZhiliStone = kDictBonusValue.ContainsKey(ECardBonusType.CBT_Stone) ? kDictBonusValue[ECardBonusType.CBT_Stone] : 0;

        int nBingli = 0;
        SYSCardSystem.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Bingli, out nBingli, null, ref kDictBonusValue);
        int nBingliStone = kDictBonusValue.ContainsKey(ECardBonusType.CBT_Stone) ? kDictBonusValue[ECardBonusType.CBT_Stone] : 0;

        m_kTotalAttr.text = string.Empty;
        m_kTotalAttr.text += ConstString.Stone_TotalAbilityDesc;
        m_kTotalAttr.text += ConstString.Wuli + "+" + nWuliStone + ", ";
        m_kTotalAttr.text += ConstString.Zhili + "+" + nZhiliStone + ", ";
        m_kTotalAttr.text += ConstString.Bingli + "+" + nBingliStone ;
    }

    private void UpdateLightDesc()
    {
        Card card = SYSCardSystem.Instance().FindOneCard(m_nGuid);
        // A limit of 0 or less shows "MAX"; otherwise the text reads current/limit, for example
        // 120/200.
        if (SYSCardSystem.NextLightLimit(card) <= 0)
        {
            m_kLight.text = ConstString.Stone_Light + "MAX";
        }
        else
        {
            m_kLight.text = ConstString.Stone_Light + SYSCardSystem.CurrentLight(card) + "/" + SYSCardSystem.NextLightLimit(card);
        }
        
    }

}
