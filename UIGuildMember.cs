/*
 * Runs the guild member list panel and the actions that can be taken on a selected member: visit,
 * exile, promote, demote and abdicate. Start requests the member list. Update then polls three
 * PlayerData dirty flags to rebuild the rows, show the visit result, or refresh after a role
 * change. A row (UIGuildMemberItem) records the selected player through SetPlayerID and
 * SetPlayerName. OnClickBtn then uses that id and name to open a confirmation dialog, and the
 * chosen handler sends the request. Each refresh clears the selection, so the player must pick a
 * row again before acting.
 */
using UnityEngine;
using System;

public class UIGuildMember : MonoBehaviour
{ 
    /// <summary>
    /// Values are indices into m_kBtn, so the inspector array must list the buttons in this order.
    /// </summary>
    private enum EButtonType
    {   
        EBT_Visit = 0,
        EBT_Exile = 1,
        EBT_Promote = 2,
        EBT_Demotion = 3,
        EBT_Abdicate = 4,
    };

    /// <summary>
    /// Number of hidden rows cloned from the template on each InitUI call, before RefreshUI grows
    /// the grid to fit the list.
    /// </summary>
    private const int DefaultMemberCount = 1;
    
    public GameObject m_kGrid;
    public GameObject m_kItem;
    public GameObject[] m_kBtn;
    public GameObject m_kClose;    
    public GameObject m_kPanelVisit;
    public UILabel m_kLabVisitDesc;
    public GameObject m_kHelp;
    private int m_nPlayerId;
    /// <summary>
    /// Holds the role change chosen in OnClickBtn until the confirmation handler sends it.
    /// </summary>
    private EGuildChangeViceMasterTitleType m_eType;
    /// <summary>
    /// X positions for the active action buttons, filled left to right. At most five active buttons
    /// fit these slots.
    /// </summary>
    private float[] fPos_X = new float[] { -215f, -85f, 45f, 175f, 305f };
    private string strPlayerName = string.Empty;

