/*
 * Shows the player's own guild panel. Start requests base info, news, member info and the
 * applicant list. Update then compares PlayerData dirty flags each frame against the values it
 * last saw, and redraws only the part whose flag moved. Base info fills name, rank, leader,
 * members, combat power, tickets and notice; member info decides which role buttons appear; the
 * applicant list toggles a prompt on the manager button. Clicks open the guild list, the notice
 * editor, the contribute and manager panels, guild chat or help, and quitting goes through a
 * confirm dialog before its request is sent.
 */
using UnityEngine;
using ProtoBuf;
using sanguoprotocol;


public class UIGuildInfo : MonoBehaviour
{
    public UISprite             m_kLevelNum1;				// 军团等级数字
    public UISprite             m_kLevelNum2;				// 军团等级数字
    public UILabel              m_kName;							// 军团名字
    public UILabel              m_kRank;							// 军团排名
    public UILabel              m_kLeader;						// 军团团长名
    public UILabel              m_kMember;						// 军团人数
    public UILabel              m_kZhanli;						// 军团战力
    public UILabel              m_kLabTicket;					// 军团礼券
    public UILabel              m_kNotice;						// 军团公告
    public UILabel              m_kNews;							// 军团动态
    public UILabel              m_kDebugInfo;					// 军团Debug Info
    public UIInput              m_kBtnNotice;					// 公告输入框
    public UILabel              m_kNoticeText;				// 公告
    public GameObject           m_kNoticeConfirm;			// 公告确认
    public GameObject           m_kNoticeCancel;			// 公告取消
    public GameObject           m_kGuildList;					// 军团列表按钮
    public GameObject           m_kHelp;							// 帮助界面
    public GameObject           m_kBtnModNotice;			// 修改公告按钮
    public GameObject           m_kBtnContribute;			// 捐献按钮
    public GameObject           m_kBtnManager;				// 管理按钮
    public GameObject           m_kBtnChat;						// 聊天按钮
    public GameObject           m_kQuit;							// 关闭按钮
    public GameObject           m_kCloseBase;					// 关闭基地按钮
    public GameObject           m_kCloseManager;			// 关闭管理面板按钮
    public GameObject           m_kPanelNotice;				// 公告面板
    public GameObject           m_kPanelContribute;		// 捐献面板
    public GameObject           m_kPanelManager;			// 管理面板
    public UIInput              m_kGuildDesc;

    /// <summary>
    /// X positions for the quit button; only the first entry is read, in SetUIByPower, which moves
    /// the quit button to x = -70 for ordinary members.
    /// </summary>
    float[] fBtnPosX = new float[2]{-70, 50};

