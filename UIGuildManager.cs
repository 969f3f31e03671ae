/*
 * Runs the guild management panel, where a member edits the guild description, opens the applicant
 * audit panel, and (with title 2 only) dissolves the guild. Button clicks are wired in Start.
 * Update polls two dirty flags kept by PlayerData and reacts when the guild-dissolve or
 * applicant-list data changes. Dissolving takes two confirmation dialogs in a row, with a
 * 0.5-second delay between them. Only the final confirmation sends the request and loads the
 * previous scene.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuildManager : MonoBehaviour
{
    public GameObject m_kPanelAudit;
    public GameObject m_kPanelDesc;
    public GameObject m_kBtnDesc;
    public GameObject m_kBtnAudit;
    public GameObject m_kBtnDissolve;
    public GameObject m_kClose;
    public GameObject m_kDescConfirm;
    public GameObject m_kDescCancel;
    public UILabel m_kLabDesc;
    public string m_kCurLabDesc;

    /// <summary>
    /// Field initializers take a snapshot of the flag when the component is created, so Update
    /// reacts only to changes made after that point.
    /// </summary>
    private int m_nSGuildDissFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildDissolve);
    private int m_nSGuildApplyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyList);

    public UIGuildManager()
    {
    }

    void Start()
    {
        UIEventListener.Get(m_kBtnDesc).onClick += OpenUI;
        UIEventListener.Get(m_kBtnAudit).onClick += OpenUI;
        UIEventListener.Get(m_kBtnDissolve).onClick += OpenUI;
        UIEventListener.Get(m_kDescConfirm).onClick += OnFinishDesc;
        UIEventListener.Get(m_kDescCancel).onClick += OnFinishDesc;
    }

    void OnEnable()
    {
        SetUIByPower();
    }

    private void CRrefreshApplyPrompt()
    {
        // Shows the audit button's prompt marker when at least one applicant exists and hides it
        // when the list is null or empty.
        SCReqGuildApplicants kSCReq = Singleton<SYSGuild>.Instance().OnGetApplyList();
        if (kSCReq == null || kSCReq.applicants == null || kSCReq.applicants.Count == 0)
        {
            UIPromptManager.BindPrompt(m_kBtnAudit, false);
        }
        else if(kSCReq != null && kSCReq.applicants != null && kSCReq.applicants.Count > 0)
        {
            UIPromptManager.BindPrompt(m_kBtnAudit, true);

            // Moves the marker to the right edge of the audit button's collider, 5 units in. For
            // example, a collider 120 wide gives x = 60 - 5 = 55. The marker is taken to be the
            // button's third child (index 2).
            float fPos = m_kBtnAudit.GetComponent<BoxCollider>().size.x / 2 - 5f;
            Transform _sprite_prompt = m_kBtnAudit.transform.GetChild(2);
            if (_sprite_prompt != null)
            {
                _sprite_prompt.gameObject.transform.localPosition = new Vector3(fPos, _sprite_prompt.gameObject.transform.localPosition.y,
                                                                                _sprite_prompt.gameObject.transform.localPosition.z);
            }
        }
    }

    void Update()
    {
        // Each flag is compared with the value last seen, and the stored value is updated only
        // after its handler has run.
        int nSGuildDissFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildDissolve);
        if (nSGuildDissFlag != m_nSGuildDissFlag)
        {
            DissolveGuildSuccess();
            m_nSGuildDissFlag = nSGuildDissFlag;
        }

        int nSGuildApplyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyList);
        if(nSGuildApplyFlag != m_nSGuildApplyFlag)
        {
            CRrefreshApplyPrompt();
            m_nSGuildApplyFlag = nSGuildApplyFlag;
        }
    }

    private void OpenUI(GameObject kGo)
    {
        if (kGo == m_kBtnDesc)
        {
            // Puts the last saved description back into the label each time the panel opens, so
            // text edited and then cancelled earlier is thrown away.
            m_kLabDesc.text = m_kCurLabDesc;
            m_kPanelDesc.SetActive(true);
        }
        else if (kGo == m_kBtnAudit)
        {
            m_kPanelAudit.SetActive(true);
        }                
        else if (kGo == m_kBtnDissolve)
        {
            // 二次确认解散
            GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Guild_DisConfirm01);
            go.transform.localPosition += new Vector3(0, 0, -1f);
            // Confirming only schedules the second dialog; the request is not sent at this step.
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnDisGuildConfirm;
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;                
        }
    }
    
    private void SetUIByPower()
    {
        SCGuildMemberInfo kSCInfo = Singleton<SYSGuild>.Instance().GetMemberInfo();
        // If member info has not arrived yet, the dissolve button keeps whatever visibility it
        // had.
        if ((null == kSCInfo) || (null == kSCInfo.member_self))
        {
            return;
        }

        // Only members with title 2 see the dissolve button; every other title hides it.
        if (kSCInfo.member_self.title != 2)
        {
            m_kBtnDissolve.SetActive(false);
        }
        else
        {
            m_kBtnDissolve.SetActive(true);
        }
    }

    #region 解散公会
    private void OnDisGuildConfirm()
    {  
        // Invoke looks the method up by its string name, so renaming DoubleCheckDisGuild breaks
        // this call without any compile error.
        Invoke("DoubleCheckDisGuild", 0.5f);
    }
    
    private void DoubleCheckDisGuild()
    {
        // 二次确认解散
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
        GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Guild_DisConfirm02);
        go.transform.localPosition += new Vector3(0, 0, -1f);
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnDissolveGuild;
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;                        
    }

    private void OnDissolveGuild()
    {       
        // Sends the dissolve request, then leaves at once without waiting for the reply: guild
        // audio stops and the last recorded scene loads.
        Singleton<SYSGuild>.Instance().OnReqDissolveGuild();
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Guild);
        ELevel kLevel = SYSInfoSystem.Instance().GetLastScene();
        Game.Instance().LoadScene(kLevel, false);                
    }

    private void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }   

    private void DissolveGuildSuccess()
    {
        // Runs when the dissolve dirty flag changes. It shows a notice, clears guild chat, and
        // closes the guild info UI.
        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_DissolveSuccess);
        Singleton<SYSChat>.Instance().ClearGuildChat();
        Singleton<UIManager>.Instance().CloseGuildInfo();
    }
    #endregion

    private void OnFinishDesc(GameObject kGo)
    {
        if (kGo == m_kDescConfirm)
        {
            // A non-empty result is an error message, which is shown as a notice while the panel
            // stays open. Only text that passes the check is sent and cached in m_kCurLabDesc.
            string strErr = Singleton<SYSGuild>.Instance().OnCheckContent(m_kLabDesc.text, 1);
            if (strErr == string.Empty)
            {
                Singleton<SYSGuild>.Instance().OnReqModifDesc(m_kLabDesc.text);
                m_kCurLabDesc = m_kLabDesc.text;
                m_kPanelDesc.SetActive(false);
            }
            else
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(strErr);
            }
        }
        else if (kGo == m_kDescCancel)
        {
            m_kPanelDesc.SetActive(false);
        }
    }  
}
