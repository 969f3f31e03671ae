/*
 * Shows a horizontally scrolling list of defeat guide items with left and right arrows, plus main,
 * resource and strategy sub-panels. Update polls SYSDefeatGuideSystem's dirty flag. When the flag
 * changes, the list is rebuilt from the open guide types, the spring panel moves to the top item
 * and the flag is stored; the arrows refresh every frame. Arrow clicks step from the item nearest
 * the scroll position to its neighbour, and close buttons ask UIManager to close the defeat UI.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDefeatGuide : MonoBehaviour
{
	public bool m_bShowFrontUI = false;
	public GameObject m_kFrontUI = null;
	public SpringPanel m_kSpringPanel = null;
	public GameObject m_kDragPanel = null;
	public GameObject m_kGrid = null;
	public GameObject m_kItemSeed = null;

    public GameObject m_kClose = null;
    public UIDefeatRes m_kRes;
    public GameObject m_kArrowLeft = null;
    public GameObject m_kArrowRight = null;


    public GameObject m_kMainPanel = null;
    public GameObject m_kResPanel = null;
    public GameObject m_kResPanelReturn = null;
    public GameObject m_kResPanelClose = null;
    public GameObject m_kStrategyPanel = null;
    public GameObject m_kStrategyPanelReturn = null;
    public GameObject m_kStrategyPanelClose = null;



    /// <summary>
    /// Starts at -1, so the first Update rebuilds the list unless the system's flag is also -1.
    /// </summary>
    int m_nDefeatShowDirtyflag = -1;

    void Awake()
    {
        // Close buttons on both sub-panels close the defeat UI; their return buttons go back to
        // the main panel.
        UIEventListener.Get(m_kResPanelClose).onClick += onClose;
        UIEventListener.Get(m_kStrategyPanelClose).onClick += onClose;

        UIEventListener.Get(m_kResPanelReturn).onClick += onReturn;
        UIEventListener.Get(m_kStrategyPanelReturn).onClick += onReturn;

        UIEventListener.Get(m_kArrowLeft).onClick += onArrow;
        UIEventListener.Get(m_kArrowRight).onClick += onArrow;
        m_kRes.Init();
    }

    void OnReturn()
    {
        onClose(null);
    }

    /// <summary>
    /// A click from any object other than the two arrows re-centres the current item.
    /// </summary>
    void onArrow(GameObject kGo)
    {
        int nIndex = getCurIndex();
        if (kGo == m_kArrowLeft)
        {
            --nIndex;
        }
        else if (kGo == m_kArrowRight)
        {
            ++nIndex;
        }
        centerToIndex(nIndex);
    }


    void OnEnable()
    {
        // m_kFrontUI follows this panel's enabled state and is switched back on when the panel is
        // destroyed.
        if (m_kFrontUI != null)
        {
            m_kFrontUI.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (m_kFrontUI != null)
        {
            m_kFrontUI.SetActive(false);
        }
    }

    void OnDestroy()
    {
        if (m_kFrontUI != null)
        {
            m_kFrontUI.SetActive(true);
        }
    }

    void Update()
    {
        if (m_nDefeatShowDirtyflag != Singleton<SYSDefeatGuideSystem>.Instance().GetShowDirtyflag())
        {
            refreshUI();
            CenterToType(Singleton<SYSDefeatGuideSystem>.Instance().GetTopItemType());
            m_nDefeatShowDirtyflag = Singleton<SYSDefeatGuideSystem>.Instance().GetShowDirtyflag();
        }
        updateArrow();
    }

    void refreshUI()
    {
        clearItem();
        List<EBattleGuideType> kList = Singleton<SYSDefeatGuideSystem>.Instance().GetDefeatGuideOpenList();
        for (int i = 0; i < kList.Count; ++i)
        {
            GameObject kItemObj = NGUITools.AddChild(m_kGrid, m_kItemSeed);
            kItemObj.SetActive(true);
            kItemObj.GetComponent<UIDefeatGuideItem>().SetGuideType(kList[i]);
            // Items are laid out 447 units apart from x 0, the same step that updateArrow and the
            // centering code rely on.
            kItemObj.transform.localPosition = new Vector3(i * 447f, kItemObj.transform.localPosition.y, kItemObj.transform.localPosition.z);
        }
    }

    void updateArrow()
    {
        int nChildCount = m_kGrid.transform.childCount;
        // The panel's x runs from 0 with the first item centred to -(n-1)*447 with the last. With
        // 3 items that is -894: the right arrow hides below -889 and the left one above -5.
        float fMiddlePos = -((nChildCount - 1) * 447);
        float fX = m_kDragPanel.transform.localPosition.x;
        m_kArrowRight.SetActive(!(fX < fMiddlePos + 5));
        m_kArrowLeft.SetActive(!(fX > -5));
    }

    void clearItem()
    {
        for (int i = 0; i < m_kGrid.transform.childCount; ++i)
        {
            Destroy(m_kGrid.transform.GetChild(i).gameObject);
        }
    }

    void onClose(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseDefeatUI(m_bShowFrontUI);
    }

    void onReturn(GameObject kGo)
    {
        SetMainPanel();
    }

    public void SetMainPanel()
    {
        m_kMainPanel.SetActive(true);
        m_kResPanel.SetActive(false);
        m_kStrategyPanel.SetActive(false);
    }

    public void SetResPanel()
    {
        m_kMainPanel.SetActive(false);
        m_kResPanel.SetActive(true);
        m_kStrategyPanel.SetActive(false);
    }

    public void SetStrategyPanel()
    {
        m_kMainPanel.SetActive(false);
        m_kResPanel.SetActive(false);
        m_kStrategyPanel.SetActive(true);
    }

    void Start()
    {
        UIEventListener.Get(m_kClose).onClick += onClose;
    }

    public void CenterToType(EBattleGuideType eType)
    {
        for (int i = 0; i < m_kGrid.transform.childCount; ++i)
        {
            UIDefeatGuideItem kItem = m_kGrid.transform.GetChild(i).gameObject.GetComponent<UIDefeatGuideItem>();
            if (kItem.GetGuideType() == eType)
            {
                // The target is the item's negated x, so the item lands at the panel's origin;
                // only the first match is used.
                m_kSpringPanel.target = new Vector3(-kItem.transform.localPosition.x, kItem.transform.localPosition.y, kItem.transform.localPosition.z);
                m_kSpringPanel.enabled = true;
                break;
            }
        }
    }

    // 居中到指定物体
    void centerToIndex(int nIndex)
    {
        // Arrow steps past either end are clamped, so clicking left on the first item re-centres
        // it.
        if (nIndex < 0)
        {
            nIndex = 0;
        }
        if (nIndex >= m_kGrid.transform.childCount)
        {
            nIndex = m_kGrid.transform.childCount-1;
        }
        float fX = m_kGrid.transform.GetChild(nIndex).localPosition.x;
        m_kSpringPanel.target.x = -fX;
        m_kSpringPanel.enabled = true;
    }

    int getCurIndex()
    {
        // Finds the item whose x is closest to the negated panel x; with no items it returns 0.
        Vector3 kCurPos = m_kSpringPanel.transform.localPosition;
        float fX = -kCurPos.x;
        int nNearstIndex = 0;
        float fNearstDis = 100000;
        for (int i = 0; i < m_kGrid.transform.childCount; ++i)
        {
            UIDefeatGuideItem kItem = m_kGrid.transform.GetChild(i).gameObject.GetComponent<UIDefeatGuideItem>();
            float fDis = Mathf.Abs(kItem.transform.localPosition.x - fX);
            if (fDis < fNearstDis)
            {
                fNearstDis = fDis;
                nNearstIndex = i;
            }
        }
        return nNearstIndex;
    }
}
