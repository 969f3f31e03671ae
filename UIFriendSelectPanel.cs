/*
 * A pooled list of up to 20 UIFriendSelectItem rows. Init must run once before anything else: it
 * clones the item template into the grid, gives each clone its index, hides the template and all
 * clones, and wires the close and OK buttons. Callers then use Reset followed by one AddItem per
 * FriendData to fill rows in order. A row's select button calls SetSelectFriend, which highlights
 * that row and records the player. OK passes the recorded ID to the registered handler and hides
 * the panel.
 */
using UnityEngine;
using sanguoprotocol;

public class UIFriendSelectPanel : MonoBehaviour
{
    #region 私有成员

    /// <summary>
    /// The size of the pool. AddItem ignores records beyond this count.
    /// </summary>
    private const int ms_nMaxReqFriendItemCount = 20;

    public GameObject m_kBtnClose;
    public GameObject m_kBtnOK;

    public bool m_bShowAddBtn;

    /// <summary>
    /// Reset does not clear this. Pressing OK after a refill with no new selection passes the
    /// previous selection, or 0 if nothing was ever selected.
    /// </summary>
    private int m_iSelectPlayerID = 0;

    // 显示，装载
    public GameObject m_kGirdBase;
    public GameObject m_kUIFriendSelectItem;
    // 当前显示到哪一个，也是个数
    private int m_iShowIndex;

    /// <summary>
    /// Slot i holds the row whose Init index is i, so SetSelectFriend can match rows by position.
    /// </summary>
    private UIFriendSelectItem[] m_kBaseItems = new UIFriendSelectItem[ms_nMaxReqFriendItemCount];

    public UIFriendSelectPanel()
    {
        
    }

    #endregion

    #region 响应函数定义
    // - 输入参数 1：playerid
    public delegate void FuncSelectFriend(int iPlayerID);
    #endregion

    #region 响应函数声明

    public event FuncSelectFriend m_kHandlerFunc;
    #endregion

    #region 操作

    void Start()
    {

    }

    // 初始化界面
    public void Init()
    {
        int i;
        GameObject pButtonObj;
        for (i = 0; i < ms_nMaxReqFriendItemCount; i++)
        {
            pButtonObj = NGUITools.AddChild(m_kGirdBase.gameObject, m_kUIFriendSelectItem);
            m_kBaseItems[i] = pButtonObj.GetComponent<UIFriendSelectItem>();
            if (null != m_kBaseItems[i])
            {
                m_kBaseItems[i].Init(this, i, m_bShowAddBtn);
                m_kBaseItems[i].gameObject.SetActive(false);
            }
        }
        // The template stays in the scene as the source for the clones, but it is hidden.
        m_kUIFriendSelectItem.SetActive(false);

        UIGrid pUIGrid = m_kGirdBase.GetComponent<UIGrid>();
        if (null != pUIGrid)
        {
            // This asks the grid to lay out the new children on its next update.
            pUIGrid.repositionNow = true;
        }

        UIEventListener.Get(m_kBtnClose).onClick += new UIEventListener.VoidDelegate(OnBtnCloseClick);
        UIEventListener.Get(m_kBtnOK).onClick += new UIEventListener.VoidDelegate(OnBtnOKClick);
    }

    public void SetSelectFriendFunc(FuncSelectFriend Func)
    {
        // This replaces any existing handler rather than adding with +=, so only the handler set
        // last is called.
        m_kHandlerFunc = Func;
    }

    public void Reset()
    {
        for (int i = 0; i < ms_nMaxReqFriendItemCount; i++)
        {
            if (null != m_kBaseItems[i])
            {
                m_kBaseItems[i].gameObject.SetActive(false);
            }
        }
        m_iShowIndex = 0;
    }

    public void AddItem(FriendData rData)
    {
        // For example, the 21st AddItem after a Reset finds m_iShowIndex at 20 and returns without
        // showing anything.
        if (m_iShowIndex >= ms_nMaxReqFriendItemCount)
            return;
        // A null slot does not advance m_iShowIndex, so later adds stop at the same slot too.
        if (null != m_kBaseItems[m_iShowIndex])
        {
            m_kBaseItems[m_iShowIndex].gameObject.SetActive(true);
            m_kBaseItems[m_iShowIndex].SetData(rData);
            m_iShowIndex++;
        }
    }

    private void OnBtnCloseClick(GameObject go)
    {
        CloseUI();
    }

    void OnEnable()
    {
        // The open animation replays every time the panel is enabled.
        ResourceMgr.ReplayAnimatioinForwards(gameObject, 1.5f);
    }

    private void CloseUI()
    {
        gameObject.SetActive(false);
    }

    private void OnBtnOKClick(GameObject go)
    {
        if (null != m_kHandlerFunc)
            m_kHandlerFunc(m_iSelectPlayerID);

        CloseUI();
    }

    // 设置选中的好友
    public void SetSelectFriend(int iPlayerID, int iIndex)
    {
        for (int i = 0; i < ms_nMaxReqFriendItemCount; i++)
        {
            if (null != m_kBaseItems[i])
                m_kBaseItems[i].SetSelectData(iIndex == i);
        }

        m_iSelectPlayerID = iPlayerID;
    }

    #endregion
}