    private int m_nSGuildMemberFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMember);
    private int m_nSMemberInfoFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMemberInfo);
    private int m_nSVisitFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildVisit);
    /// <summary>
    /// One snapshot per tracked data type. Update compares against these to detect changes made
    /// after creation.
    /// </summary>
    private int m_nSMasterFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMemberChange);
    
    void Start()
    {
        Singleton<SYSGuild>.Instance().OnReqGuildMember();

        // Every button in m_kBtn shares one click handler, which tells the buttons apart by
        // comparing GameObjects.
        for (int i = 0; i < m_kBtn.Length; i++)
        {
            UIEventListener.Get(m_kBtn[i]).onClick += OnClickBtn;
        }

        UIEventListener.Get(m_kClose).onClick += OnClose;
        UIEventListener.Get(m_kHelp).onClick += OnHelp;
    }

    void Update()
    {   
        int nSGuildMemberFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMember);
        // A member-list change rebuilds the rows and returns, so visit and role-change updates
        // wait until the next frame.
        if (m_nSGuildMemberFlag != nSGuildMemberFlag)
        {
            InitUI();
            m_nSGuildMemberFlag = nSGuildMemberFlag;
            return;
        }

        int nSVisitFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildVisit);
        if (m_nSVisitFlag != nSVisitFlag)
        {
            ShowVisitTex();
            m_nSVisitFlag = nSVisitFlag;
        }        

        int nSMasterFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMemberChange);
        if (m_nSMasterFlag != nSMasterFlag)
        {
            RefreshUI();
            m_nSMasterFlag = nSMasterFlag;
            return;
        }
    }

    private void InitUI()
    {                
        for (int i = 0; i < DefaultMemberCount; i++)
        {
            // Adds hidden clones under the grid, then hides the template itself so it never shows
            // as a row.
            GameObject kObj = NGUITools.AddChild(m_kGrid, m_kItem);
            kObj.SetActive(false);
        }
        m_kItem.SetActive(false);

        RefreshUI();
    }

    private void RefreshUI()
    {
        // Hides every row and clears its check mark first. Rows not filled below therefore stay
        // hidden.
        HideAllItem();

        sanguoprotocol.SCReqGuildMemberList kSCMemberList = Singleton<SYSGuild>.Instance().GetGuildMember();
        if ((null == kSCMemberList) || (null == kSCMemberList.members))
        {
            return;
        }

        // With enough rows, only the first members.Count rows are filled. For example, 6 rows and
        // 4 members fill rows 0 to 3, and rows 4 and 5 stay hidden.
        if (m_kGrid.transform.childCount >= kSCMemberList.members.Count)
        {
            for (int i = 0; i < kSCMemberList.members.Count; i++)
            {
                UIGuildMemberItem kItem = m_kGrid.transform.GetChild(i).GetComponent<UIGuildMemberItem>();
                if (null == kItem)
                {
                    // A row without a UIGuildMemberItem ends the refresh here, leaving the later
                    // rows unfilled.
                    return; 
                }

                kItem.SetParam(kSCMemberList.members[i]);
                if (kSCMemberList.members[i].uid == PlayerData.Instance().GetPlayerID())
                {
                    // The local player's own title decides which action buttons are shown.
                    SetUIByPower((int)kSCMemberList.members[i].title);
                }
            }
        }
        else
        {
            int nChildCount = m_kGrid.transform.childCount;
            // Adds just enough clones to cover the list. For example, 3 rows and 5 members add 2,
            // then rows 0 to 4 are filled.
            for (int i = 0; i < kSCMemberList.members.Count - nChildCount; i++)
            {
                GameObject kObj = NGUITools.AddChild(m_kGrid, m_kItem);
                kObj.SetActive(false);
            }

            for (int i = 0; i < m_kGrid.transform.childCount; i++)
            {
                UIGuildMemberItem kItem = m_kGrid.transform.GetChild(i).GetComponent<UIGuildMemberItem>();
                if (null == kItem)
                {
                    return;
                }

                kItem.SetParam(kSCMemberList.members[i]);
                if (kSCMemberList.members[i].uid == PlayerData.Instance().GetPlayerID())
                {
                    SetUIByPower((int)kSCMemberList.members[i].title);
                }
            }
        }
        m_kItem.SetActive(false);

        // Asks the UIGrid to lay the visible rows out again.
        m_kGrid.GetComponent<UIGrid>().repositionNow = true;
        // Clears the selection after every refresh, so OnClickBtn rejects actions until a row is
        // picked again.
        m_nPlayerId = 0;
        strPlayerName = string.Empty;        
    }   

    private void SetUIByPower(int nType)
    {
        // Title 0 shows Visit only. Title 1 adds Exile. Title 2 shows all five buttons. Any other
        // value leaves the buttons as they were.
        switch (nType)
        {
            case 0:
                {
                    m_kBtn[(int)EButtonType.EBT_Visit].SetActive(true);
                    m_kBtn[(int)EButtonType.EBT_Exile].SetActive(false);
                    m_kBtn[(int)EButtonType.EBT_Promote].SetActive(false);
                    m_kBtn[(int)EButtonType.EBT_Demotion].SetActive(false);
                    m_kBtn[(int)EButtonType.EBT_Abdicate].SetActive(false);
                }
                break;

            case 1:
                {
                    m_kBtn[(int)EButtonType.EBT_Visit].SetActive(true);
                    m_kBtn[(int)EButtonType.EBT_Exile].SetActive(true);
                    m_kBtn[(int)EButtonType.EBT_Promote].SetActive(false);
                    m_kBtn[(int)EButtonType.EBT_Demotion].SetActive(false);
                    m_kBtn[(int)EButtonType.EBT_Abdicate].SetActive(false);
                }
                break;

            case 2:
                {
                    m_kBtn[(int)EButtonType.EBT_Visit].SetActive(true);
                    m_kBtn[(int)EButtonType.EBT_Exile].SetActive(true);
                    m_kBtn[(int)EButtonType.EBT_Promote].SetActive(true);
                    m_kBtn[(int)EButtonType.EBT_Demotion].SetActive(true);
                    m_kBtn[(int)EButtonType.EBT_Abdicate].SetActive(true);
                }
                break;

            default:
                break;
        }
        // Packs the active buttons into consecutive slots. For title 1, Visit goes to x = -215 and
        // Exile to x = -85, both at y = -195.
        int pos = 0;
        for (int i = 0; i < m_kBtn.Length; i++)
        {
            if (m_kBtn[i].activeSelf)
            {

                m_kBtn[i].transform.localPosition = new Vector3(fPos_X[pos], -195, -1f);
                pos++;
            }
        }
    }

    // 玩家操作部分
    private void OnClickBtn(GameObject kGo)
    {
        // A player id of 0 means no row is selected.
        if (m_nPlayerId == 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_PickFirst);
            
            return;
        }       

        if (kGo == m_kBtn[(int)EButtonType.EBT_Visit])
        {
            // 拜访
            if (m_nPlayerId == PlayerData.Instance().GetPlayerID())
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_DontVisitYourSelf);
             
                return;
            }

            GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(ConstString.UI_Guild_MemberNotice01, strPlayerName));
            go.gameObject.transform.localPosition += new Vector3(0, 0, -1f);
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnConfirmVisit;
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }
        else if (kGo == m_kBtn[(int)EButtonType.EBT_Exile])
        {
            // 驱离
            if (m_nPlayerId == PlayerData.Instance().GetPlayerID())
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CannotBeSelf);
              
                return;
            }

            GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(ConstString.UI_Guild_MemberNotice02, strPlayerName));
            go.gameObject.transform.localPosition += new Vector3(0, 0, -1f);
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnConfirmExile;
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }
        else if (kGo == m_kBtn[(int)EButtonType.EBT_Promote])
        {
            // 晋升
            if (m_nPlayerId == PlayerData.Instance().GetPlayerID())
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CannotBeSelf);
                
                return;
            }

            // The type is stored before the dialog opens because the confirm handler reads m_eType
            // later.
            m_eType = EGuildChangeViceMasterTitleType.CHANGE_UP_TO_VICE_MASTER;
            GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(ConstString.UI_Guild_MemberNotice03, strPlayerName));
            go.gameObject.transform.localPosition += new Vector3(0, 0, -1f);
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnConfirmPromoteUp;
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }
        else if (kGo == m_kBtn[(int)EButtonType.EBT_Demotion])
        {
            // 降职
            if (m_nPlayerId    == PlayerData.Instance().GetPlayerID())
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CannotBeSelf);
               
                return;
            }

            m_eType = EGuildChangeViceMasterTitleType.CHANGE_DOWN_FROM_VICE_MASTER;
            GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(ConstString.UI_Guild_MemberNotice04, strPlayerName));
            go.gameObject.transform.localPosition += new Vector3(0, 0, -1f);
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnConfirmPromoteDown;
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }
        else if (kGo == m_kBtn[(int)EButtonType.EBT_Abdicate])
        {
            // 传位   
            if (m_nPlayerId == PlayerData.Instance().GetPlayerID())
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_CannotBeSelf);
               
                return;
            }
            
            m_eType = EGuildChangeViceMasterTitleType.CHANGE_UP_FROM_VICE_MASTER;
            GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(ConstString.UI_Guild_MemberNotice05, strPlayerName));
            go.gameObject.transform.localPosition += new Vector3(0, 0, -1f);
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnConfirmPromoteChange;
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }       
    }

    private void OnConfirmVisit()
    {
        // Uses the id held when the dialog was confirmed. A refresh in between would have reset it
        // to 0.
        Singleton<SYSGuild>.Instance().OnReqVisit(m_nPlayerId);
    }

    private void OnConfirmExile()
    {
        Singleton<SYSGuild>.Instance().OnReqExile(m_nPlayerId);
    }

    private void OnConfirmPromoteUp()
    {
        Singleton<SYSGuild>.Instance().OnReqPromote((int)m_eType, m_nPlayerId);
    }

    private void OnConfirmPromoteDown()
    {
        Singleton<SYSGuild>.Instance().OnReqPromote((int)m_eType, m_nPlayerId);
    }

    private void OnConfirmPromoteChange()
    {
        Singleton<SYSGuild>.Instance().OnReqPromote((int)m_eType, m_nPlayerId);
    }

    private void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    private void ShowVisitTex()
    {
        sanguoprotocol.SCVisitGuildMember kSCVist = Singleton<SYSGuild>.Instance().GetVisit();
        if ((null == kSCVist))
        {
            return;
        }

        // Fills the text from the latest visit reply: the visited member's name and the obtained
        // amount.
        m_kLabVisitDesc.text = string.Format(ConstString.UI_GuildVisitDesc, kSCVist.visited_name, (int)kSCVist.obtained_junling);       
        m_kPanelVisit.SetActive(true);        
        // Hides the panel after 3 seconds. Invoke finds HideVisitTex by its string name.
        Invoke("HideVisitTex", 3);
    }

    private void HideVisitTex()
    {                
        m_kPanelVisit.SetActive(false);
    }

    public void SetPlayerID(int nId)
    {
        // Called by a row when it is clicked. This id is the target of every action.
        m_nPlayerId = nId;
    }

    public void SetPlayerName(string strName)
    {
        strPlayerName = strName;
    }
    
    public void DisableAllItem()
    {
        // Clears the check mark on every row so only one row appears selected. Each child must
        // carry a UIGuildMemberItem.
        for (int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            UIGuildMemberItem kItem = m_kGrid.transform.GetChild(i).GetComponent<UIGuildMemberItem>();
            kItem.SetState(false);
        }
    }

    public void HideAllItem()
    {
        for (int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            // Deactivates each row as well as unchecking it. RefreshUI reactivates only the rows
            // it fills.
            m_kGrid.transform.GetChild(i).gameObject.SetActive(false);
            UIGuildMemberItem kItem = m_kGrid.transform.GetChild(i).GetComponent<UIGuildMemberItem>();
            kItem.SetState(false);
        }
    }
   
    private void OnClose(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseGuildMember();
    }

    private void OnHelp(GameObject kGo)
    {
        // Opens the help page for guild members, shifted -1 in z when it is shown.
        GameObject go = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildMember);
        if (go != null)
            go.transform.localPosition += new Vector3(0, 0, -1);
    }
}
