/*
 * Lists pending guild applicants in a pooled grid of rows and offers a refuse-all action. Rows are
 * clones of the m_kItem template, and the pool only grows. Opening or closing the panel requests
 * the applicant list. Update rebuilds the rows when the list flag changes and closes the panel
 * when the refuse-all flag changes. Refuse-all goes through a confirmation dialog before the
 * request is sent.
 */
using UnityEngine;
using ProtoBuf;


public class UIGuildApply : MonoBehaviour
{
    #region Defines
    /// <summary>
    /// Number of hidden rows cloned in Awake before any data arrives; RefreshUI adds more when
    /// needed.
    /// </summary>
    private const int Default_Child_Num = 1;
    #endregion


    #region Fields
    public GameObject m_kGrid = null;
    public GameObject m_kItem = null;

    public GameObject m_kBtnRefuseAll = null;
    public GameObject m_kBtnClose = null;

    int m_nSApplyListFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyList);
    int m_nSRefuseFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildRefuseAll);

    #endregion



    #region Unity Interface
    void Awake()
    {
        for (int i = 0; i < Default_Child_Num; ++i)
        {
            GameObject newInnedObj = NGUITools.AddChild(m_kGrid, m_kItem);
            newInnedObj.SetActive(false);
        }
        // The template itself is hidden so only its clones can show as rows.
        m_kItem.SetActive(false);
        m_kGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    void Start()
    {
        UIEventListener.Get(m_kBtnRefuseAll).onClick += OnRefuseConfirm;
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    void OnEnable()
    {
        // Stale rows are hidden before the new list is requested, so the previous applicants are
        // not shown while waiting.
        for (int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            m_kGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        Singleton<SYSGuild>.Instance().OnReqApplyList();

    }

    void OnDisable()
    {
        // The list is requested again on close as well, so the cached list is refreshed after
        // approvals or refusals made here.
        Singleton<SYSGuild>.Instance().OnReqApplyList();
    }

    void Update()
    {
        int nSApplyListFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyList);
        if (nSApplyListFlag != m_nSApplyListFlag)
        {
            RefreshUI();
            m_nSApplyListFlag = nSApplyListFlag;
        }

        int nSRefuseFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildRefuseAll);
        if (nSRefuseFlag != m_nSRefuseFlag)
        {
            // A change in the refuse-all flag closes the window; that request is sent from
            // OnRefuse after confirmation.
            gameObject.SetActive(false);
            m_nSRefuseFlag = nSRefuseFlag;
        }
    }

#endregion

    #region Logics

    void RefreshUI()
    {
        // All rows are hidden first; SetParam reactivates only the rows it fills, so leftover rows
        // from a longer list stay hidden.
        for (int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            m_kGrid.transform.GetChild(i).gameObject.SetActive(false);
        }

        sanguoprotocol.SCReqGuildApplicants kInfo = Singleton<SYSGuild> .Instance().OnGetApplyList();
        if(kInfo == null || kInfo.applicants == null)
            return;

        // Example: with 1 child and 4 applicants, 3 clones are added. The pool never shrinks.
        if(kInfo.applicants.Count > m_kGrid.transform.childCount)
        {
            int nAddCount = kInfo.applicants.Count - m_kGrid.transform.childCount;
            for (int i = 0; i < nAddCount; i++) 
            {
                GameObject newInnedObj = NGUITools.AddChild(m_kGrid, m_kItem);
                newInnedObj.SetActive(false);
            }
        }

        for(int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            // Stops after the last applicant; with an empty list Count - 1 is -1, so the loop
            // breaks at i = 0.
            if(i > kInfo.applicants.Count - 1)
                break;

            m_kGrid.transform.GetChild(i).GetComponent<UIGuildApplyItem>().SetParam(kInfo.applicants[i]);

        }
        m_kGrid.GetComponent<UIGrid>().repositionNow = true;
    }
    
    void OnRefuseConfirm(GameObject kGo)
    {
        bool bFlag = false;
        // A visible row means at least one applicant is on screen; with none, only a notice is
        // shown.
        for (int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            if(m_kGrid.transform.GetChild(i).gameObject.activeSelf)
            {
                bFlag = true;
            }
        }
        if(!bFlag)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_ApplyErr01);
            return;
        }

        GameObject kAskUI = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Guild_RefuseAllConfirm);
        // The dialog is moved one unit along z relative to where the UI manager placed it.
        kAskUI.transform.localPosition += new Vector3(0, 0, -1);

        kAskUI.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnRefuse;
        kAskUI.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
    }

    /// <summary>
    /// Runs only from the dialog's confirm event.
    /// </summary>
    void OnRefuse()
    {
        Singleton<SYSGuild>.Instance().OnReqRefuseAll();
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
    }
    #endregion
}
