using UnityEngine;

/// <summary>
/// Fief (resource produce) screen. Its six production units are numbered from 1; the value minus
/// one indexes the units of SCResourceProduceAsset.
/// </summary>
public class UIResProduce : MonoBehaviour
{
    public enum EUnitIndex
    {
        EUI_Unit1 = 1,
        EUI_Unit2,
        EUI_Unit3,
        EUI_Unit4,
        EUI_Unit5,
        EUI_Unit6,
    }

    public UIResProduceUnitItem[] m_kUnitItems = new UIResProduceUnitItem[SysResProduce.ms_nMaxUnit];
    public UIResProduceEnemyItem[] m_kEnemyItems = new UIResProduceEnemyItem[0];

    int m_nResDirtyFlag = -1;
    int m_nEnemyDirtyFlag = -1;

    // The unit the confirm box asks about: its index, the level asked for and what it costs.
    int m_nPayIndex;
    int m_nPayLevel;
    int m_nPayMode;
    int m_nPayCost;

    void Start()
    {
        // Each tile shows the unit whose table id is its EUnitIndex value.
        foreach (EUnitIndex unitIndex in System.Enum.GetValues(typeof(EUnitIndex)))
        {
            int index = (int)unitIndex - 1;
            m_kUnitItems[index].Init(index, (int)unitIndex);
        }
        for (int i = 0; i < m_kEnemyItems.Length; i++)
        {
            m_kEnemyItems[i].Init(i);
        }
        MessageHelper.AddListener<int, int>(MessageName.MN_ShowOpenUnitUI, OnShowOpenUnitUI);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int, int>(MessageName.MN_ShowOpenUnitUI, OnShowOpenUnitUI);
    }

    void Update()
    {
        int flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Res);
        if (m_nResDirtyFlag != flag)
        {
            RefreshUnits();
            m_nResDirtyFlag = flag;
        }

        flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Enemy);
        if (m_nEnemyDirtyFlag != flag)
        {
            for (int i = 0; i < m_kEnemyItems.Length; i++)
            {
                m_kEnemyItems[i].UpdateInfo();
            }
            m_nEnemyDirtyFlag = flag;
        }
    }

    void RefreshUnits()
    {
        sanguoprotocol.SCResourceProduceAsset kRPA = PlayerData.Instance().GetDataObject<sanguoprotocol.SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
        if (kRPA == null)
        {
            return;
        }
        for (int i = 0; i < m_kUnitItems.Length && i < kRPA.arrUnit.Count; i++)
        {
            m_kUnitItems[i].SetData(kRPA.arrUnit[i], i);
        }
    }

    /// <summary>
    /// A closed unit asks for level 1 (opening), an open one for the level above its own; the cost
    /// of that level is shown and the request waits for the confirm button.
    /// </summary>
    void OnShowOpenUnitUI(int iIndex, int iID)
    {
        sanguoprotocol.SCResourceProduceAsset kRPA = PlayerData.Instance().GetDataObject<sanguoprotocol.SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
        if (kRPA == null || iIndex < 0 || iIndex >= kRPA.arrUnit.Count)
        {
            return;
        }
        sanguoprotocol.SCResourceProduceAsset.ResUnit rUnit = kRPA.arrUnit[iIndex];
        int iLevel = rUnit.bValid == 0 ? 1 : rUnit.iLevel + 1;
        int nPayMode, nMoney, nCardSoul;
        if (!Singleton<SysResProduce>.Instance().GetUnitUpgradePayInfo(iID, iLevel, out nPayMode, out nMoney, out nCardSoul))
        {
            return;
        }

        m_nPayIndex = iIndex;
        m_nPayLevel = iLevel;
        m_nPayMode = nPayMode;
        // Pay mode 1 pays card soul and 2 money, as the guild's pay types (UIGuildList) name them.
        m_nPayCost = nPayMode == 1 ? nCardSoul : (nPayMode == 2 ? nMoney : 0);

        // The texts take the unit's name, the level asked for and its cost.
        string strText = rUnit.bValid == 0 ? ConstString.UI_RES_PRODUCE_Open_Pay_Info : ConstString.UI_RES_PRODUCE_UplevelInfo;
        string strName = CSVResProductUnit.Instance().GetItem(iID).strName;
        Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(strText, strName, iLevel, m_nPayCost), OnConfirmPay, null);
    }

    void OnConfirmPay()
    {
        if (m_nPayMode == 1 && SYSInfoSystem.Instance().GetCardSoul() < m_nPayCost)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardSoulNotEnough);
            return;
        }
        if (m_nPayMode == 2 && SYSInfoSystem.Instance().GetMoney() < m_nPayCost)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MoneyNotEnough);
            return;
        }

        // The server answers with the resource data, which refreshes the tiles in Update.
        if (m_nPayLevel == 1)
        {
            sanguoprotocol.CSOpenResUnit rqsMessage = new sanguoprotocol.CSOpenResUnit();
            rqsMessage.prototype = (int)sanguoprotocol.ProtocolID.PID_CS_RES_PRODUCE_OPEN_RES_UNIT;
            rqsMessage.unitindex = m_nPayIndex;
            Game.Instance().GetNetMsgSender().Send(rqsMessage, ProtocolType.CS_RES_PRODUCE_OPEN_RES_UNIT);
        }
        else
        {
            sanguoprotocol.CSSetResUnitAttribute rqsMessage = new sanguoprotocol.CSSetResUnitAttribute();
            rqsMessage.prototype = (int)sanguoprotocol.ProtocolID.PID_CS_RES_PRODUCE_SET_RES_UNIT_ATTRIBUTE;
            rqsMessage.unitindex = m_nPayIndex;
            rqsMessage.level = m_nPayLevel;
            Game.Instance().GetNetMsgSender().Send(rqsMessage, ProtocolType.CS_RES_PRODUCE_SET_RES_UNIT_ATTRIBUTE);
        }
    }
}
