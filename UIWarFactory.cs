/*
 * Lists the owned equipment of one type as a scrolling list and shows how many more of that type
 * may still be deployed. Start caches the board's assets, wires the buttons, loads per-type limits
 * for the value GetMaxZhanli returns and selects the first type. Each type change hides the tip,
 * closes the type panel and rebuilds the list in RefreshUI. Rows are pooled clones of the m_kItem
 * template, each given its equipment and the number of deploy entries using that type ID.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;
using System;

/// <summary>
///兵种工厂界面
/// </summary>

public class UIWarFactory : MonoBehaviour
{
    //按钮
    public GameObject m_kBtnSelectType;
    public GameObject m_kBtnInfo;
    
    //类型展现
    public GameObject m_kPanelType;
    /// <summary>
    /// Type buttons in order: entries 0, 1 and 2 select EET_XJ, EET_JG and EET_JM. Start selects
    /// entry 0, so the list needs at least one entry.
    /// </summary>
    public List<GameObject> m_kBtnList = new List<GameObject>();

    //弹出面板
    public UILabel m_kLabCurType;
    public UILabel m_kLabCurCount;

    //发布机
    public UIWarFactoryItem m_kItem;
    public UIGrid m_kGrid;
    public SpringPanel m_kSpring;

    //tips
    public UILabel m_kLabTipDesc;
    public UISprite m_kSprTipBg;
    public GameObject m_kObjTip;

    public UIBuzhenMain m_kMain;

    public GameObject m_kBtnClose;
    public GameObject m_kMainUI;

    private EEquipmentType m_nType;
    /// <summary>
    /// Row pool: it only grows, and rows past the current count are hidden rather than destroyed.
    /// </summary>
    private List<UIWarFactoryItem> m_kItemList = new List<UIWarFactoryItem>();

    /// <summary>
    /// X offset of the row whose tip is showing, -1 when none; SelectTip compares against it to
    /// toggle.
    /// </summary>
    private float m_nDefaultPos = -1;

    /// <summary>
    /// Deploys still allowed for the current type, never below 0 once RefreshUI has run.
    /// </summary>
    private int m_nLimitCount;

    //请求的兵种
    private EquipmentAsset m_kEquipmentAsset;

    private EquipmentDeployAsset m_kEquipmentDeployAsset;

    //兵种上限
    private List<int> m_kLimitCountList = new List<int>();

    void Start()
    {
        m_kEquipmentAsset = m_kMain.GetEquipmentAsset();
        m_kEquipmentDeployAsset = m_kMain.GetEquipmentDeploy();

        UIEventListener.Get(m_kBtnSelectType).onClick += OnSelectType;
        UIEventListener.Get(m_kBtnInfo).onClick += OnShowInfo;

        for (int i = 0; i < m_kBtnList.Count; i++)
        {
            UIEventListener.Get(m_kBtnList[i]).onClick += OnChangeType;
        }
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;

        InitData();

        OnChangeType(m_kBtnList[0]);
    }

    //初始化一些数据
    private void InitData()
    {
        //读取配置文件
        int zhanli = SYSInfoSystem.Instance().GetMaxZhanli();
        // Per-type limits indexed by type value minus 1; RefreshUI reads indices 0 to 3.
        m_kLimitCountList = Singleton<SYSBuduiSystem>.Instance().GetLimitCountList(zhanli);
    }

    void OnEnable()
    {
        m_kEquipmentAsset = m_kMain.GetEquipmentAsset();
    }

    /// <summary>
    /// Forwards the chosen UI position and equipment id to the board and closes this panel.
    /// </summary>
    public void OnSetItem(Vector3 vec,int nId)
    {
        m_kMain.SetWarItem(vec,nId);
        gameObject.SetActive(false);
    }

    void OnChangeType(GameObject kGo)
    {
        // Clears the tip and its toggle state before switching types.
        SelectTip(string.Empty, 0);
        if (kGo == m_kBtnList[0])
        {
            m_nType = EEquipmentType.EET_XJ;
        }
        else if (kGo == m_kBtnList[1])
        {
            m_nType = EEquipmentType.EET_JG;
        }
        else if (kGo == m_kBtnList[2])
        {
            m_nType = EEquipmentType.EET_JM;
        }
        m_kPanelType.SetActive(false);
        m_nDefaultPos = -1;
        RefreshUI();
    }

    void OnShowInfo(GameObject kGo)
    {
        GameObject kObj = Singleton<UIManager>.Instance().ShowTip();
        if (kObj == null)
        {
            return;
        }
        UITip uiTip = kObj.GetComponent<UITip>();
        if (uiTip == null)
        {
            return;
        }
        uiTip.SetEquipment();
    }

    void OnSelectType(GameObject kGo)
    {
        m_kPanelType.SetActive(!m_kPanelType.activeSelf);
    }

    public int GetLimitCount()
    {
        return m_nLimitCount;
    }

    public void RefreshUI()
    {
        m_kLabCurType.text = SYSInfoSystem.Instance().GetEquipmentNameByType((int)m_nType);
        // Type values 1 to 4 map to limit indices 0 to 3, and anything else, or a missing list,
        // gives 0. Each deploy entry whose base type's level row has the current type then uses up
        // one. A limit of 3 with two such entries shows (1).
        if ((int)m_nType -1 < 0 || (int)m_nType -1  > 3 || m_kLimitCountList == null)
            m_nLimitCount = 0;
        else
            m_nLimitCount = m_kLimitCountList[((int)m_nType-1)];
        m_kEquipmentDeployAsset = m_kMain.GetEquipmentDeploy();
        if (m_kEquipmentDeployAsset != null && m_kEquipmentDeployAsset.DeployData != null)
        {
            for (int i = 0; i < m_kEquipmentDeployAsset.DeployData.Count; i++)
            {
                
                int nUpID = m_kEquipmentDeployAsset.DeployData[i].EquipmentTypeID;
                //获取装备
                int nBaseId = Singleton<SYSBuduiSystem>.Instance().GetBaseTypeById(nUpID);
                CSVEquipmentLevelInfo.Item kUpEquip = CSVEquipmentLevelInfo.Instance().GetItem(nBaseId);
                if (kUpEquip == null)
                {
                    continue;
                }
                if (kUpEquip.nType == (int)m_nType)
                {
                    m_nLimitCount -= 1;
                }
            }
        }
        if (m_nLimitCount < 0)
        {
            m_nLimitCount = 0;
        }
        m_kLabCurCount.text = "(" + m_nLimitCount.ToString() + ")";

 

        m_kItem.gameObject.SetActive(false);
        List<EquipmentAssetData> dUID = m_kMain.GetEquipmentByType((int)m_nType);
        m_kEquipmentDeployAsset = m_kMain.GetEquipmentDeploy();
        int nCount;

        if (dUID == null)
        {
            nCount = 0;
        }
        else
        {
            nCount = dUID.Count;
        }
        
        int nSize = m_kItemList.Count;

        // Clones only the shortfall: with 2 pooled rows and 5 items, 3 are added. A failed clone
        // returns before the list is filled.
        if (nCount > m_kItemList.Count)
        {
            for (int i = 0; i < nCount - nSize; i++)
            {
                GameObject kItemObj = NGUITools.AddChild(m_kGrid.gameObject, m_kItem.gameObject);
                if (kItemObj == null)
                {
                    return;
                }
                UIWarFactoryItem script = kItemObj.GetComponent<UIWarFactoryItem>();
                if (script == null)
                {
                    return;
                }
                m_kItemList.Add(script);
            }
        }
        HideAllItem();
        for (int i = 0; i < nCount; i++)
        {
            if (nCount < 0 || nCount > dUID.Count)
            {
                break;
            }
            // Counts deploy entries that use exactly this equipment's type ID and passes the count
            // to the row with its data.
            int nIndex = 0;
            if (m_kEquipmentDeployAsset != null && m_kEquipmentDeployAsset.DeployData != null)
            {
                for (int j = 0; j < m_kEquipmentDeployAsset.DeployData.Count; j++)
                {
                    
                    if (m_kEquipmentDeployAsset.DeployData[j].EquipmentTypeID == dUID[i].EquipmentTypeID)
                    {
                        nIndex += 1;
                    }
                }
            }

            m_kItemList[i].SetData(dUID[i],nIndex);
        }
        // Asks the grid to lay out the rows again and springs the scroll view back to x 0.
        m_kGrid.repositionNow = true;
        m_kSpring.target.x = 0;
        m_kSpring.enabled = true;
    }

    void HideAllItem()
    {
        for (int i = 0; i < m_kItemList.Count; i++)
        {
            m_kItemList[i].gameObject.SetActive(false);
        }
    }

    public void CloseUI()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows desc in the tip beside the row at offset fx, or hides it when desc is empty or fx
    /// matches the row already shown, so a second call for that row toggles it off. The background
    /// is the label's height plus 30. The tip sits at x = -225 + fx, y = -105, which is x -125 for
    /// fx 100.
    /// </summary>
    public void SelectTip(string desc, float fx = 0)
    {
        if (desc == string.Empty || m_nDefaultPos == fx)
        {
            m_nDefaultPos = -1;
            m_kObjTip.SetActive(false);
            return;
        }

        m_nDefaultPos = fx;
        //tip显示
        m_kLabTipDesc.text = desc;
        float nTmp = m_kLabTipDesc.relativeSize.y * m_kLabTipDesc.transform.localScale.x;
        m_kSprTipBg.transform.localScale = new Vector3(m_kSprTipBg.transform.localScale.x, nTmp + 30, m_kSprTipBg.transform.localScale.z);
        m_kObjTip.transform.localPosition = new Vector3(-225 + fx, -105, 0);       
        m_kObjTip.SetActive(true);
    }

    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
    }

    public void MoveMainUI(Vector3 vec)
    {
        // Moves the main UI panel; GetMainUIPos reads the same local position back.
        m_kMainUI.transform.localPosition = vec;
    }

    public Vector3 GetMainUIPos()
    {
        return m_kMainUI.transform.localPosition;
    }
}
