/*
 * One row of the guild list. SetParam fills the labels from a guild's details and stores its id,
 * and SetBtnState picks the button's text, colour and action. A click on the apply button then
 * sends an apply or cancel request for that id, depending on the stored state.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuildListItem : MonoBehaviour 
{
    public UILabel          m_LabName;										// 军团名
    public UILabel          m_LabRank;										// 军团排名
    public UILabel          m_LabNotice;									// 军团宣言
    public UILabel          m_LabLevel;                   // 军团等级
    public UILabel          m_LabLeader;                  // 军团团长
    public UILabel          m_LabMemberNum;               // 军团人数
    public GameObject       m_kApply;                     // 按钮
    public UITexture        m_kBtnTex;                    // 按钮贴图

    public UILabel          m_LabApply;                   // 按钮文字

    uint                    nGuildId = 0;

    /// <summary>
    /// Button states set by UIGuildList: free sends an apply, applied sends a cancel, full does
    /// nothing.
    /// </summary>
    internal enum EState
    {
        ES_Free = 0,
        ES_Applyed = 1,
        ES_Full = 2,
    }

    EState nFlagApply = 0;
	// Use this for initialization
	void Start () 
	{
        UIEventListener.Get(m_kApply).onClick   += new UIEventListener.VoidDelegate(OnApplyGuild);
	}
    
    public void SetParam(sanguoprotocol.GuildDetailInfo kInfo)
    {
        // Each caption is tinted with NGUI colour markup, and "[-]" closes the colour before the
        // value.
        m_LabName.text = "[FFCC33]" + ConstString.UI_Guild_Name + ": [-]" + kInfo.name;
        m_LabRank.text = "[FFCC33]" + ConstString.UI_Guild_Rank + ": [-]" + kInfo.ranking;
        // An empty or null description shows the default text.
        if (string.IsNullOrEmpty(kInfo.desc))
        {
            m_LabNotice.text = "[FFCC33]" + ConstString.UI_Guild_Desc + ": [-]" + ConstString.UI_Guild_DefaultNotice02;
        }
        else
        {
            m_LabNotice.text = "[FFCC33]" + ConstString.UI_Guild_Desc + ": [-]" + kInfo.desc;
        }
        m_LabLevel.text = "[FFCC33]" + ConstString.UI_Guild_Level + ": [-]" + kInfo.level;
        m_LabLeader.text = "[FFCC33]" + ConstString.UI_Guild_Leader + ": [-]" + kInfo.master_name;

        // The member cap comes from the level table; without a row, the member label and the
        // stored id are left as before.
        CSVGuildLevel.Item kItem = CSVGuildLevel.Instance().GetItem((int)kInfo.level);
        if (kItem == null)
        {
            return;
        }

        m_LabMemberNum.text = "[FFCC33]" + ConstString.UI_Guild_Member + ": [-]" + kInfo.mem_count + "/" + kItem.nMemCount;

        nGuildId = kInfo.id;
    }

    public void SetBtnState(int nType)
    {
        // The cast stores any value, but only 0 to 2 change the button's look.
        nFlagApply = (EState)nType;
        switch (nType)
        {
            case (int)EState.ES_Free:
                m_LabApply.text = ConstString.UI_Guild_Apply;
                m_kBtnTex.color = new Color(1, 1, 1, 1);
                m_LabApply.color = new Color(1, 1, 1, 1);
                break;

            case (int)EState.ES_Applyed:
                m_LabApply.text = ConstString.UI_Guild_CancelApply;
                m_kBtnTex.color = new Color(1, 1, 1, 1);
                m_LabApply.color = new Color(1, 1, 1, 1);
                break;

            case (int)EState.ES_Full:
                m_LabApply.text = ConstString.UI_Guild_MemberFull;
                // Full greys out both the button texture and its label.
                m_kBtnTex.color = new Color(0.7f, 0.7f, 0.7f, 0.8f);
                m_LabApply.color = new Color(0.7f, 0.7f, 0.7f, 1.0f);
                break;
        }
    }

    // 隐藏按钮
    public void HideBtn(bool bFlag)
    {
        // True shows the apply button, false hides it.
        m_kApply.SetActive(bFlag);
    }

    // 申请
    void OnApplyGuild(GameObject kGo)
    {
        // Uses the state from the last SetBtnState and the id from the last SetParam.
        switch (nFlagApply)
        {
            case EState.ES_Free:
                Singleton<SYSGuild>.Instance().ReqApplyGuildMsg(nGuildId);
                break;
            case EState.ES_Applyed:
                Singleton<SYSGuild>.Instance().ReqCancelApplyGuildMsg(nGuildId);
                break;
            case EState.ES_Full:
                break;
        }
    }
}
