/*
 * Builds a fixed pool of fifty friend rows once at start, then each frame compares the friend
 * data's dirty flag with the last one seen and rebuilds the rows only when it has changed. A
 * rebuild shows one row per friend up to the pool size, hides the rest, sets the count label and
 * asks the grid to lay itself out again. SetSelectFriend takes a player id and a pool index and
 * highlights only the row at that index. Every rebuild clears the selection back to 0.
 */
using UnityEngine;
using sanguoprotocol;

/// <summary>
/// Friend screen: one row per friend of the friend list, rebuilt whenever the list changes, with
/// one row selected at a time.
/// </summary>
public class UIFriend : MonoBehaviour
{
    /// <summary>
    /// Pool size: with more than fifty friends, Refresh still walks only fifty rows, so the extra
    /// friends are never shown.
    /// </summary>
    private const int ms_nMaxFriendItemCount = 50;

    public GameObject m_kGridBase;
    public GameObject m_kUIFriendBaseItem;
    public GameObject m_kPanelRoot;
    public UILabel m_kLabFriendCount;

    private UIFriendBaseItem[] m_kBaseItems = new UIFriendBaseItem[ms_nMaxFriendItemCount];
    private int m_iSelectPlayerID = 0;
    /// <summary>
    /// Starts at -1 so the first Update rebuilds the rows, unless the data's flag is itself -1.
    /// </summary>
    private int m_nFriendDirtyFlag = -1;

    void Start()
    {
        for (int i = 0; i < ms_nMaxFriendItemCount; i++)
        {
            GameObject pItemObj = NGUITools.AddChild(m_kGridBase, m_kUIFriendBaseItem);
            m_kBaseItems[i] = pItemObj.GetComponent<UIFriendBaseItem>();
            m_kBaseItems[i].Init(this, i);
            pItemObj.SetActive(false);
        }
        // The template is hidden after cloning, so only the clones can appear as rows.
        m_kUIFriendBaseItem.SetActive(false);
        Singleton<UIManager>.Instance().AddTitleToPanel(m_kPanelRoot, 0, false);
    }

    void Update()
    {
        int nFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_FriendAsset);
        if (nFlag == m_nFriendDirtyFlag)
        {
            return;
        }
        m_nFriendDirtyFlag = nFlag;
        Refresh();
    }

    private void Refresh()
    {
        FriendAesst kAsset = PlayerData.Instance().GetDataObject<FriendAesst>(DataTypeIndex.DTI_FriendAsset);
        // A missing asset or a missing list counts as zero friends, which hides every row and
        // shows 0.
        int nCount = (kAsset != null && kAsset.kFriendAesst != null) ? kAsset.kFriendAesst.Count : 0;
        for (int i = 0; i < ms_nMaxFriendItemCount; i++)
        {
            if (i < nCount)
            {
                m_kBaseItems[i].gameObject.SetActive(true);
                m_kBaseItems[i].SetData(kAsset.kFriendAesst[i]);
                // Every shown row starts unselected, matching the selection reset below.
                m_kBaseItems[i].SetSelectData(false);
            }
            else
            {
                m_kBaseItems[i].gameObject.SetActive(false);
            }
        }
        // The rows were just unselected, so the stored id goes back to 0 as well, meaning no
        // friend is chosen.
        m_iSelectPlayerID = 0;
        m_kLabFriendCount.text = nCount.ToString();

        UIGrid kGrid = m_kGridBase.GetComponent<UIGrid>();
        if (kGrid != null)
        {
            // Showing or hiding rows changes the layout, so the grid is flagged to reposition its
            // children on its next update.
            kGrid.repositionNow = true;
        }
    }

    public int GetSelectFriend()
    {
        return m_iSelectPlayerID;
    }

    // 设置选中的好友
    public void SetSelectFriend(int iPlayerID, int iIndex)
    {
        for (int i = 0; i < ms_nMaxFriendItemCount; i++)
        {
            // Entries stay null until Start has filled the pool, so a call made before then only
            // records the id.
            if (null != m_kBaseItems[i])
                m_kBaseItems[i].SetSelectData(iIndex == i);
        }
        m_iSelectPlayerID = iPlayerID;
    }

    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_FRIEND);
    }
}
