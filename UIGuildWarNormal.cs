/*
 * Drives the guild-war battle HUD. Each frame, Update polls the SYSGuildBattleSystem singleton for
 * state, timers and one-shot flags, shows notices and refreshes labels, and clears each flag it
 * consumes so every notice fires once. Button handlers turn taps into CSReqGuildWarAct or
 * master-command messages sent through the game's network sender. A static 12-city adjacency table
 * becomes a weighted graph in a shared PathFinder, rebuilt whenever the system's battle dirty
 * counter changes. ShowActionButton uses that graph to preview a route, and OnBtnMove uses it to
 * build the path it sends. Awake must run before Start and Update, since it records the panel's
 * animation names, reads whether the player has joined and builds the graph.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using sanguoprotocol;


public class UIGuildWarNormal : MonoBehaviour
{

    /// <summary>
    /// Owner panel: while its m_kBtnFinish is active, all per-frame work here stops, and it hosts
    /// the rank and info views.
    /// </summary>
    public UIGuildWar m_kGuildWar;
    /// <summary>
    /// Main HUD group, hidden while the start countdown in _showCooldown plays and restored
    /// afterwards or by OnOpen.
    /// </summary>
    public GameObject m_kObjs;
    public GameObject m_kBtnHead;

    public GameObject m_kBtnChat;
    public GameObject m_kBtnRank;
    /// <summary>
    /// Container of the countdown digits, shown only while _showCooldown runs or until OnOpen hides
    /// it.
    /// </summary>
    public GameObject m_kNum;
    public GameObject m_kBtnInfo;
    public GameObject m_kBtnGlobal;
    public GameObject m_kBtnQuit;
    public GameObject m_kHelp;
    public UITexture m_kTexHelp;
    public GameObject m_kHelpPanel;
    public GameObject m_kHelpClose;
    public GameObject m_kBtnFocus;

    /// <summary>
    /// Anchor whose world y every pop-up action button is snapped to; its animation plays
    /// OBJ_point01 when buttons appear and OBJ_point02 when they are hidden.
    /// </summary>
    public GameObject m_kBtnPos;

    /// <summary>
    /// Number of countdown digit textures, and the length the m_kCoolDownNum initializer gives the
    /// array.
    /// </summary>
    public static int m_siCoolDownType = 6;

    /// <summary>
    /// Number of cities on the map. It sizes m_Path, bounds every loop in _refreshPathFinder, and
    /// count minus one is passed to MakeGraph. A city index is always its building ID minus one.
    /// </summary>
    public static int m_siCityCount = 12;

    /// <summary>
    /// Start hides all of these; _showCooldown activates them from the last index down to 0, one
    /// per second.
    /// </summary>
    public UITexture[] m_kCoolDownNum = new UITexture[m_siCoolDownType];

    public UILabel m_kLabKillNum;
    public UILabel m_kLabBattleCount;
    public UILabel m_kLabZhanliLevel;
    public UILabel m_kLabZhanliValue;
    public UILabel m_kLabRedScore;
    public UILabel m_kLabBlueScore;

    public UITexture m_kTexHead;

    public GameObject m_kScoreBar;

    public GameObject m_kBtnTired;

    public UITexture m_kTexTired;

    /// <summary>
    /// Tired-icon tints chosen in Start: index 0 for tiredness 1 to 3, index 1 for 4 to 6, index 2
    /// for 7 and above.
    /// </summary>
    private Color[] tiredColor = new Color[] { new Color(0.98039216f, 0.7921569f, 0.23529412f), new Color(0.92156863f, 0.4627451f, 0.0627451f), new Color(0.8745098f, 0.20392157f, 0.007843138f) };

    public GameObject m_kBtnDetail;

    /// <summary>
    /// Both this and m_kBtnFight route to OnBtnMove, which tells them apart only to pick the sound.
    /// </summary>
    public GameObject m_kBtnMove;

    public GameObject m_kBtnDefend;

    public GameObject m_kBtnFight;

    /// <summary>
    /// Group holding the move buttons, kept at m_kBtnPos's height by _UpdateBtnState.
    /// </summary>
    public GameObject m_kOBJMoveAction;

    /// <summary>
    /// Overlay shown over move, fight and defend when _UpdateBtnState finds no battles left or the
    /// player moving or fighting.
    /// </summary>
    public GameObject m_kBtnForbiddenMove;

    /// <summary>
    /// Overlay shown over the focus button during the 20-second command cooldown.
    /// </summary>
    public GameObject m_kBtnForbiddenFocus;

    /// <summary>
    /// Death-confirm panel, opened when the system reports a target building; Update counts it down
    /// and confirms automatically at zero.
    /// </summary>
    public GameObject m_kPanelConfirm;

    public GameObject m_kBtnConfirm;

    public GameObject m_kBtnCancel;

    public UILabel m_kConfirmContent;

    /// <summary>
    /// Buy-battle-count button, shown only in stage 2 for a joined player.
    /// </summary>
    public GameObject m_kBtnAdd;

    public GameObject m_kOBJState;

    public UITexture m_kTexState;

    /// <summary>
    /// Two-second banner started by _ShowStateChange on every state change after the first.
    /// </summary>
    public GameObject m_kOBJStateNotice;

    public UITexture m_kTexStateNotice;

    /// <summary>
    /// Kill notice shown by _ShowNoticeKillInfo; while it is active, no new kill notice is fetched.
    /// </summary>
    public GameObject m_kOBJKillInfo;

    public UILabel m_kLabKillInfo;

    public UILabel m_kLabTime;

    public Animation m_kPanelAnimation;

    /// <summary>
    /// Taken from the same GameObject in Awake; enter and close use it to turn the panel's
    /// colliders off while animations play.
    /// </summary>
    private UIPanelSwitch m_kPanelSwitch;
    /// <summary>
    /// Set by ShowCoolDown and consumed by the next Update, which starts the countdown coroutine
    /// there.
    /// </summary>
    private bool m_bShowCooldown;
    /// <summary>
    /// City the action buttons apply to; set by ShowActionButton, and every action handler returns
    /// early unless it is positive.
    /// </summary>
    private int m_iCityID;

    public UILabel m_kNewWorldMsg;
    public GameObject m_kChatBg;
    /// <summary>
    /// Last chat message shown; updateNewWorldMsg compares by reference so the same message is not
    /// shown twice.
    /// </summary>
    private ChatMsg m_ChatMsg = null;

    /// <summary>
    /// Shared by every instance; each Awake re-initialises it and _refreshPathFinder rebuilds its
    /// graph.
    /// </summary>
    static PathFinder m_PathFinder = new PathFinder();
    /// <summary>
    /// Adjacency of the 12 cities, filled once per process. Each link is stored in one orientation
    /// only, so _refreshPathFinder checks both [i,j] and [j,i].
    /// </summary>
    static bool[,] m_Path = null;

    private void Awake()
    { 
        m_kPanelSwitch = GetComponent<UIPanelSwitch>();
        // m_kEnterAni gets the names of the first two animation states in m_kPanelAnimation; enter
        // plays index 0 and close plays index 1. With fewer states, the missing entry stays null.
        int i = 0;
        foreach (AnimationState anis in m_kPanelAnimation)
        {
            m_kEnterAni[i++] = anis.name;
            if (i == m_kEnterAni.Length)
            {
                break;
            }
        }
        // Built only the first time any instance awakes, because the table is static. For example,
        // city 0 links to 1, 2 and 5, and city 11 links to 6, 9 and 10.
        if (m_Path == null)
        {
            m_Path = new bool[m_siCityCount, m_siCityCount];
            m_Path[0, 1] = true;
            m_Path[1, 3] = true;
            m_Path[3, 5] = true;
            m_Path[0, 2] = true;
            m_Path[2, 4] = true;
            m_Path[4, 5] = true;
            m_Path[0, 5] = true;
            m_Path[3, 7] = true;
            m_Path[5, 6] = true;
            m_Path[4, 8] = true;
            m_Path[6, 7] = true;
            m_Path[7, 9] = true;
            m_Path[9, 11] = true;
            m_Path[6, 8] = true;
            m_Path[8, 10] = true;
            m_Path[10, 11] = true;
            m_Path[6, 11] = true;
        }
        m_kOBJState.SetActive(false);
        m_kHelpPanel.SetActive(false);
        // Init runs before _refreshPathFinder so MakeGraph fills a freshly initialised finder;
        // m_bJoin is read first because _refreshPathFinder returns early for spectators.
        m_PathFinder.Init();
        m_bJoin = SYSGuildBattleSystem.Instance().GetJoin();
        _refreshPathFinder();
    }

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(m_kBtnHead).onClick += OnBtnHead;
        UIEventListener.Get(m_kBtnChat).onClick += OnBtnChat;
        UIEventListener.Get(m_kBtnRank).onClick += OnBtnRank;
        UIEventListener.Get(m_kBtnInfo).onClick += OnBtnInfo;
        UIEventListener.Get(m_kBtnGlobal).onClick += OnBtnGlobal;
        UIEventListener.Get(m_kBtnQuit).onClick += OnBtnQuit;
        UIEventListener.Get(m_kBtnDetail).onClick += OnBtnDetail;
        UIEventListener.Get(m_kBtnMove).onClick += OnBtnMove;
        UIEventListener.Get(m_kBtnDefend).onClick += OnBtnDefend;
        // The fight button reuses the move handler.
        UIEventListener.Get(m_kBtnFight).onClick += OnBtnMove;
        // Tired uses onPress, not onClick, so its tip stays open while held and closes on release.
        UIEventListener.Get(m_kBtnTired).onPress += OnBtnTired;
        UIEventListener.Get(m_kBtnConfirm).onClick += OnBtnConfirm;
        UIEventListener.Get(m_kBtnCancel).onClick += OnBtnCancel;
        UIEventListener.Get(m_kBtnAdd).onClick += OnBtnAdd;
        UIEventListener.Get(m_kHelp).onClick += OnHelp;
        UIEventListener.Get(m_kHelpClose).onClick += OnHelpClose;
        UIEventListener.Get(m_kBtnFocus).onClick += OnBtnFocus;

        // Buying battles is possible only in stage 2 for joined players; the global button and
        // score bar are hidden in stage 1.
        m_kBtnAdd.SetActive(SYSGuildBattleSystem.Instance().m_iStage == 2 && SYSGuildBattleSystem.Instance().GetJoin());

        m_kBtnDetail.SetActive(false);
        m_kBtnMove.SetActive(false);
        m_kBtnDefend.SetActive(false);
        m_kBtnFight.SetActive(false);

        for (int i = 0; i < m_kCoolDownNum.Length; ++i)
        {
            m_kCoolDownNum[i].gameObject.SetActive(false);
        }
        
        // Spectators lose the chat, tired and head buttons; joined players see the tired icon only
        // when tiredness is nonzero.
        if (SYSGuildBattleSystem.Instance().GetJoin())
        {
            m_kBtnChat.SetActive(true);

            uint iNum = SYSGuildBattleSystem.Instance().m_iTired;
            m_kBtnTired.SetActive(iNum != 0);

            // Example: tiredness 5 fails the first test and passes iNum < 7, so it takes the
            // middle tint.
            if (iNum < 4)
            {
                m_kTexTired.color = tiredColor[0];
            }
            else if (iNum < 7)
            {
                m_kTexTired.color = tiredColor[1];
            }
            else
            {
                m_kTexTired.color = tiredColor[2];
            }
        }
        else
        {
            m_kBtnChat.SetActive(false);
            m_kBtnTired.SetActive(false);
            m_kBtnHead.SetActive(false);
        }
        m_kBtnGlobal.SetActive(!(SYSGuildBattleSystem.Instance().m_iStage == 1));
        m_kScoreBar.SetActive(!(SYSGuildBattleSystem.Instance().m_iStage == 1));
        m_kBtnFocus.SetActive(false);
        // When CSVUtility.IsKakao() is true, the confirm and cancel buttons on the death-confirm
        // panel swap places.
        if(CSVUtility.IsKakao())
        {
            Vector3 temp = m_kBtnConfirm.transform.localPosition;
            m_kBtnConfirm.transform.localPosition = m_kBtnCancel.transform.localPosition;
            m_kBtnCancel.transform.localPosition = temp;
        }       
    }

    void OnHelp(GameObject go)
    {
		string path = "Deferred/UI/Activity/GuildWarHelp_Tex";
        // If the help image is in the asset cache, it is shown on this panel and _UpdateHelper
        // resizes it once loaded; otherwise the generic help UI opens.
        string cachedPath = Singleton<UabManager>.Instance().GetCachedUabsPath(path);
        if (cachedPath == string.Empty)
        {
            Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildWarBattle);
        }
        else
        {
            m_bShowHelper = true;
            m_kHelpPanel.SetActive(true);
            RenderUtility.LoadUITexture(m_kTexHelp, cachedPath, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        }
    }

    void OnHelpClose(GameObject go)
    {
        m_kHelpPanel.SetActive(false);   
    }

    void OnBtnFocus(GameObject go)
    {
        if (Time.time - SYSGuildBattleSystem.Instance().m_fCmdTime < 20)   //未超过重置时间
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_CmdInCD);
            return;
        }
        // The time and building are recorded before sending, so a second press within 20 seconds
        // is refused even before the server answers; the request carries cmd_type 1 for the
        // selected city.
        SYSGuildBattleSystem.Instance().m_fCmdTime = Time.time;
        SYSGuildBattleSystem.Instance().m_iCmdBuilding = m_iCityID;
        CSReqGuildWarMasterCmd kMsg = new CSReqGuildWarMasterCmd();
        kMsg.building_id = (uint)m_iCityID;
        kMsg.cmd_type = (uint)1;
        Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_REQ_GUILD_WAR_MASTER_CMD);
    }

    void OnDestroy()
    {
        
    }

    /// <summary>
    /// Accumulated frame time that throttles _UpdateState to roughly twice per second.
    /// </summary>
    private float _fUpdateChangeCityTime = 0f;


    void _UpdateState()
    {
        _fUpdateChangeCityTime += Time.deltaTime;
        if (_fUpdateChangeCityTime > 0.5f)
        {
            _fUpdateChangeCityTime = 0;
        }
        else
            return ;

        // Reacts only when m_iMyState is non-negative and the state type differs from the last one
        // seen. Because m_eMyState starts as EAST_Stay, a player who begins in that state gets no
        // icon until it changes. The first change only sets the icon; later changes also show the
        // two-second banner.
        if (SYSGuildBattleSystem.Instance().m_iMyState >= 0 && m_eMyState != SYSGuildBattleSystem.Instance().m_eMyStatyType)
        {
            m_eMyState = SYSGuildBattleSystem.Instance().m_eMyStatyType;
            if (m_bStateInit)
            {
                StartCoroutine(_ShowStateChange(m_eMyState));
            }
            _SetStateTex();
            m_bStateInit = true;
        }
    }

    int m_iStageLeftTime = 0;

    void _UpdateLeftTime()
    {
        // Remaining stage time in whole seconds, clamped to zero.
        int iLeftTime = (int)SYSGuildBattleSystem.Instance().m_iStageEndTime - (int)Singleton<UT_TimeSystem>.Instance().GetServerTime();
        if (iLeftTime < 0)
        {
            iLeftTime = 0;
        }
        // The label is reformatted only when the second count changes.
        if (m_iStageLeftTime == iLeftTime)
        {
            return;
        }
        m_iStageLeftTime = iLeftTime;
        int iMinute = m_iStageLeftTime / 60;
        int iSecond = m_iStageLeftTime % 60;

        // Up to 60 minutes shows MM:SS, so 3659 s reads 60:59. Above that, 3725 s gives 62
        // minutes, shown as 01:02:05.
        if (iMinute <= 60)
        {
            m_kLabTime.text = string.Format("{0:D2}:{1:D2}", iMinute, iSecond);
        }
        else
        {
            int iHoure = iMinute / 60;
            iMinute = iMinute % 60;
            m_kLabTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", iHoure, iMinute, iSecond);
        }
    }

    IEnumerator _ShowStateChange(EActionStateType eState)
    {
        string strText = string.Empty;

        // Only stay, city-fight and move produce a banner; any other state ends the coroutine
        // without showing anything.
        if (eState == EActionStateType.EAST_Stay)
        {
            strText = "UI/GuildWar/icon_notice03_tex";
        }
        else if (eState == EActionStateType.EAST_Fight_City)
        {
            strText = "UI/GuildWar/icon_notice01_tex";
        }
        else if (eState == EActionStateType.EAST_Move)
        {
            strText = "UI/GuildWar/icon_notice02_tex";
        }
        else
        {
            yield break ;
        }
        bool bLoad = RenderUtility.LoadUITexture(m_kTexStateNotice, strText, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        if (bLoad)
        {
            m_kOBJStateNotice.SetActive(true);
        }
        // The banner hides after two seconds whether or not its texture loaded.
        yield return new WaitForSeconds(2);
        m_kOBJStateNotice.SetActive(false);
        yield return null;
    }

    void _SetStateTex()
    {
        string strText = string.Empty;

        // Picks the persistent state icon for the four known states; for any other state, the icon
        // object is hidden before the load attempt.
        if (m_eMyState == EActionStateType.EAST_Fight)
        {
            strText = "UI/GuildWar/icon_startfight_tex";
        }
        else if (m_eMyState == EActionStateType.EAST_Move)
        {
            strText = "UI/GuildWar/icon_walking_tex";
        }
        else if(m_eMyState == EActionStateType.EAST_Fight_City)
        {
            strText = "UI/GuildWar/icon_zhanling_tex";
        }
        else if(m_eMyState == EActionStateType.EAST_Stay)
        {
            strText = "UI/GuildWar/icon_zhushou_tex";
        }
        else
        {
            m_kOBJState.SetActive(false);
        }
        bool bLoad = RenderUtility.LoadUITexture(m_kTexState, strText, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        if (bLoad)
        {
            m_kOBJState.SetActive(true);
        }
    }

    void Update()
    {
        // While the owner's finish button is shown, nothing below runs, including timers, notices
        // and the dirty check.
        if (m_kGuildWar.m_kBtnFinish.activeSelf)
        {
            return;
        }
        _UpdateState();
        _UpdateNoticeKillInfo();
        _UpdateLeftTime();
        _UpdateBtnState();
        _UpdateHelper();
        // The flag is cleared before starting, so one ShowCoolDown call starts exactly one
        // countdown.
        if (m_bShowCooldown)
        {
            m_bShowCooldown = false;
            StartCoroutine(_showCooldown());
        }
        // The flags below are one-shot signals from the battle system; each is reset here after
        // its notice is shown.
        if (SYSGuildBattleSystem.Instance().m_bFightingWhenEnter)
        {
            SYSGuildBattleSystem.Instance().m_bFightingWhenEnter = false;
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_EnterFightPrompt);
        }

        // A nonzero target building opens the death-confirm panel; clearing the system value makes
        // it open once per signal.
        if (SYSGuildBattleSystem.Instance().m_iTargetBuilding != 0)
        {
            SYSGuildBattleSystem.Instance().m_iTargetBuilding = 0;
            m_kPanelConfirm.SetActive(true);
        }
        if (m_kPanelConfirm.activeSelf)
        {
            // The text counts whole seconds until the warrior's m_fEndTime. At zero it confirms
            // automatically, as if the player had pressed confirm.
            GuildBattleWarriorData data = SYSGuildBattleSystem.Instance().GetWarriorData((int)PlayerData.Instance().GetPlayerID());
            int iSecond = (int)(data.m_fEndTime - Time.time);
            if (iSecond < 0)
            {
                iSecond = 0;
            }
            m_kConfirmContent.text = string.Format(ConstString.UI_GuildWar_KilledEnemy, iSecond);
            if (iSecond == 0)
            {             
                OnBtnConfirm(null);
            }
        }
        if (SYSGuildBattleSystem.Instance().m_iDefenceCity != 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_GuildWar_DefenceAt, SYSGuildBattleSystem.Instance().GetBuildName((int)SYSGuildBattleSystem.Instance().m_iDefenceCity)));
            SYSGuildBattleSystem.Instance().m_iDefenceCity = 0;
        }
        // The used-up prompt fires once per panel through m_bPromptDie. It also clears
        // m_sDefeatEnemy, so the else branch cannot show a defeat notice afterwards.
        if (!m_bPromptDie && SYSGuildBattleSystem.Instance().GetJoin() && SYSGuildBattleSystem.Instance().m_iMyBattleCount == SYSGuildBattleSystem.Instance().m_iMaxBattleCount)
        {
            m_bPromptDie = true;
            SYSGuildBattleSystem.Instance().m_sDefeatEnemy = string.Empty;
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_UseOut);
        }
        else if (!SYSGuildBattleSystem.Instance().m_bFighting && SYSGuildBattleSystem.Instance().m_sDefeatEnemy != string.Empty)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_GuildWar_DeadToHome, SYSGuildBattleSystem.Instance().m_sDefeatEnemy));
            SYSGuildBattleSystem.Instance().m_sDefeatEnemy = string.Empty;
        }
        if (SYSGuildBattleSystem.Instance().m_bKicked)
        {
            SYSGuildBattleSystem.Instance().m_bKicked = false;
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_AtHome);
        }
        // m_iDirty starts at -1, so the first Update refreshes labels and graph unless the system
        // counter is also -1. After that, one refresh runs per counter change.
        if (m_iDirty != SYSGuildBattleSystem.Instance().m_nBattleDirty)
        {
            m_iDirty = SYSGuildBattleSystem.Instance().m_nBattleDirty;
            _RefreshUI();
            _refreshPathFinder();
        }

        {
            updateNewWorldMsg();
        }
    
    }

    void _UpdateHelper()
    {
        if (!m_bShowHelper)
        {
            return;
        }
        // Waits for the help texture to finish loading, then sizes it to its pixels once and
        // clears the flag.
        if (!m_kTexHelp.m_bLoaded)
        {
            return;
        }
        m_kTexHelp.MakePixelPerfect();
        m_bShowHelper = false;
    }

    private float _fUpdateNoticeKillInfoTime = 0;
    private float _fShowKillInfoTime = 0;

    void _UpdateNoticeKillInfo()
    {
        // Throttled to roughly twice per second, like _UpdateState.
        _fUpdateNoticeKillInfoTime += Time.deltaTime;
        if (_fUpdateNoticeKillInfoTime > 0.5f)
        {
            _fUpdateNoticeKillInfoTime = 0;
        }
        else
            return ;

        // While a notice is visible, each throttled pass adds only the current frame's delta to
        // the timer, and the notice is force-hidden once the timer passes 10. No new notice is
        // fetched meanwhile.
        if (m_kOBJKillInfo.activeSelf)
        {
            _fShowKillInfoTime += Time.deltaTime;
            if (_fShowKillInfoTime > 10)
            {
                m_kOBJKillInfo.SetActive(false);
                _fShowKillInfoTime = 0;
            }
            return;
        }
        string strText = SYSGuildBattleSystem.Instance().GetNoticeKillInfo();
        if (strText == string.Empty)
        {
            return;
        }
        StartCoroutine(_ShowNoticeKillInfo(strText));
    }

    /// <summary>
    /// Plays the intro clip from its start, holds four seconds, plays the outro for three, then
    /// hides the notice and resets the timer: seven seconds in all.
    /// </summary>
    IEnumerator _ShowNoticeKillInfo(string strText)
    {
        m_kLabKillInfo.text = strText;
        m_kOBJKillInfo.SetActive(true);
        m_kOBJKillInfo.animation["tip01_01"].time = 0;
        m_kOBJKillInfo.animation.Play("tip01_01");
        yield return new WaitForSeconds(4);
        m_kOBJKillInfo.animation.Play("tip01_02");
        yield return new WaitForSeconds(3);
        m_kOBJKillInfo.SetActive(false);
        _fShowKillInfoTime = 0;
        yield break;
    }

    void _refreshPathFinder()
    {
        // Spectators never move, so no graph is built for them.
        if (!m_bJoin)
        {
            return;
        }
        // bl[i] marks cities owned by the player's guild; building IDs are index plus one, so
        // bl[0] describes building 1.
        bool[] bl = new bool[m_siCityCount];
        for (int i = 0; i < m_siCityCount; i++)
        {
            bl[i] = false;
            GuildBattleBuildingData data = SYSGuildBattleSystem.Instance().GetBuildingData(i + 1);
            if (data != null && data.m_iOwnerID == SYSGuildBattleSystem.Instance().m_iMyGuildID)
            {
                bl[i] = true;
            }
        }

        List<stEdgeNode> list = new List<stEdgeNode>();
        for (int i = 0; i < m_siCityCount; i++)
        {
            // Each unordered pair is visited once (j > i), and a link in either orientation of
            // m_Path yields one edge.
            for (int j = m_siCityCount - 1; j > i; j--)
            {
                if (m_Path[i, j] || m_Path[j, i])
                {
                    // Cost favours own territory: 1 between two owned cities, 10 when exactly one
                    // is owned, 10000 when neither is. Example: if buildings 1 and 2 are owned and
                    // building 6 is not, edge 0–1 costs 1 and edge 0–5 costs 10.
                    int iTime = 1;
                    if (bl[i] && bl[j])
                    {
                        iTime = 1;
                    }
                    else if (bl[i] != bl[j])
                    {
                        iTime = 10;
                    }
                    else
                    {
                        iTime = 10000;
                    }
                    stEdgeNode node = new stEdgeNode(i, j, iTime);
                    list.Add(node);
                }
            }
        }

        // The graph is rebuilt on every call, so route costs follow the latest owners.
        m_PathFinder.MakeGraph(0, m_siCityCount - 1, list);
    }

    IEnumerator _showCooldown()
    {
        // Counts down over the array's length. With six digits, indices 5 through 0 appear one
        // second apart, about six seconds in all, while the main HUD is hidden.
        int cooldown = m_kCoolDownNum.Length;
        m_kObjs.SetActive(false);

        m_kNum.SetActive(true);
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Ready", false, 1, null);

        while (cooldown-- > 0)
        {
            m_kCoolDownNum[cooldown].gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
        }
        // Afterwards the HUD is restored, pop-ups, help and banner are reset, the stage-dependent
        // buttons are re-evaluated as in Start, and the looping battle music starts.
        m_kCoolDownNum[0].gameObject.SetActive(false);
        m_kObjs.SetActive(true);
        m_kNum.SetActive(false);
        m_kBtnDetail.SetActive(false);
        m_kBtnMove.SetActive(false);
        m_kBtnDefend.SetActive(false);
        m_kBtnFight.SetActive(false);
        m_kHelpPanel.SetActive(false);
        m_kOBJStateNotice.SetActive(false);
        m_kScoreBar.SetActive(!(SYSGuildBattleSystem.Instance().m_iStage == 1));
        m_kBtnGlobal.SetActive(!(SYSGuildBattleSystem.Instance().m_iStage == 1));
        m_kBtnFocus.SetActive(false);
        m_kBtnAdd.SetActive(SYSGuildBattleSystem.Instance().m_iStage == 2 && SYSGuildBattleSystem.Instance().GetJoin());
        AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_Guild, "GuildWar/GuildWar_fight", true, 1, null);
    }

    void ShowCoolDown()
    {
        m_bShowCooldown = true;
    }

    void _RefreshUI()
    {
        m_kLabRedScore.text = SYSGuildBattleSystem.Instance().m_iPointRed.ToString();
        m_kLabBlueScore.text = SYSGuildBattleSystem.Instance().m_iPointBlue.ToString();
        if (SYSGuildBattleSystem.Instance().GetJoin())
        {
            m_kLabKillNum.text = ConstString.UI_Guild_War_Kill_Num + SYSGuildBattleSystem.Instance().m_iMyKillCount.ToString();
            // Remaining battles are shown as maximum minus used; for example, max 8 and used 3
            // shows 5.
            m_kLabBattleCount.text = ConstString.UI_Guild_War_Battle_Num + (SYSGuildBattleSystem.Instance().m_iMaxBattleCount - SYSGuildBattleSystem.Instance().m_iMyBattleCount).ToString();
        }
        else
        {
            m_kLabKillNum.text = ConstString.UI_GuildWar_Other1;
            m_kLabBattleCount.text = ConstString.UI_GuildWar_Other2;
        }
        // The bool cast uses Unity's object check, so either label may be left unassigned.
        if ((bool)m_kLabZhanliValue)
        {
            m_kLabZhanliValue.text = ConstString.FightingCapacity + PlayerData.Instance().GetReservedInt32Value(0);
        }
        if ((bool)m_kLabZhanliLevel)
        {
            m_kLabZhanliLevel.text = SYSInfoSystem.Instance().m_strTitleName;
        }

        int iAvatarID = PlayerData.Instance().GetCharAvatarID();
        string strHead = UT_UIHelper.GetHeadSprite(iAvatarID);
        RenderUtility.LoadUITexture(m_kTexHead, "Players/" + strHead,
            RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
    }

    void OnBtnHead(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowBuzhenSkillConfig(EBattleType.EBT_Guild);
    }

    void OnBtnChat(GameObject go)
    {
        {
            // Opens full-screen chat with the group channel preselected.
            GameObject obj = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_CHAT);
            UIChat uiComponent = obj.GetComponent<UIChat>();
            if (uiComponent != null)
                uiComponent.SetDefaultChannel(EChatMsgType.CMT_Group);
        }
        return;
    }

    void OnBtnRank(GameObject go)
    {
        m_kGuildWar.ShowRankView(true);
    }

    void OnBtnInfo(GameObject go)
    {
        // The feed for both guilds is requested before the info view opens.
        SYSGuildBattleSystem.Instance().RequestFeed(SYSGuildBattleSystem.Instance().m_iGuildIDRed, SYSGuildBattleSystem.Instance().m_iGuildIDBlue);
        m_kGuildWar.ShowInfoView(true);
    }

    void OnBtnGlobal(GameObject go)
    {
        SYSGuildBattleSystem.Instance().m_eCurrentView = EViewType.EVT_Global;
    }

    void OnBtnQuit(GameObject go)
    {
        // Quit runs only if the player confirms.
        Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_GuildWar_Quit, Quit, null);
    }

    void Quit()
    {
        // Closes the battle UI, returns to the guild scene and sets the system view to EVT_None.
        Singleton<UIManager>.Instance().CloseGuildWarBattle();
        Singleton<SYSGuild>.Instance().EnterGuildScene(true);
        SYSGuildBattleSystem.Instance().m_eCurrentView = EViewType.EVT_None;
    }

    void _HidePopBtns()
    {
        StartCoroutine(HidePopBtns());
    }

    IEnumerator HidePopBtns()
    {
        // Plays the hide animation and waits two seconds before deactivating the buttons, so the
        // animation can be seen.
        m_kBtnPos.animation.Play("OBJ_point02");
        yield return new WaitForSeconds(2);
        m_kBtnDetail.SetActive(false);
        m_kBtnMove.SetActive(false);
        m_kBtnDefend.SetActive(false);
        m_kBtnFight.SetActive(false);
        m_kBtnFocus.SetActive(false);
    }

    void OnBtnDetail(GameObject go)
    {
        if (m_iCityID <= 0)
        {
            return;
        }
        // Switches the system to this city's detail view and asks the server for its details,
        // tagged with the red side's guild and server IDs.
        SYSGuildBattleSystem.Instance().m_eCurrentView = EViewType.EVT_Detail;
        SYSGuildBattleSystem.Instance().m_iCityID = m_iCityID;
        CSReqGuildWarAct kMsg = new CSReqGuildWarAct();
        kMsg.act_type = (uint)EActionType.EACT_DETAIL;
        kMsg.building_id = (uint)m_iCityID;
        kMsg.guild_id = SYSGuildBattleSystem.Instance().m_iGuildIDRed;
        kMsg.server_id = SYSGuildBattleSystem.Instance().m_iServerIDRed;
        Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_REQ_GUILD_WAR_ACT);
        _HidePopBtns();
    }

    void OnBtnMove(GameObject go)
    {
        if (m_iCityID <= 0)
        {
            return;
        }
        // Move is refused when no battles remain, or while the player is already moving or
        // fighting.
        if (SYSGuildBattleSystem.Instance().m_iMaxBattleCount - SYSGuildBattleSystem.Instance().m_iMyBattleCount <= 0)
        {
            Singleton<UIManager>.Instance().ShowMessageUI(ConstString.UI_GuildWar_Have_No_Battle_Count);
            return;
        }

        if (SYSGuildBattleSystem.Instance().m_eMyStatyType == EActionStateType.EAST_Move)
        {
            Singleton<UIManager>.Instance().ShowMessageUI(ConstString.UI_GuildWar_NoAction_Move);
            return ;
        }
        if (SYSGuildBattleSystem.Instance().m_eMyStatyType == EActionStateType.EAST_Fight)
        {
            Singleton<UIManager>.Instance().ShowMessageUI(ConstString.UI_GuildWar_NoAction_Fight);
            return;
        }

        // Search takes 0-based city indices, and the returned nodes are shifted back to 1-based
        // building IDs before sending. Example: going to building 6 from building 1 searches from
        // 0 to 5, and every returned index gains one.
        List<uint> path = new List<uint>();
        if (!m_PathFinder.Search(SYSGuildBattleSystem.Instance().m_iMyCityID - 1, (uint)(m_iCityID - 1), path))
        {
            return;
        }
        for (int i = 0; i < path.Count; i++ )
        {
            path[i] += 1;
        }
		// The same handler serves move and fight; only the sound differs.
		if(go == m_kBtnMove)
		{
			AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Move", false, 1, null);
		}
		else
		{
			AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Fight", false, 1, null);
		}
        if (SYSGuildBattleSystem.Instance().m_iMaxBattleCount - SYSGuildBattleSystem.Instance().m_iMyBattleCount <= 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_Have_No_Battle_Count);
            return ;
        }
        
        if (SYSGuildBattleSystem.Instance().m_iMyState == 1)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_EnterFightPrompt);
            return;
        }
            CSReqGuildWarAct kMsg = new CSReqGuildWarAct();
            kMsg.act_type = (uint)EActionType.EACT_MOVE;
            kMsg.building_id = (uint)m_iCityID;
            kMsg.path_nodes = path;
            Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_REQ_GUILD_WAR_ACT);
            _HidePopBtns();
            // m_bStageDeploy is set once a move or defend request has been sent.
            SYSGuildBattleSystem.Instance().m_bStageDeploy = true;
    }

    void OnBtnDefend(GameObject go)
    {
        if (m_iCityID <= 0)
        {
            return;
        }
        CSReqGuildWarAct kMsg = new CSReqGuildWarAct();
        kMsg.act_type = (uint)EActionType.EACT_DEFEND;
        kMsg.building_id = (uint)m_iCityID;
        Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_REQ_GUILD_WAR_ACT);
        _HidePopBtns();
        SYSGuildBattleSystem.Instance().m_bStageDeploy = true;
    }

    void OnBtnAdd(GameObject go)
    {
        // Buying is refused until at least five battles have been used.
        if (SYSGuildBattleSystem.Instance().m_iMyBattleCount < 5)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_CannotBuy);
            return;
        }
        // The price row is the next purchase, m_iBuyCount + 1; if no row exists, nothing is
        // offered.
        CSVGuildBuy.Item item = CSVGuildBuy.Instance().GetItem((int)SYSGuildBattleSystem.Instance().m_iBuyCount + 1);
        if (item != null)
        {
            Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(ConstString.UI_GuildWar_Buy, item.nCost), OnReqAddBattleCountOk, null);
        }
    }

    void OnReqAddBattleCountOk()
    {
        // Price and money are checked again at confirm time, then the purchase goes through game
        // event 748.
        CSVGuildBuy.Item item = CSVGuildBuy.Instance().GetItem((int)SYSGuildBattleSystem.Instance().m_iBuyCount + 1);
        if (item == null)
        {
            return;
        }
        if (SYSInfoSystem.Instance().GetMoney() < item.nCost)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MoneyNotEnough);
            return;
        }
        Singleton<SYSEventSystem>.Instance().SendGameEvent(748, 0);
    }

    void OnBtnTired(GameObject go, bool press)
    {
        if (press)
        {
            GameObject _goTips = Singleton<UIManager>.Instance().ShowTip();
            if (_goTips == null)
            {
                return;
            }
            m_kTips = _goTips.GetComponent<UITip>();
            // The shown figure is ten per tiredness point, capped at 75: tiredness 3 shows 30,
            // tiredness 9 shows 75.
            int iDef = (int)SYSGuildBattleSystem.Instance().m_iTired * 10;
            if (iDef > 75)
            {
                iDef = 75;
            }
            m_kTips.SetText(ConstString.UI_Guild_Tired, string.Format(ConstString.UI_Guild_Tired_Content, SYSGuildBattleSystem.Instance().m_iTired, iDef));
        }
        else
        {
            // Release closes the tip stored by the matching press.
            m_kTips.CloseTip();
        }
    }

    void OnBtnConfirm(GameObject go)
    {
        // Also called with null from Update when the confirm countdown reaches zero.
        OnConfirm();
        m_kPanelConfirm.SetActive(false);
    }

    void OnBtnCancel(GameObject go)
    {
        OnCancel();
        m_kPanelConfirm.SetActive(false);
    }

    void OnConfirm()
    {
        CSReqGuildWarAct kMsg = new CSReqGuildWarAct();
        kMsg.act_type = (uint)EActionType.EACT_DEAD_CONFIRM;
        kMsg.player_id = PlayerData.Instance().GetPlayerID();
        Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_REQ_GUILD_WAR_ACT);
    }

    void OnCancel()
    {
        CSReqGuildWarAct kMsg = new CSReqGuildWarAct();
        kMsg.act_type = (uint)EActionType.EACT_DEAD_CANCEL;
        kMsg.player_id = PlayerData.Instance().GetPlayerID();
        Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_REQ_GUILD_WAR_ACT);
    }

    public void ShowActionButton(bool bShow, int iCityID, List<uint> path)
    {
        // All pop-up buttons are hidden first, so a hide request or an already decided war leaves
        // none showing.
        m_kBtnDetail.SetActive(false);
        m_kBtnMove.SetActive(false);
        m_kBtnDefend.SetActive(false);
        m_kBtnFight.SetActive(false);
        m_kBtnFocus.SetActive(false);

        // No actions are offered once a winning guild is set.
        if (SYSGuildBattleSystem.Instance().m_iGuildIDWin != 0)
        {
            return;
        }

        if (!bShow)
        {
            return;
        }
        Vector3 pos1 = new Vector3(-50, 0, 0);
        Vector3 pos2 = new Vector3(50, 0, 0);

        GuildBattleBuildingData data = SYSGuildBattleSystem.Instance().GetBuildingData(iCityID);
        if (!m_bJoin)//观战
        {
            m_kBtnDetail.SetActive(true);
            // Spectators can only open details.
            m_iCityID = iCityID;
        }
        else if (data != null)
        {
            if (SYSGuildBattleSystem.Instance().m_iMyCityID == iCityID) //当前所在建筑
            {
                m_kBtnDetail.SetActive(true);
                if (SYSGuildBattleSystem.Instance().m_iStage == 2)
                {
                    // The focus button needs a nonzero guild title.
                    m_kBtnFocus.SetActive(SYSGuildBattleSystem.Instance().m_iGuildTitle != 0);
                }
            }
            else
            {
                if (SYSGuildBattleSystem.Instance().m_iStage == 1)//牧守布置
                {
                    // During deployment, only the player's own guild cities can be defended.
                    if (SYSGuildBattleSystem.Instance().m_iMyGuildID == data.m_iOwnerID)
                    {
                        m_kBtnDetail.SetActive(true);
                        m_kBtnDefend.SetActive(true);
                    }
                }
                else if (SYSGuildBattleSystem.Instance().m_iStage == 2)//战斗准备区
                {
                    GuildBattleWarriorData my = SYSGuildBattleSystem.Instance().GetWarriorData((int)PlayerData.Instance().GetPlayerID());

                    m_kBtnFocus.SetActive(SYSGuildBattleSystem.Instance().m_iGuildTitle != 0);

                    // Only details are offered while the player has no city, a route is being
                    // guided, warrior data is missing or the player is between buildings.
                    if (SYSGuildBattleSystem.Instance().m_iMyCityID == 0 ||
                        SYSGuildBattleSystem.Instance().m_ePreviewPath == EGuideState.Guiding ||
                        my == null ||
                        my.m_iFromBuilding != my.m_iToBuilding)
                    {
                        m_kBtnDetail.SetActive(true);
                    }
                    else if (SYSGuildBattleSystem.Instance().m_iMyGuildID == data.m_iOwnerID)
                    {
                        // Own-guild target: move is offered when not fighting and a route exists.
                        // The caller's list then holds the route with the 0-based start prepended,
                        // and the system enters preview; otherwise the list is cleared.
                        if (my.m_iState != (int)EActionStateType.EAST_Fight && path != null
                            && m_PathFinder.Search(SYSGuildBattleSystem.Instance().m_iMyCityID - 1, (uint)(iCityID - 1), path))
                        {
                            m_kBtnDetail.SetActive(true);
                            m_kBtnMove.SetActive(true);
                            path.Insert(0, SYSGuildBattleSystem.Instance().m_iMyCityID - 1);
                            SYSGuildBattleSystem.Instance().m_ePreviewPath = EGuideState.Preview;
                        }
                        else
                        {
                            if (path != null)
                            {
                                path.Clear();
                            }
                            m_kBtnDetail.SetActive(true);
                        }
                    }
                    else
                    {
                        if (path != null)
                        {
                            // Enemy target: fight is offered only when a route exists, with the
                            // same path handling as the move branch.
                            if (false == m_PathFinder.Search(SYSGuildBattleSystem.Instance().m_iMyCityID - 1, (uint)(iCityID - 1), path))
                            {
                                path.Clear();
                                m_kBtnDetail.SetActive(true);
                            }
                            else
                            {
                                m_kBtnDetail.SetActive(true);
                                m_kBtnFight.SetActive(true);
                                path.Insert(0, SYSGuildBattleSystem.Instance().m_iMyCityID - 1);
                                SYSGuildBattleSystem.Instance().m_ePreviewPath = EGuideState.Preview;
                            }
                        }
                        else
                        {
                            m_kBtnDetail.SetActive(true);
                        }
                    }
                }
            }

            if (!bShow)
            {
                iCityID = 0;
            }
            // m_iCityID is updated here only when building data exists; with null data for a
            // joined player it keeps its previous value.
            m_iCityID = iCityID;
        }
        // The early returns above skip this show animation.
        m_kBtnPos.animation.Play("OBJ_point01");
    }

    void _UpdateBtnState()
    {
        // Keeps the pop-up groups at the anchor's height every frame.
        _UpdateBtnPos(m_kOBJMoveAction);
        _UpdateBtnPos(m_kBtnFocus);
        _UpdateBtnPos(m_kBtnDetail);

        bool bActive = false;
        // SetActive below is called only when the overlay's state actually changes.
        if (m_kBtnMove.activeSelf || m_kBtnFight.activeSelf || m_kBtnDefend.activeSelf)
        {
            if (SYSGuildBattleSystem.Instance().m_iMaxBattleCount - SYSGuildBattleSystem.Instance().m_iMyBattleCount <= 0)
            {
                bActive = true;
            }
            if (SYSGuildBattleSystem.Instance().m_eMyStatyType == EActionStateType.EAST_Move)
            {
                bActive = true;
            }
            if (SYSGuildBattleSystem.Instance().m_eMyStatyType == EActionStateType.EAST_Fight)
            {
                bActive = true;
            }
        }
        if (m_kBtnForbiddenMove.activeSelf != bActive)
        {
            m_kBtnForbiddenMove.SetActive(bActive);
        }

        bActive = false;
        // This overlay uses m_fLastCmdTime, while OnBtnFocus checks m_fCmdTime.
        if (m_kBtnFocus.activeSelf && Time.time - SYSGuildBattleSystem.Instance().m_fLastCmdTime < 20) //20s cd
        {
            bActive = true;
        }
        if (m_kBtnForbiddenFocus.activeSelf != bActive)
        {
            m_kBtnForbiddenFocus.SetActive(bActive);
        }
    }

    void _UpdateBtnPos(GameObject obj)
    {
        // Only the world y is copied from the anchor; x and z keep the button's own placement.
        if (obj.activeSelf)
        {
            Vector3 pos;
            Vector3 posTrans = m_kBtnPos.transform.position;
            if (posTrans.y != obj.transform.position.y)
            {
                pos = obj.transform.position;
                pos.y = m_kBtnPos.transform.position.y;
                obj.transform.position = pos;
            }
        }
    }

    public void _UpdataNamePos()
    {

    }

    void OnClose()
    {
        StartCoroutine(close());
    }

    IEnumerator close()
    {
        // Plays the exit clip with colliders off; unlike enter, they are not turned back on.
        m_kPanelAnimation.Play(m_kEnterAni[1]);
        m_kPanelSwitch.SetCollider(false);
        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
        }
    }

    void OnOpen()
    {
        // If the panel reopens while the countdown digits show, the HUD is restored and the digits
        // hidden.
        if (m_kNum.activeSelf)
        {
            m_kObjs.SetActive(true);
            m_kNum.SetActive(false);
        }
        StartCoroutine(enter());
    }

    IEnumerator enter()
    {
        // Colliders stay off until the enter clip finishes, so taps during the animation are
        // ignored.
        m_kPanelAnimation.Play(m_kEnterAni[0]);
        m_kPanelSwitch.SetCollider(false);
        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
        }
        m_kPanelSwitch.SetCollider(true);
    }

    void DisableColldier()
    {
        m_kPanelSwitch.SetCollider(false);
    }

    void EnableColldier()
    {
        m_kPanelSwitch.SetCollider(true);
    }

    IEnumerator clock()
    {
        // Clears the chat line and hides its background ten seconds after the last message.
        yield return new WaitForSeconds(10);
        m_kNewWorldMsg.text = string.Empty;
        m_kChatBg.SetActive(false);
    }

    void OnEnable()
    {
        if (m_kNewWorldMsg.text.Length > 0)
        {
            // Unity stops coroutines when a GameObject is deactivated, so the ten-second hide is
            // restarted for any message still shown.
            StopCoroutine("clock");
            StartCoroutine("clock");
        }
    }

    void updateNewWorldMsg()
    {
        ChatMsg msg = SYSChat.Instance().GetNewGroupMsg();
        if (msg != null && msg != m_ChatMsg)
        {
            // The clock is stopped and started by name, because StopCoroutine with a string only
            // stops coroutines started with that string.
            StopCoroutine("clock");
            m_ChatMsg = msg;
            // Builds NGUI colour-tagged text: the channel 1 name and the sender name, each in its
            // own colour tag, then the content, with newlines removed to keep one line.
            string strSrcName = "[FFDD33][" + msg.strSrcName + "][-]";
            string strTxt = SYSChat.Instance().GetChannelName(1);
            strTxt = "[3366FF][" + strTxt + "][-]";
            string str = strTxt + strSrcName + msg.strContent;
            m_kNewWorldMsg.text = str.Replace("\n", string.Empty);
            m_kChatBg.gameObject.SetActive(true);
            StartCoroutine("clock");
        }
    }

    /// <summary>
    /// Read once in Awake; decides spectator handling in the path graph and the action buttons.
    /// </summary>
    private bool m_bJoin = false;

    private int m_nBuildStateVersion = 0;

    private uint m_iStage = 0;

    private bool m_bPromptDie = false;

    private bool m_bPromptWin = false;

    private UITip m_kTips;

    private float m_fWinTime = 0;

    private bool m_bShowHelper = false;

    /// <summary>
    /// Last state applied to the icon; starts as EAST_Stay.
    /// </summary>
    private EActionStateType m_eMyState = EActionStateType.EAST_Stay;

    /// <summary>
    /// False until the first state change is applied, so that first change shows no banner.
    /// </summary>
    private bool m_bStateInit = false;
    /// <summary>
    /// Enter and exit clip names, filled in Awake.
    /// </summary>
    private string[] m_kEnterAni = new string[2];
    /// <summary>
    /// Last seen value of the system's m_nBattleDirty, compared in every Update.
    /// </summary>
    private int m_iDirty = -1;
}
