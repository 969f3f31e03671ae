/*
 * Lists all guilds ten per page and lets a player without a guild create one. Awake clones the
 * item template ten times into the grid; Start sends the list request, and Update redraws the
 * current page whenever the list flag changes. Paging buttons move m_nCurPageNum between 1 and
 * m_nMaxPageNum and redraw. Creating takes two clicks: the first opens the creation panel, the
 * second validates the payment type and name and asks for confirmation. When the create flag later
 * changes, a dialog offers to enter the guild or close the list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using sanguoprotocol;

public class UIGuildList : MonoBehaviour
{
    public GameObject           m_kItem;									// 军团列表
    public GameObject           m_kGrid;
    public GameObject           m_kHelp;									// 帮助按钮
    public GameObject           m_kClose1;								// 关闭按钮
    public GameObject           m_kClose2;								// 关闭按钮
    public GameObject           m_kGoCreateGuild;					// 直接创建军团按钮
    public GameObject           m_kCreateGuild;						// 创建新军团按钮
    public GameObject           m_kCreatePanel;						// 创建军团面板
    public UILabel              m_kNeedSoul;							// 创建消耗acquire card soul
    public UILabel              m_kNeedDiamond;						// 创建消耗acquire card diamond
    public UIInput              m_kGuildName;							// 军团名
    public GameObject           m_kUseSoul;								// 消耗acquire card soul
    public GameObject           m_kUseDiamond;						// 消耗acquire card diamond
    public UISprite             spriteL;									// 创建军团账户扣除资源
    public UISprite             spriteR;									// 创建军团账户扣除资源
    public GameObject           m_kLabLoading;						// 加载中，或没有任何军团的提示
    public GameObject           m_kLabNotice;             // 创建军团提示
    public UILabel              m_kPageNum;               // 页数
    public GameObject           m_kLeftPage;              // 左翻页
    public GameObject           m_kRightPage;             // 右翻页

    /// <summary>
    /// Page size and the number of item objects cloned into the grid; both the paging math and
    /// RefreshUI's child loop depend on it.
    /// </summary>
    private const int           Default_ItemNum = 10;			// 创建时的军团数量

    /// <summary>
    /// Shows or hides each item's apply button; false, the default, hides them.
    /// </summary>
    private bool                bCallType;                // 入口类型
    /// <summary>
    /// 1 pays with card soul and 2 with diamond, as set by OnChangeType; passed to both the
    /// condition check and the create request.
    /// </summary>
    private int                 nCreateType = 1;					// 刷新军团资金账户类型

    private int                 m_nCurPageNum;            // 当前页数
    private int                 m_nMaxPageNum;            // 最大页数

    public SpringPanel          m_kSpring;

    /// <summary>
    /// Flags start at the values current at construction, so only later changes trigger Update's
    /// handlers.
    /// </summary>
    int m_nSGuildListFlag         = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildList);
    int m_nGuildCreateFlag        = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildCreate);
    int m_nGuildApplyResultFlag   = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyResult);
    // Use this for initialization
    void Awake()
    {
        m_nCurPageNum = 1;
        // A z of -1 places the list in front of panels at z 0, such as UIGuildInfo.
        gameObject.transform.localPosition = new Vector3(0, 0, -1);

        // The items must exist before Start and Update, since RefreshUI reads grid children by
        // index.
        InitGuildList();
	}
		
	// Use this for initialization
	void Start () 
    {
        m_kNeedSoul.text = Singleton<SYSGuild>.Instance().GetCreateGuildCardSoul().ToString();
        m_kNeedDiamond.text = Singleton<SYSGuild>.Instance().GetCreateGuildDiamond().ToString();

        UIEventListener.Get(m_kCreateGuild).onClick         += new UIEventListener.VoidDelegate(OnBtnCreate);
        UIEventListener.Get(m_kGoCreateGuild).onClick       += new UIEventListener.VoidDelegate(OnBtnCreate);              
        UIEventListener.Get(m_kClose1).onClick              += new UIEventListener.VoidDelegate(OnClose);
        UIEventListener.Get(m_kClose2).onClick              += new UIEventListener.VoidDelegate(OnClose);
        UIEventListener.Get(m_kUseSoul).onClick             += new UIEventListener.VoidDelegate(OnChangeType);
        UIEventListener.Get(m_kUseDiamond).onClick          += new UIEventListener.VoidDelegate(OnChangeType);
        UIEventListener.Get(m_kHelp).onClick                += new UIEventListener.VoidDelegate(OnHelp);
        UIEventListener.Get(m_kLeftPage).onClick            += new UIEventListener.VoidDelegate(OnChangePage);
        UIEventListener.Get(m_kRightPage).onClick           += new UIEventListener.VoidDelegate(OnChangePage);
        m_kLabLoading.SetActive(true);

        // The loading label stays up until RefreshUI either hides it or replaces its text with the
        // no-guild message.
        Singleton<SYSGuild>.Instance().ReqAllGuildList();

        SCGuildBaseInfo kInfo = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo();
        // A guild id of 0 marks a player without a guild, who gets the direct create button and
        // the creation notice.
        if (kInfo.guild_info.id == 0)
        {
            m_kGoCreateGuild.SetActive(true);
            m_kLabNotice.SetActive(true);
        }
        else
        {
            m_kGoCreateGuild.SetActive(false);
            m_kLabNotice.SetActive(false);
        }

        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            // Japanese clients limit guild names to 8 characters.
            m_kGuildName.maxChars = 8;
        }
	}

    void Update()
    {

        // The page label is rewritten every frame, for example "2/3".
        m_kPageNum.text = m_nCurPageNum.ToString() + "/" + m_nMaxPageNum.ToString();

        int nGuildListFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildList);
        if (m_nSGuildListFlag != nGuildListFlag)
        {
            RefreshUI();

            m_nSGuildListFlag = nGuildListFlag;
        }

        int nGuildCreateFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildCreate);
        if (m_nGuildCreateFlag != nGuildCreateFlag)
        {
            // A change of the create flag opens the enter-guild dialog.
            OnEnterGuildConfirm();
            m_nGuildCreateFlag = nGuildCreateFlag;
        }

        int nApplyResultFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyResult);
        if (m_nGuildApplyResultFlag != nApplyResultFlag)
        {
            // Apply results are only recorded here; item buttons update when the list flag
            // changes.
            m_nGuildApplyResultFlag = nApplyResultFlag;
        }
    }

    // 设置类型
    public void SetType(bool bType)
    {
        // Takes effect on the next RefreshUI, which passes it to each item's HideBtn.
        bCallType = bType;
    }

    // 点返回
    void OnTitleReturn()
    {
    }


    // 初始化军团列表
    void InitGuildList()
    {
        // Clones the template ten times and keeps every clone hidden; RefreshUI activates only
        // those that get data.
        for (int i = 0; i < Default_ItemNum; i++)
        {
            GameObject go = NGUITools.AddChild(m_kGrid, m_kItem);
            go.SetActive(false);
        }

        m_kItem.SetActive(false);
        
        RefreshUI();
    }

    // 刷新军团列表
    void RefreshUI()
    {
        // Springs the scroll view back to y = 0 so every redraw starts at the top.
        m_kSpring.target.y = 0;
        m_kSpring.enabled = true;
        HideAllItem();

        SCGuildList kInfo = Singleton<SYSGuild>.Instance().GetGuildList();
        if (kInfo == null || kInfo.guild_infos == null || kInfo.guild_infos.Count == 0)
        {
            m_kLabLoading.GetComponent<UILabel>().text = ConstString.UI_Guild_NoGuild;
            m_kLabLoading.SetActive(true);
            return;
        }
        else
        { 
            m_kLabLoading.SetActive(false);
        }

        int nGuildNum = kInfo.guild_infos.Count;
        m_nMaxPageNum = 0;
        // Page count is a ceiling: 20 guilds give 2 pages, 25 give 25 / 10 + 1 = 3.
        if (nGuildNum % Default_ItemNum == 0)
        {
            m_nMaxPageNum = nGuildNum / Default_ItemNum;
            
            if (m_nMaxPageNum == 0)
            {
                m_nMaxPageNum = 1;
            }
        }
        else
        {
            m_nMaxPageNum = nGuildNum / Default_ItemNum + 1;
        }

        // Ids of guilds the player has already applied to; their items get the cancel state.
        List<uint> applyList = kInfo.applied_guilds;
        for (int i = 0; i < Default_ItemNum; i++)
        {
            UIGuildListItem kItem = m_kGrid.transform.GetChild(i).GetComponent<UIGuildListItem>();
            if (kItem != null)
            {
                // Maps slot i on the current page to a list index: page 2, slot 3 gives 13. Slots
                // past the end of the list stay hidden.
                int nIndex = (m_nCurPageNum - 1) * Default_ItemNum + i;
                if (nIndex >= kInfo.guild_infos.Count)
                {
                    break;
                }

                kItem.SetParam(kInfo.guild_infos[nIndex]);
                
                if (applyList != null && applyList.Contains(kInfo.guild_infos[nIndex].id) == true)
                {
                    kItem.SetBtnState((int)UIGuildListItem.EState.ES_Applyed);
                }
                else
                {
                    kItem.SetBtnState((int)UIGuildListItem.EState.ES_Free);
                }

                
                
                CSVGuildLevel.Item itemLevel = CSVGuildLevel.Instance().GetItem((int)kInfo.guild_infos[nIndex].level);
                if (null == itemLevel)
                {
                    return;
                }

                // Full overrides the applied or free state set above once the member count reaches
                // the level cap.
                if (kInfo.guild_infos[nIndex].mem_count >= itemLevel.nMemCount)
                {
                    kItem.SetBtnState((int)UIGuildListItem.EState.ES_Full);
                }
                
                kItem.HideBtn(bCallType);
                kItem.gameObject.SetActive(true);
            }
        }

        // UIGrid lays out the active children again on its next update.
        m_kGrid.GetComponent<UIGrid>().repositionNow = true;



    }

    // 隐藏grid所有的子结点
    public void HideAllItem()
    {
        for (int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            m_kGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    // 点创建军团
    void OnBtnCreate(GameObject kGo)
    {
        // The first click only opens the creation panel; the checks run from the second click on.
        if (m_kCreatePanel.activeSelf == false)
        {
            m_kCreatePanel.SetActive(true);
            return;
        }

        // Each check returns an empty string on success; any other text is shown as a message and
        // stops creation.
        string sCheck = Singleton<SYSGuild>.Instance().CheckCreateCondition(nCreateType);
        if (sCheck != string.Empty)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(sCheck);
            return;
        }

        // GuildName
        string sReason = Singleton<SYSGuild>.Instance().OnCheckName(m_kGuildName.text);
        if (sReason != string.Empty)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(sReason);
            return;
        }

        // The entered name fills the confirm text; confirming calls OnCreateGuild, cancelling
        // closes the dialog.
        string sContent = string.Format(ConstString.UI_Guild_Msg_CreateConfirm, m_kGuildName.text);

        GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(sContent);
        go.transform.localPosition += new Vector3(0, 0, -1);
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += new UIMessageBoxConfirm.OnConfirm(OnCreateGuild);
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += new UIMessageBoxConfirm.OnCancel(OnCloseAskUI);
    }

    // 创建军团
    void OnCreateGuild()
    {
        Singleton<SYSGuild>.Instance().OnReqCreateGuild(m_kGuildName.text, nCreateType);

        // The panel closes as soon as the request is sent; the outcome arrives through the create
        // flag.
        m_kCreatePanel.SetActive(false);
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    // 切换金钱账户类型
    void OnChangeType(GameObject kGo)
    {
        // Swaps the two selection sprites to mark the chosen currency and stores the type used for
        // creation.
        if (kGo == m_kUseSoul)
        {
            spriteL.spriteName = "ChooseButton01_Atlas";
            spriteR.spriteName = "ChooseButton02_Atlas";

            nCreateType = 1;
        }
        else if (kGo == m_kUseDiamond)
        {
            spriteL.spriteName = "ChooseButton02_Atlas";
            spriteR.spriteName = "ChooseButton01_Atlas";

            nCreateType = 2;
        }
    }

    // 关闭界面
    void OnClose(GameObject kGo)
    {
        // m_kClose1 closes the whole list; m_kClose2 only hides the creation panel.
        if (kGo == m_kClose1)
        {
            Singleton<UIManager>.Instance().CloseGuildList();
        }
        else if (kGo == m_kClose2)
        {
            m_kCreatePanel.SetActive(false);
        }
    }
    
    void OnHelp(GameObject kGo)
    {
        GameObject UI = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildList);
        // The help UI is offset by this panel's position plus -1 on z so it sits over the list.
        UI.transform.localPosition += this.gameObject.transform.localPosition + new Vector3(0, 0, -1);
    }

    // 进入军团确认框
    void OnEnterGuildConfirm()
    {
        string sID = Singleton<SYSGuild>.Instance().GetCreateGuildName();

        GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Guild_Msg_EnterConfirm);
        go.transform.localPosition += new Vector3(0, 0, -1);
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += new UIMessageBoxConfirm.OnConfirm(EnterGuild);
        // Confirm enters the guild scene; cancel closes the list.
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += new UIMessageBoxConfirm.OnCancel(OnCloseUI);
    }

    void OnCloseUI()
    {
        Singleton<UIManager>.Instance().CloseGuildList();
    }
    void EnterGuild()
    {
        Singleton<SYSGuild>.Instance().EnterGuildScene(false);
    }

    // 翻页功能
    void OnChangePage(GameObject kGo)
    {
        // Left stops at page 1 and right at m_nMaxPageNum; a move within range redraws the new
        // page.
        if (kGo == m_kLeftPage)
        {
            if (m_nCurPageNum - 1 < 1)
            {
                return;
            }
            
            m_nCurPageNum--;
            RefreshUI();
        }
        else
        {
            if (m_nCurPageNum + 1 > m_nMaxPageNum)
            {
                return;
            }

            m_nCurPageNum++;
            RefreshUI();
        }
    }
}
