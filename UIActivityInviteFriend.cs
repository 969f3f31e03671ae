/*
 * Shows the player's invite code and up to MAX_TYPE_COUNT invite-reward rows for an activity of
 * type 7. SetData hides the panel for any other type, clones the m_kItem template into the grid
 * once, and refreshes. Update then re-runs _refreshUI whenever the invite data's dirty flag
 * changes. Rows are filled from the invite config entries in enumeration order, paired by position
 * with the player's iInviteState counts.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;
using System;

/// <summary>
/// 邀请好友界面
/// </summary>
public class UIActivityInviteFriend : MonoBehaviour
{
    public UIActivityInviteFriendItem m_kItem;
    public UIGrid m_kGrid;
    public UILabel m_kLabMyID;

    public static int MAX_TYPE_COUNT = 9;
    /// <summary>
    /// Marker value: an invite count at or above this is treated as finished, not as progress.
    /// </summary>
    public static int MAX_INVITE_COUNT = 10000;

    /// <summary>
    /// Last seen DTI_InviteInfo dirty flag, compared in Update.
    /// </summary>
    int m_iDirtyFlag = 0;

    List<UIActivityInviteFriendItem> m_kItemList = new List<UIActivityInviteFriendItem>();

	// Use this for initialization
	void Start ()
    {
	}

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetData(int iActivityID)
    {
        CSVActivity.Item kItem = CSVActivity.Instance().GetItem(iActivityID);
        // Type 7 is the only type this panel shows; any other type hides it.
        if (kItem.nType != 7)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        // The template itself stays hidden; only its clones in the grid are shown.
        m_kItem.gameObject.SetActive(false);

        //创建
        if (m_kItemList.Count < 1)
        {
            // Clones are made only while the list is empty, so later SetData calls reuse the same
            // rows. Creation stops at the first clone lacking the item component.
            for (int i = 0; i < MAX_TYPE_COUNT; ++i)
            {
                GameObject kItemObj = NGUITools.AddChild(m_kGrid.gameObject, m_kItem.gameObject);
                UIActivityInviteFriendItem kItem0 = kItemObj.GetComponent<UIActivityInviteFriendItem>();
                if (null == kItem0)
                {
                    break;
                }

                m_kItemList.Add(kItem0);
            }
        }
        
        // Asks the grid to lay out the clones again.
        m_kGrid.repositionNow = true;
        _refreshUI();
    }

	// Update is called once per frame
	void Update ()
    {
        int iDirtFag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_InviteInfo);
        if (m_iDirtyFlag != iDirtFag)
        {
            _refreshUI();
            m_iDirtyFlag = iDirtFag;
        }
	}

    /// <summary>
    /// 刷新数据
    /// </summary>
    void _refreshUI()
    {
        //设置玩家ID
        uint iPlayerID = PlayerData.Instance().GetPlayerID();
        // The code number is the player ID plus the avatar ID times 100000000.
        uint iTemp = (uint)(PlayerData.Instance().GetCharAvatarID() * 100000000);
        int iMyID = (int)(iPlayerID + iTemp);

        int iDigits = 0;

        int iNum = iMyID;
        // Sums the decimal digits of the code number. For 123 the sum is 6.
        while(iNum > 0)
        {
            iDigits += iNum % 10;
            iNum /= 10;
        }

        char cLetter = 'A';
        // The suffix letter is 'A' advanced by the digit sum mod 26. A sum of 6 gives 'G', so 123
        // is shown as "123G".
        cLetter += (char)((uint)iDigits % 26);

        m_kLabMyID.text = string.Format(ConstString.UI_Invite_ID, iMyID.ToString() + cLetter);

        // All rows are hidden first; only rows filled by the loop below are shown again.
        for (int i = 0; i < m_kItemList.Count; ++i )
        {
            m_kItemList[i].gameObject.SetActive(false);
        }

        InviteAesst kSetInfo = PlayerData.Instance().GetDataObject<InviteAesst>(DataTypeIndex.DTI_InviteInfo);
        if (kSetInfo == null)
            return;
        //创建
        int i0 = 0;
        // Stops at MAX_TYPE_COUNT rows or at the end of the state list, whichever comes first.
        foreach (var kItem in CSVInviteConfig.Instance().m_kItems)
        {
            CSVInviteConfig.Item kSetItem = kItem.Value;
            if (i0 >= MAX_TYPE_COUNT)
            {
                break;
            }

            if (i0 >= kSetInfo.iInviteState.Count)
            {
                break;
            }

            int iState = 0;
            int iSuccessFlag = -1;
            // Finished entry: flag 0 (success image), and the progress label shows the full need
            // count.
            if (kSetInfo.iInviteState[i0] >= MAX_INVITE_COUNT)
            {
                iSuccessFlag = 0;
                iState = kSetItem.nNeedCount;
            }
            else
            {
                iState = kSetInfo.iInviteState[i0];
                // Count reached but not finished: flag 1 (claim button). The shown count is capped
                // at the need, so 7 of 5 displays as 5/5. Below the need, the flag stays -1.
                if (iState < MAX_INVITE_COUNT && iState >= kSetItem.nNeedCount)
                {
                    iSuccessFlag = 1;
                }
               
                if (iState >= kSetItem.nNeedCount)
                {
                    iState = kSetItem.nNeedCount;
                }
            }

            // The row index doubles as the reward index sent when the row's button is clicked.
            m_kItemList[i0].SetData(i0, iSuccessFlag, iState, kSetItem.nNeedCount);

            i0++;
        }
    }
}