    /// <summary>
    /// Each flag starts as the value PlayerData holds when this component is constructed, so Update
    /// reacts only to later changes; data already present then is not drawn until its flag changes
    /// again.
    /// </summary>
    int m_nSGuildInfoFlag   = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildInfo);
    int m_nSGuildNoticeFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildNotice);
    int m_nSGuildNewsFlag   = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildNews);
    int m_nSMemberInfoFlag  = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMemberInfo);
    int m_nSQuitFlag        = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildQuit);
    int m_nSGuildApplyFlag  = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyList);

    // Use this for initialization
    void Awake()
    {
        // Pins the panel at its parent's origin whatever position it was instantiated with.
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
        
        // Role-dependent buttons start hidden; SetUIByPower shows them once member info arrives
        // with the player's title.
        m_kBtnModNotice.SetActive(false);
        m_kBtnManager.SetActive(false);
        m_kQuit.SetActive(false);

        // The GuildId debug label written by InitUI is visible only on a LAN connection.
        if (SYSServerSystem.Instance().BeConnectLan == true)
        {
            m_kDebugInfo.gameObject.SetActive(true);
        }
        else
        {
            m_kDebugInfo.gameObject.SetActive(false);
        }
    }

    void Start()
    {
        // 请求军团数据
        Singleton<SYSGuild>.Instance().OnReqGuildBaseInfo();
        Singleton<SYSGuild>.Instance().OnReqGuildNews();
        Singleton<SYSGuild>.Instance().OnReqMemberInfo();
        Singleton<SYSGuild>.Instance().OnReqApplyList();
        
        // Buttons share a few handlers that tell the sender apart by comparing the GameObject with
        // these fields, so the fields and the handler branches must match.
        UIEventListener.Get(m_kCloseBase).onClick           += new UIEventListener.VoidDelegate(OnClose);
        UIEventListener.Get(m_kCloseManager).onClick        += new UIEventListener.VoidDelegate(OnClose);
        UIEventListener.Get(m_kGuildList).onClick           += new UIEventListener.VoidDelegate(OnOpenUI);
        UIEventListener.Get(m_kBtnModNotice).onClick        += new UIEventListener.VoidDelegate(OnOpenUI);
        UIEventListener.Get(m_kBtnContribute).onClick       += new UIEventListener.VoidDelegate(OnOpenUI);
        UIEventListener.Get(m_kBtnChat).onClick             += new UIEventListener.VoidDelegate(OnOpenUI);
        UIEventListener.Get(m_kBtnManager).onClick          += new UIEventListener.VoidDelegate(OnOpenUI);
        UIEventListener.Get(m_kNoticeConfirm).onClick       += new UIEventListener.VoidDelegate(OnFinishNotice);
        UIEventListener.Get(m_kNoticeCancel).onClick        += new UIEventListener.VoidDelegate(OnFinishNotice);
        UIEventListener.Get(m_kQuit).onClick                += new UIEventListener.VoidDelegate(OnQuitGuild);
        UIEventListener.Get(m_kHelp).onClick                += new UIEventListener.VoidDelegate(OnHelp);

        // Japanese clients get tighter input limits: 30 characters for the guild description and
        // 50 for the notice.
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kGuildDesc.maxChars = 30;
            m_kBtnNotice.maxChars = 50; 
        }
    }

    void Update()
    {
        // Each block reads the current flag, refreshes if it differs from the stored copy, then
        // stores it, so a refresh runs once per change and not every frame.
        int nCurDataFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildInfo);
        if (nCurDataFlag != m_nSGuildInfoFlag)
        {
            InitUI();

            m_nSGuildInfoFlag = nCurDataFlag;
        }

        int nSGuildNoticeFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildNotice);
        if (nSGuildNoticeFlag != m_nSGuildNoticeFlag)
        {
            RefreshNotic();

            m_nSGuildNoticeFlag = nSGuildNoticeFlag;
        }

        int nSGuildNewsFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildNews);
        if (nSGuildNewsFlag != m_nSGuildNewsFlag)
        {
            RefreshNews();

            m_nSGuildNewsFlag = nSGuildNewsFlag;
        }

        int nSMemberInfoFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMemberInfo);
        if (nSMemberInfoFlag != m_nSMemberInfoFlag)
        {
            SetUIByPower();

            m_nSMemberInfoFlag = nSMemberInfoFlag;
        }

        // The quit flag is only tracked here; no redraw is tied to it.
        int nSQuitFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildQuit);
        if (nSQuitFlag != m_nSQuitFlag)
        {
            m_nSQuitFlag = nSQuitFlag;
        }

        int nGuildApplyListFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildApplyList);
        if (m_nSGuildApplyFlag != nGuildApplyListFlag)
        {
            RefreshApplyPrompt();

            m_nSGuildApplyFlag = nGuildApplyListFlag;
        }

    }

    // 初始化UI
    void InitUI()
    {
        // A missing info object, missing guild_info or an id of 0 or less means no guild, so the
        // panel closes itself instead of drawing.
        SCGuildBaseInfo kInfo = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo();
        if (kInfo == null || kInfo.guild_info == null || kInfo.guild_info.id <= 0) 
        {
            Singleton<UIManager>.Instance().CloseGuildInfo();
            return;
        }

        // Hands the current description to the manager panel so its editor starts from the
        // server's text.
        m_kPanelManager.GetComponent<UIGuildManager>().m_kCurLabDesc = kInfo.guild_info.desc;

        InitLevelNum((int)kInfo.guild_info.level);

        m_kName.text = ConstString.UI_Guild_Name + ": " + kInfo.guild_info.name;
        m_kRank.text = ConstString.UI_Guild_Rank + ": " + kInfo.guild_info.ranking;
        m_kLeader.text = ConstString.UI_Guild_Leader + ": " + kInfo.guild_info.master_name;
        // The level table row gives the member cap: with mem_count 12 and nMemCount 30 the label
        // reads "12/30". Without a row the method returns here, leaving member, power, ticket,
        // notice, prompt and debug fields as they were.
        CSVGuildLevel.Item kItem = CSVGuildLevel.Instance().GetItem((int)kInfo.guild_info.level);
        if (kItem == null)
            return;

        m_kMember.text = ConstString.UI_Guild_Member + ": " + kInfo.guild_info.mem_count + "/" + kItem.nMemCount;
        m_kZhanli.text = ConstString.UI_Guild_Zhanli + ": " + kInfo.guild_info.total_fighting;
        // NGUI colour markup tints only the caption; "[-]" ends the colour before the amount.
        m_kLabTicket.text = "[fedc6f]" + ConstString.UI_GuildInfo_Ticekt + ": [-]" + kInfo.guild_info.money;
        // An empty or null notice falls back to the default text so the label is never blank.
        if (string.IsNullOrEmpty(kInfo.guild_info.notice))
        {
            m_kNotice.text = ConstString.UI_Guild_DefaultNotice01;
        }
        else
        {
            m_kNotice.text = kInfo.guild_info.notice;
        }
        
        // Same applicant check as RefreshApplyPrompt, repeated so the prompt is correct after a
        // base-info refresh too.
        SCReqGuildApplicants kApply = Singleton<SYSGuild>.Instance().OnGetApplyList();
        if (kApply == null || kApply.applicants == null || kApply.applicants.Count == 0)
        {
            UIPromptManager.BindPrompt(m_kBtnManager, false);
        }
        else
        {
            if ((kApply != null) && (kApply.applicants != null) && (kApply.applicants.Count > 0))
            {
                UIPromptManager.BindPrompt(m_kBtnManager, true);

                //为了美观缩小图标尺寸
                var child = m_kBtnManager.transform.GetChild(2);
                if (child != null)
                {
                    child.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                }
            }
        }



        m_kDebugInfo.text = "Debug: GuildId = " + kInfo.guild_info.id;
    }

    // 初始化等级数字
    void InitLevelNum(int nLevel)
    {
        // Levels 1 to 9 use one digit sprite and hide the second; any other value is split into
        // tens and units, so 23 becomes sprites for 2 and 3, and 0 shows two zeros.
        if (nLevel < 10 && nLevel > 0)
        {
            string sLevel1 = SYSInfoSystem.Instance().GetNum6SprString(nLevel);

            m_kLevelNum1.spriteName = sLevel1;
            m_kLevelNum1.gameObject.SetActive(true);
            m_kLevelNum2.gameObject.SetActive(false);
            // MakePixelPerfect resizes each sprite to its new image so digits of different widths
            // keep their natural size.
            m_kLevelNum1.MakePixelPerfect();
        }
        else
        {
            string sLevel1 = SYSInfoSystem.Instance().GetNum6SprString(nLevel / 10);
            string sLevel2 = SYSInfoSystem.Instance().GetNum6SprString(nLevel % 10);

            m_kLevelNum1.spriteName = sLevel1;
            m_kLevelNum2.spriteName = sLevel2;
            m_kLevelNum1.gameObject.SetActive(true);
            m_kLevelNum2.gameObject.SetActive(true);
            m_kLevelNum1.MakePixelPerfect();
            m_kLevelNum2.MakePixelPerfect();
        }
    }

    // 更新公告
    void RefreshNotic()
    {
        // Replaces the notice with SYSGuild's latest one, driven by the notice flag independently
        // of InitUI.
        m_kNotice.text =
            Singleton<SYSGuild>.Instance().OnGetNewNtoice();
    }

    // 刷新军团新闻
    void RefreshNews()
    {
        // News text comes whole from SYSGuild; this label keeps no history of its own.
        m_kNews.text =
            Singleton<SYSGuild>.Instance().OnGetNewNews();
    }

    // 刷新军团申请提示
    void RefreshApplyPrompt()
    {
        // An absent list or zero applicants clears the prompt; one or more applicants shows it.
        SCReqGuildApplicants kApply = Singleton<SYSGuild>.Instance().OnGetApplyList();
        if (kApply == null || kApply.applicants == null || kApply.applicants.Count == 0)
        {
            UIPromptManager.BindPrompt(m_kBtnManager, false);
        }
        else
        {
            if ((kApply != null) && (kApply.applicants != null) && (kApply.applicants.Count > 0))
            {
                UIPromptManager.BindPrompt(m_kBtnManager, true);
                //为了美观缩小图标尺寸
                var child = m_kBtnManager.transform.GetChild(2);
                if (child != null)
                {
                    child.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                }
            }
        }
    }

    // 关闭界面
    void OnClose(GameObject kGo)
    {
        // The base close button closes the whole panel through UIManager, while the manager close
        // button only hides the manager sub-panel.
        if (kGo == m_kCloseBase)
        {
            Singleton<UIManager>.Instance().CloseGuildInfo();
        }
        else if (kGo == m_kCloseManager)
        {
            m_kPanelManager.SetActive(false);
        }
    }

    // Open其它的UI
    void OnOpenUI(GameObject kGo)
    {
        if (kGo == m_kGuildList)
        {
            // Passing false to SetType hides the apply button on every list item, since the player
            // viewing this panel already has a guild.
            GameObject kUI = Singleton<UIManager>.Instance().ShowGuildList();
            kUI.GetComponent<UIGuildList>().SetType(false);
        }
        else if (kGo == m_kBtnModNotice)
        {
            // Copies the displayed notice into the editor so editing starts from the current text.
            m_kNoticeText.text = m_kNotice.text;
            m_kPanelNotice.SetActive(true);
        }
        else if (kGo == m_kBtnContribute)
        {
            m_kPanelContribute.SetActive(true);
        }
        else if (kGo == m_kBtnChat)
        {
            GameObject UI = Singleton<UIManager>.Instance().ShowChatUI();
            // Moves the chat UI 1.5 along negative z, in front of this panel, and selects the
            // guild channel when the chat script is present.
            UI.transform.localPosition += new Vector3(0, 0, -1.5f);
            UIChat UIScript = UI.GetComponent<UIChat>();

            if (UIScript != null)
            {
                UIScript.SetDefaultChannel(EChatMsgType.CMT_Group);
            }
        }
        else if (kGo == m_kBtnManager)
        {
            m_kPanelManager.SetActive(true);
        }
    }

    // 完成修改军团宣言
    void OnFinishNotice(GameObject kGo)
    {
        if (kGo == m_kNoticeConfirm)
        {
            // A non-empty string from OnCheckContent is an error message: it is shown and the
            // editor stays open. Otherwise the request is sent and the editor closes; the
            // displayed notice changes only when the notice flag later triggers RefreshNotic.
            string sContent = Singleton<SYSGuild>.Instance().OnCheckContent(m_kNoticeText.text, 0);
            if (sContent != string.Empty)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(sContent);
                return;
            }

            Singleton<SYSGuild>.Instance().OnReqModifiedNotice(m_kNoticeText.text);

            m_kPanelNotice.SetActive(false);
        }
        else if (kGo == m_kNoticeCancel)
        {
            m_kPanelNotice.SetActive(false);
        }

    }

    // 退出军团
    void OnQuitGuild(GameObject kGo)
    {
        // Without member info the click does nothing.
        SCGuildMemberInfo kInfo = Singleton<SYSGuild>.Instance().GetMemberInfo();
        if (kInfo == null || kInfo.member_self == null)
        {
            return;
        }

        // Title 2 is the master role in SetUIByPower; a master is refused with a message before
        // any dialog opens.
        if (kInfo.member_self.title == 2)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_LeardLimit);
            return;
        }

        // The confirm dialog sits one unit nearer on z; confirming sends the quit request,
        // cancelling closes the dialog.
        GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Guild_QuitConfirm);
        go.transform.localPosition += new Vector3(0, 0, -1);
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += new UIMessageBoxConfirm.OnConfirm(OnQuitGuildConfirm);
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += new UIMessageBoxConfirm.OnCancel(OnCloseAskUI);
    }

    // 退出军团
    void OnQuitGuildConfirm()
    {
        Singleton<SYSGuild>.Instance().OnReqQuitGuild();
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    // 帮助界面
    void OnHelp(GameObject kGo)
    {
        GameObject UI = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildInfo);
        // Offsets the help UI by this panel's position plus -1 on z so it appears over the panel.
        UI.transform.localPosition += this.gameObject.transform.localPosition + new Vector3(0, 0, -1);

        ELevel eLevel = Game.Instance().GetCurScene();
    }

    /// <summary>
    /// Sets button visibility from the player's title: 0 shows only quit, moved to fBtnPosX[0]; 1
    /// and 2 also show the notice and manager buttons. Other titles leave the buttons as they were.
    /// </summary>
    void SetUIByPower()
    {
        SCGuildMemberInfo kInfo = Singleton<SYSGuild>.Instance().GetMemberInfo();
        if (kInfo == null || kInfo.member_self == null)
        {
            return;
        }
        switch (kInfo.member_self.title)
        {
            case 0:	// -- general
                m_kBtnModNotice.SetActive(false);
                m_kBtnManager.SetActive(false);
                m_kQuit.SetActive(true);
                m_kQuit.transform.localPosition = new Vector3(fBtnPosX[0], m_kQuit.transform.localPosition.y, m_kQuit.transform.localPosition.z);
                break;

            case 1:	// -- manager
                m_kBtnModNotice.SetActive(true);
                m_kBtnManager.SetActive(true);
                m_kQuit.SetActive(true);
                break;
            case 2:	// -- master
                m_kBtnModNotice.SetActive(true);
                m_kBtnManager.SetActive(true);
                m_kQuit.SetActive(true);
                break;
        }
    }

}
