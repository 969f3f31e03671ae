/*
 * Runs the troop-deployment screen shown before a battle. It clones five draggable warrior slots,
 * five opponent slots and twenty equipment slots from template objects, keeps an editable
 * equipment deployment list in step with them, and sends the battle request that fits the current
 * battle type. Start builds the helper objects, hooks the button clicks and registers message
 * listeners, and OnDestroy removes those listeners again. Selection travels as broadcasts:
 * clicking a warrior, an equipment item or the background sends an index, where -1 means none, and
 * the main class and the nested UIZhanfa and UIWarZhanfa helpers each show or hide tips, tactic
 * buttons and the factory panel in response. Update compares player-data dirty flags with cached
 * values to refresh the troop view and the stranger list, and Fight and OnSaveClick save warrior
 * and equipment positions before they send or close.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using sanguoprotocol;

public class UIBuzhenMain : MonoBehaviour 
{
    // Floor highlight passed to SetFloorType: the troop area while a troop is active; CELL clears it.
    public enum FLOOR_TYPE
    {
        CELL = -1,
        ACTIVE = 0,
    }
    /// <summary>
    /// When SetExitConfirm turns this on, the close button asks for confirmation before leaving,
    /// and the prompt text depends on the battle type.
    /// </summary>
    private bool m_bExitConfirm = false;
	/// <summary>
	/// SetFloorType switches these textures on and off: case 0 shows indices 0 to 6, and cases 1
	/// and 2 show ranges taken from the BuZhen config section.
	/// </summary>
	public List<UITexture> m_kTexListFloor = new List<UITexture>();
    public GameObject m_kWarriorItem;
    public GameObject m_kOpponentItem;
    public UIWarEquipment m_kWarItem;
    public UIOpponentEquipmentItem  m_kLevelEquipmentItem;
	public GameObject m_kBGBtn;
	public GameObject m_kAnchor;
	public GameObject m_kFightBtn;
	public GameObject m_kBuduiBtn;
	public GameObject m_kFactoryBtn;
    public UILabel m_kLabMyZhanli;
    public UILabel m_kLabTargetZhanli;
    public GameObject m_kBtnHelp;
    public UIWarFactory m_kPanelFactory;
    public GameObject m_kBtnSkill;
	public GameObject m_kBtnClose;
    public GameObject m_kBtnAutoFight;
    public UISprite m_kSprAuto;
    /// <summary>
    /// The cell and row highlights move between their own parents (InitHighLight) and the draggable
    /// background (SetFloorType), so each local position only has meaning relative to the current
    /// parent.
    /// </summary>
    public GameObject m_kHightCell;
    public GameObject m_kHighCellParent;
    public GameObject m_kHightRow;
    public GameObject m_kHighRowParent;
    public UIFriendSelectPanel m_kFriendPanel;

    private UIMyWarriors m_kUI;
    private UIOpponents m_kUIOpponents;
    public EBattleType m_eBattleType;
    public uint m_uiEnemyPlayerID;
    /// <summary>
    /// Last troop dirty flag seen by Update. The starting value of -2 makes the first Update
    /// refresh the warriors, unless the player-data flag is also -2.
    /// </summary>
    public int m_nTroopsDirtyFlag = -2;
	public int m_nLevel = 1;
    public static float ms_fCellWidth = 64;
    public static int ms_nCellRow = 7;
    public static int ms_nCellCol = 11;
    private GameObject m_kMarkObj = null;

    /// <summary>
    /// Four tactic buttons. UIZhanfa indexes them 0 to 3 and sizes its sprite and label arrays to
    /// four.
    /// </summary>
    public UnityEngine.GameObject[] m_kZhanfaBtns= new UnityEngine.GameObject[4];

    private UIMyWarItems m_kUIWarItems;
    private UIOpponentsEquipment m_kLevelEquipments;

    private UIZhanfa m_kUIZhanfa;
    private UIWarZhanfa m_kUIWarItemZhanfa;
    public GameObject m_kTip;
    public GameObject m_kWarItemDestroy;
    /// <summary>
    /// Minimum number of seconds between accepted Fight calls. Fight doubles it on each accepted
    /// call while it is below 30, so the required waits grow to 6, 12 and 24 seconds after the
    /// first, second and third battles.
    /// </summary>
    private float m_fReClickTimeInterval = 3f;
    /// <summary>
    /// Time.time of the last accepted Fight call. Zero means no fight has been sent yet, which lets
    /// the first click through without a time check.
    /// </summary>
    private float m_fFightClickTime = 0f;

    /// <summary>
    /// Set once the stranger skill list has been requested. Until then, RefreshStrangerList only
    /// follows the dirty flag and does not fill the friend panel.
    /// </summary>
    private bool m_bGotStrangerSkill = false;
    private int m_nStrangerListDirtyFlag = -1;

    /// <summary>
    /// Opponent for casual fights. Fight sends it with UserSeizeBegin, and SetZhanliText uses it to
    /// look up the target power.
    /// </summary>
    public uint m_uiTargetPlayerID;

    public UISkillConfig m_kPanelConfig;

    public UIPublicGuide m_kGuide;

    /// <summary>
    /// Copies the saved equipment deployment into new entries in a new list that the screen edits,
    /// and skips any entry whose x or y is NaN, since such an entry cannot be placed. Later edits
    /// to m_kEquipmentDeploy therefore leave the troop system's asset unchanged until positions are
    /// saved.
    /// </summary>
    void Awake()
    {
        if (SYSBuduiSystem.GetWarriorCountInTroop() >= 3 && !PlayerData.Instance().IsGuideFinish(8)) { // 布阵时候有3个武将时，布阵功能引导开始前，禁止和NPC对话引导
            SYSTaskSystem.Instance().SetCheckDialog(false);
        }

        // The friend panel starts hidden. OnFightClick opens it only for battle types where
        // CanShowFriend is true.
        m_kFriendPanel.gameObject.SetActive(false);
        m_kFriendPanel.Init();

        // All floor highlights start hidden, and SetFloorType shows a subset of them once a troop
        // is picked.
        for (int i = 0; i < m_kTexListFloor.Count; i++)
        {
            m_kTexListFloor[i].gameObject.SetActive(false);
        }

        m_kEquipmentDeploy = new EquipmentDeployAsset();
        m_kEquipmentDeploy.DeployData = new List<EquipmentDeployData>();

        EquipmentDeployAsset kEquipmentDeploy = SYSBuduiSystem.Instance().GetEquipmentDeployAsset();
        if (kEquipmentDeploy != null && kEquipmentDeploy.DeployData != null)
        {
            for (int i = 0; i < kEquipmentDeploy.DeployData.Count; i++)
            {
                // NaN coordinates are checked on both axes, and one bad axis is enough to drop the
                // entry.
                if( float.IsNaN(kEquipmentDeploy.DeployData[i].fPosx) ||  float.IsNaN(kEquipmentDeploy.DeployData[i].fPosy) )
                    continue;

                EquipmentDeployData tempEquipmentDeployData = new EquipmentDeployData();
                tempEquipmentDeployData.EquipmentTypeID = kEquipmentDeploy.DeployData[i].EquipmentTypeID;
                tempEquipmentDeployData.fPosx = kEquipmentDeploy.DeployData[i].fPosx; 
                tempEquipmentDeployData.fPosy = kEquipmentDeploy.DeployData[i].fPosy;
                m_kEquipmentDeploy.DeployData.Add(tempEquipmentDeployData);
            }
        }
    }

    /// <summary>
    /// Guide hook that ignores the step index and toggles the factory panel, so the panel opens
    /// only if it was closed.
    /// </summary>
    public void StartGuideStep(int nIndex) // 新手指引

    {
        OnFactoryClick(null);
    }

	/// <summary>
	/// The order matters here. Highlights are reset, and the equipment asset and war item slots are
	/// built before anything else uses them. SetZhanliText runs before InitButton, so in
	/// skill-config mode InitButton overwrites the target power with 0.
	/// </summary>
	void Start() 
	{
        InitHighLight();
        m_kEquipmentAsset = SYSBuduiSystem.Instance().GetEquipmentAsset();
        InitDeploy();

        // OnDestroy removes these three listeners. MN_SelectWarItem is also removed as soon as the
        // close button is pressed.
        MessageHelper.AddListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, SelectWarriors);
        MessageHelper.AddListener<int>(MessageName.MN_DestroyWarItem, DestoryWarItem);
        MessageHelper.AddListener<int, string>(MessageName.MN_SelectWarItem, SelectWarItem);

        m_bGotStrangerSkill = false;

		// Building the warrior and opponent helpers clones five copies of each template and then
		// destroys the template objects.
		m_kUI = new UIMyWarriors(m_kWarriorItem);
		m_kUIOpponents = new UIOpponents(m_kOpponentItem);
        m_kUIZhanfa = new UIZhanfa(m_kZhanfaBtns);
        m_kUIWarItemZhanfa = new UIWarZhanfa(m_kTip, m_kWarItemDestroy);
        UIEventListener.Get(m_kFightBtn).onClick += OnFightClick;
		UIEventListener.Get(m_kBuduiBtn).onClick += OnBuduiClick;
        UIEventListener.Get(m_kFactoryBtn).onClick += OnFactoryClick;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
        UIEventListener.Get(m_kPanelConfig.m_kBtnSave).onClick += OnSaveClick;
        UIEventListener.Get(m_kPanelConfig.m_kBtnReset).onClick += OnResetClick;
		UIEventListener.Get(m_kBtnClose).onClick += OnTitleReturn;
        UIEventListener.Get(m_kBtnAutoFight).onClick += OnAutoFight;

        // Choosing in the friend panel calls OnConfirmClick, which sends the help request, if
        // there is one, and then calls Fight.
        m_kFriendPanel.SetSelectFriendFunc(OnConfirmClick);
        MessageHelper.AddListener<int>(MessageName.MN_StoryIDChanged, OnStoryChanged);

        // PVE, challenge and activity screens show the stage's opponents, and other battle types
        // hide the opponent slots. On level 11 the guide is shown only while guide 3 is
        // unfinished.
        if (m_eBattleType == EBattleType.EBT_PVE || m_eBattleType == EBattleType.EBT_Challenge)
        {
            ShowPVE(m_nLevel);
            if (m_nLevel == 11 && !PlayerData.Instance().IsGuideFinish(3))
            {
                Game.Instance().GetGuide().Show(3, gameObject);
            }
        }
		else if (m_eBattleType == EBattleType.EBT_Activity)
		{
			ShowPVE (m_nLevel);
		}
        else
        {
            m_kUIOpponents.Hide();
        }
        SetZhanliText();
        InitButton();
		UIEventListener.Get (m_kBGBtn).onClick += OnBattlePanelClick;

        // Skipped in skill-config mode. OnGuideFinish2 unhooks itself when the guide ends and
        // turns dialog checking back on.
        if (!m_bSkillConfigMode && SYSBuduiSystem.GetWarriorCountInTroop() >= 3 && !PlayerData.Instance().IsGuideFinish(8))
        { // 布阵时候有3个武将时，布阵功能引导开始
            Game.Instance().GetGuide().Show(8, gameObject);
            Game.Instance().GetGuide().m_kFinishGuide += OnGuideFinish2;
        }

        // The equipment-setting guide appears only when IsOpened(27) is true, guide 11 is
        // unfinished and at least one equipment asset entry exists. In every other case the guide
        // object stays hidden.
        if (SYSInfoSystem.Instance().IsOpened(27) && 
            !PlayerData.Instance().IsGuideFinish(11) && 
            m_kEquipmentAsset != null && 
            m_kEquipmentAsset.AssetData.Count > 0)
        {
            m_kGuide.gameObject.SetActive(true);
            m_kGuide.Init( GUIDE_TYPE.GT_EquipmentSet);
        }
        else
        {
            m_kGuide.gameObject.SetActive(false);
        }
	}

    /// <summary>
    /// Skill-config mode hides the fight button, sets the target power label to 0 and shows Save
    /// and Reset. Battle mode hides the config panel and its buttons. In both modes the factory
    /// button follows IsOpened(27) and the troop button follows IsOpened(1).
    /// </summary>
    private void InitButton()
    {
        if (m_bSkillConfigMode)
        {
            m_kFightBtn.SetActive(false);
            m_kLabTargetZhanli.text = "0";
            m_kPanelConfig.SetParent(gameObject);
            m_kPanelConfig.m_kBtnSave.gameObject.SetActive(true);
            m_kPanelConfig.m_kBtnReset.gameObject.SetActive(true);
            m_kBtnSkill.SetActive(SYSInfoSystem.Instance().IsOpened(1));
            // The skill button gets its click handler only in config mode, which is also the only
            // mode where it can be visible.
            UIEventListener.Get(m_kBtnSkill).onClick += OnShowSkillConfig;
            m_kBuduiBtn.SetActive(SYSInfoSystem.Instance().IsOpened(1));     
            m_kFactoryBtn.SetActive(SYSInfoSystem.Instance().IsOpened(27));
        }
        else
        {
            m_kFightBtn.SetActive(true);
            m_kPanelConfig.gameObject.SetActive(false);
            m_kPanelConfig.m_kBtnSave.gameObject.SetActive(false);
            m_kPanelConfig.m_kBtnReset.gameObject.SetActive(false);
            m_kBtnSkill.SetActive(false);
            m_kFactoryBtn.SetActive(SYSInfoSystem.Instance().IsOpened(27));
            m_kBuduiBtn.SetActive(SYSInfoSystem.Instance().IsOpened(1));
        }
    }

    private void OnShowSkillConfig(GameObject kGo)
    {
        m_kPanelConfig.gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows guide 2 when the current story id equals the story_buzhen value from the Task config
    /// section, but only while that guide is unfinished.
    /// </summary>
    private void OnStoryChanged(int nCurId)
    {
        int nDialogId = UT_IniConfigSystem.Instance().GetIntValue("Task", "story_buzhen", 64);
        if (nCurId == nDialogId && !PlayerData.Instance().IsGuideFinish(2))
        {
            Game.Instance().GetGuide().Show(2, gameObject);
        }
    }

    /// <summary>
    /// Unsubscribes itself first so it runs only once per subscription, then turns back on the
    /// dialog checking that Awake may have turned off.
    /// </summary>
    private void OnGuideFinish2()
    {
        Game.Instance().GetGuide().m_kFinishGuide -= OnGuideFinish2;
        SYSTaskSystem.Instance().SetCheckDialog(true);
    }

    /// <summary>
    /// Turning the config panel on and then off in the same call lets Unity run its Awake and
    /// OnEnable on first use while leaving it hidden. OnShowSkillConfig opens it later.
    /// </summary>
    void OnEnable()
    {
        playAudio();
        m_kPanelConfig.gameObject.SetActive(true);
        m_kPanelConfig.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        stopAudio();
    }

    /// <summary>
    /// Undoes the listener registrations made in Start and by the tactic helpers. It also turns
    /// dialog checking back on in case Awake disabled it and guide 8 never finished.
    /// </summary>
    void OnDestroy()
    {
        MessageHelper.RemoveListener<int, string>(MessageName.MN_SelectWarItem, SelectWarItem);
        if (m_kUIZhanfa != null)
            m_kUIZhanfa.RemoveEvent();

        if (m_kUIWarItemZhanfa != null)
            m_kUIWarItemZhanfa.RemoveEvent();

        m_kUI = null;
        m_kUIOpponents = null;
        m_kUIZhanfa = null;

        m_fFightClickTime = 0f;

        SYSTaskSystem.Instance().SetCheckDialog(true);
        MessageHelper.RemoveListener<int>(MessageName.MN_StoryIDChanged, OnStoryChanged);
        MessageHelper.RemoveListener<int>(MessageName.MN_DestroyWarItem, DestoryWarItem);
        MessageHelper.RemoveListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, SelectWarriors);
    }

    /// <summary>
    /// When the main UI is open, its scene music is stopped so that the looping deployment track
    /// plays alone. stopAudio resumes the scene music and releases the track.
    /// </summary>
    void playAudio()
    {
        if (UIManager.Instance().IsUIOpened(FULLSCREENUI.UI_MAIN))
        {
            AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_SCENE_BGM);          
        }		 
		AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_BGM, "UIBuzhen/buzhenMusic", true, 1f, null);        
    }

    void stopAudio()
    {
        if (UIManager.Instance().IsUIOpened(FULLSCREENUI.UI_MAIN)) 
        {
            AudioPlayer.Instance().Resume(AUDIO_TYPE.AT_SCENE_BGM);
        }
        AudioPlayer.Instance().Release("UIBuzhen/buzhenMusic");
    }
	// Update is called once per frame
	void Update () 
    {
        // The troop dirty flag acts as a change counter. When it differs from the cached value,
        // the warrior slots and power labels refresh, and a -1 click broadcast clears any warrior
        // selection and hides the tactic buttons.
        if (m_nTroopsDirtyFlag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops))
        {
            m_kUI.RefreshUI();
            SetZhanliText();
            m_nTroopsDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops);
            MessageHelper.Broadcast<int,EMiliType>(MessageName.MN_BuZhenObjClick, -1, EMiliType.MT_QiBing);
        }

        m_kUI.Update();
        RefreshStrangerList();
	}

    /// <summary>
    /// Before the stranger skill request is sent, the cached flag is kept equal to the current one,
    /// so nothing is added. After OnFightClick sends the request, the next flag change adds every
    /// non-null entry to the friend panel and repositions its grid. A null list stops the method
    /// early.
    /// </summary>
    private void RefreshStrangerList()
    {
        int nStrangerListDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_StrangerSkill);
        if (!m_bGotStrangerSkill) { m_nStrangerListDirtyFlag = nStrangerListDirtyFlag; }

        if (nStrangerListDirtyFlag != m_nStrangerListDirtyFlag)
        {
            m_nStrangerListDirtyFlag = nStrangerListDirtyFlag;
            FriendReqList kFriendReqList = PlayerData.Instance().GetDataObject<FriendReqList>(DataTypeIndex.DTI_StrangerSkill);
            if (kFriendReqList == null) { return; }
            if (kFriendReqList.kFriendReqList == null) { return; }
            int nCount = kFriendReqList.kFriendReqList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                if (kFriendReqList.kFriendReqList[i] == null) { continue; }
                m_kFriendPanel.AddItem(kFriendReqList.kFriendReqList[i]);
            }

            if (m_kFriendPanel.m_kGirdBase == null) { return; }
            UIGrid kGrid = m_kFriendPanel.m_kGirdBase.GetComponent<UIGrid>();
            if (kGrid != null)
            {
                kGrid.Reposition();
            }
        }

    }

	/// <summary>
	/// LateUpdate runs after every Update in the frame, so a drag applied during this frame is
	/// clamped before rendering.
	/// </summary>
	void LateUpdate()
	{
		restrictBattlePanelMove ();
	}

    public void ShowPVE(int nLevel)
    {
		m_kUIOpponents.ShowPVE(nLevel);
    }

    /// <summary>
    /// Opens the troop screen with EBT_None and then initialises it with this screen's battle type.
    /// </summary>
    public void OnBuduiClick(GameObject go)
    {
		UIManager.Instance().ShowBuduiUI(EBattleType.EBT_None).GetComponent<UIBudui>().Init(m_eBattleType);
    }
    /// <summary>
    /// Toggles the factory panel and always hides the equipment tip and its destroy button.
    /// MoveMainUI with the origin is called only when the panel opens.
    /// </summary>
    public void OnFactoryClick(GameObject kGo)
    {
        m_kTip.SetActive(false);
        m_kWarItemDestroy.SetActive(false);
        bool bFactory = !m_kPanelFactory.gameObject.activeSelf;
        m_kPanelFactory.gameObject.SetActive(bFactory);
        if (bFactory)
        {
            m_kPanelFactory.MoveMainUI(Vector3.zero);
        }
    }

    /// <summary>
    /// Friend help is offered for PVE and challenge, and for activities whose type is not 5. A
    /// missing activity and every other battle type return false.
    /// </summary>
    private bool CanShowFriend()
    {
        bool bRes = false;
        if (m_eBattleType == EBattleType.EBT_PVE || m_eBattleType == EBattleType.EBT_Challenge)
        {
            bRes = true;
        }
        else if (m_eBattleType == EBattleType.EBT_Activity)
        {
            int iID = SYSActivitySystem.Instance().GetCurrentActivityID();
            SYSAcivityBase kAcivity = SYSActivitySystem.Instance().GetAcivity(iID);
            if (kAcivity != null && kAcivity.m_iAcivityType != 5)
            {
                bRes = true;
            }
        }
        return bRes;
    }

    /// <summary>
    /// PVE and challenge battles are refused once the player owns MAX_CARD_COUNT minus 50 cards or
    /// more. When friend help applies, the stranger skill list is requested once per screen and the
    /// friend panel opens instead of a fight starting, and OnConfirmClick carries on from there.
    /// </summary>
    public void OnFightClick(GameObject go)
    {
        // 背包卡牌容量上限快到的时候阻止战斗
        if (m_eBattleType == EBattleType.EBT_PVE || m_eBattleType == EBattleType.EBT_Challenge)
        {
            if (SYSCardSystem.Instance().GetAllCardGuid().Count >=
                SYSCardSystem.MAX_CARD_COUNT - 50)
            {
                UIManager.Instance().ShowMessageUI(ConstString.CardCopiesFull);
                return;
            }
        }
        if (!CanShowFriend())
        {
            Fight();
        }
        else
        {
            if (!m_bGotStrangerSkill)
            {
                sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
                kEvent.eventtype = (int)sanguoprotocol.GameEventType.TotalStrangerSkill;
                Game.Instance().GetNetMsgSender().Send(kEvent, global::sanguoprotocol.ProtocolType.CS_STRANGER_SKILL);
                m_bGotStrangerSkill = true;
            }
            m_kFriendPanel.gameObject.SetActive(true);
            ResourceMgr.ReplayAnimatioinForwards(m_kFriendPanel.gameObject, 1.5f);
        }
    }

    /// <summary>
    /// A player id of 0 means no helper, so only 0 is recorded as the last battle friend. Any other
    /// id is first sent in a FriendReqSkill event and recorded, and then Fight runs in both cases.
    /// </summary>
    public void OnConfirmClick(int iPlayerID)
    {
        if (iPlayerID != 0)
        {
            sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
            kEvent.eventtype = (int)sanguoprotocol.GameEventType.FriendReqSkill;
            kEvent.intparam = new List<int>();
            kEvent.intparam.Add(iPlayerID);
            Game.Instance().GetNetMsgSender().Send(kEvent, global::sanguoprotocol.ProtocolType.CS_FRIEND_REQ_SKILL);
            SYSFriendSystem.Instance().SetLastBattleFriendID(iPlayerID);
        }
        else // 不选择任何好友进入战斗
        {
            SYSFriendSystem.Instance().SetLastBattleFriendID(0);
        }
        Fight();
    }

    /// <summary>
    /// Blocks repeated clicks, saves warrior and equipment positions, and sends the request that
    /// matches the battle type. At the end it blocks the screen while waiting for SC_BATTLE_INFO
    /// and plays a sound.
    /// </summary>
    private void Fight()
    {
        // Example: with a 6 second interval and a previous click at 100 s, a click at 104 s
        // returns early and a click at 106 s is accepted. The interval then doubles to 12.
        if (!Mathf.Approximately(m_fFightClickTime, 0f) &&
            Mathf.Abs(m_fFightClickTime - Time.time) < m_fReClickTimeInterval)
        {
            return;
        }

        m_fFightClickTime = Time.time;
        // 增加点击CD
        if (m_fReClickTimeInterval < 30f)
        {
            m_fReClickTimeInterval += m_fReClickTimeInterval;
        }
        else { m_fReClickTimeInterval = 30f; }

        // Both layouts are saved before any battle request below is sent. m_kUIWarItems is checked
        // here because Fight can be called only after Start.
        m_kUI.SaveTroopsPosition();
        if (m_kUIWarItems != null)
        {
            m_kUIWarItems.SaveWarItemPosition();
        }

        if (m_eBattleType == EBattleType.EBT_PVE || m_eBattleType == EBattleType.EBT_Challenge) {
            sanguoprotocol.CSBattle req = new sanguoprotocol.CSBattle();
            req.prototype = (int)ProtocolType.CS_BATTLE;
            req.battleType = (int)m_eBattleType;
            req.battleValue = m_nLevel;
            // Picks the logging category from the level number: below 1000 is normal, 1000 to 1999
            // is advanced, 2000 to 2999 is challenge, and 3000 and above is normal again. Level
            // 1500, for example, logs as advanced.
            OSSLog.Level.ELevelType type = OSSLog.Level.ELevelType.normal;
            if (m_nLevel < 1000) type = OSSLog.Level.ELevelType.normal;
            else if (m_nLevel < 2000) type = OSSLog.Level.ELevelType.advanced;
            else if (m_nLevel < 3000) type = OSSLog.Level.ELevelType.challenge;
            else type = OSSLog.Level.ELevelType.normal;
            OSSLog.Level.Start(type, m_nLevel);
            OSSLog.Level.EnergyConssume(type, 5);
            // Challenge battles also send a change-index request before the battle request itself.
            if (m_eBattleType == EBattleType.EBT_Challenge) {
                Singleton<SYSChallengeSystem>.Instance().SendChangeIndexRequest();
            }
            Game.Instance().GetNetMsgSender().Send(req, global::sanguoprotocol.ProtocolType.CS_BATTLE);
        }
		else if (m_eBattleType == EBattleType.EBT_PVP)
		{
            MessageHelper.Broadcast(MessageName.MN_StartPlunderPVP);
            OSSLog.Fengdi.Rob();
		}
        else if (m_eBattleType == EBattleType.EBT_Activity)
        {
            sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
			kEvent.intparam= new List<int>();
			int nCurID = SYSActivitySystem.Instance().GetCurrentActivityID();
			CSVActivity.Item kItem = CSVActivity.Instance().GetItem(nCurID);

            // Without an activity table entry nothing is sent, and the wait screen and sound at
            // the end of Fight are skipped too.
            if (kItem == null)
            {
                return;
            }

            bool bSend = true;
			// The activity type decides the payload. Types 1, 2 and 5808 send the activity id
			// followed by 2 or 3. Type 5 lets the activity object send its own fight request and
			// clear its battle info. Type 17 goes through the event system with the current
			// equipment mode and skips the generic send.
			if(kItem.nType == 1)
			{
				kEvent.intparam.Add(nCurID);
				kEvent.intparam.Add(2);
			}
            else if (kItem.nType == 2)
			{
				kEvent.intparam.Add(nCurID);
				kEvent.intparam.Add(3);
			}
            else if(kItem.nType == 5808)
			{
				kEvent.intparam.Add(nCurID);
				kEvent.intparam.Add(3);
			}
			else if(kItem.nType == 5 )
			{
                SYSActivityYellowBattle kYellow = (SYSActivityYellowBattle)SYSActivitySystem.Instance().GetAcivity(nCurID);
                kYellow.SendFightReq();
                kYellow.ClearBattleInfo();
			}
            else if (kItem.nType == 17)
            {
                Singleton<SYSEventSystem>.Instance().SendGameEvent(
                    (int)MultimodalGameEvent.eventType.EQUIPMENT_FIGHT,
                    SYSEquipmentSystem.Instance().m_CurModeType, nCurID);
                bSend = false;
            }

            if (bSend)
                Game.Instance().GetNetMsgSender().Send(kEvent, ProtocolType.CS_ACTIVITY_EVENT);
        }
        else if (m_eBattleType == EBattleType.EBT_Arena_PVP || m_eBattleType == EBattleType.EBT_Arena_PVE)
        {
            // Arena battles raise only a start event with parameter 0, and no request is sent from
            // here.
            Singleton<SYSEventSystem>.Instance().SendGameEvent((int)MultimodalGameEvent.eventType.SEND_ARENA_BATTLE_START, 0);
        }
        else if (m_eBattleType == EBattleType.EBT_Casual_Fight)
        {
            // Casual fights send the target player id, cast from uint to int, as the only
            // parameter of a UserSeizeBegin event.
            GameEvent kEvent = new GameEvent();
            kEvent.eventtype = (int)GameEventType.UserSeizeBegin;
            kEvent.intparam = new List<int>();
            kEvent.intparam.Add((int)m_uiTargetPlayerID);
            Game.Instance().GetNetMsgSender().Send(kEvent, global::sanguoprotocol.ProtocolType.CS_CASUAL_FIGHT);
        }
        SYSMsgWaitSystem.Instance().DisableScreenWaitForMsg(MessageDefine.SC_BATTLE_INFO, 0.5f, 5f);
		AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "Common/ceremony");
    }

	/// <summary>
	/// A background click broadcasts -1 on both selection channels. This hides the tactic buttons,
	/// the equipment tip and its destroy button.
	/// </summary>
	private void OnBattlePanelClick(GameObject kGo)
	{
		MessageHelper.Broadcast<int, EMiliType>(MessageName.MN_BuZhenObjClick, -1, EMiliType.MT_QiBing);
        MessageHelper.Broadcast<int, string>(MessageName.MN_SelectWarItem, -1, string.Empty);
	}

	/// <summary>
	/// Keeps the draggable background inside fixed bounds: x between -440 and 735 (-427 and 728
	/// when the SDK language is Japanese) and y between -345 and 638. For example, a drag to (800,
	/// -400) is pulled back to (735, -345).
	/// </summary>
	private void restrictBattlePanelMove()
	{
		Vector3 kPos = m_kBGBtn.transform.localPosition;
        float kMaxX = Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.CR_Japanese ? 
            735f :
            728f;
        float kMinX = Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.CR_Japanese ? 
            -440f :
            -427f;
		kPos.x = Mathf.Min(kPos.x, kMaxX);
		kPos.y = Mathf.Min(kPos.y, 638f);
		kPos.x = Mathf.Max(kPos.x, kMinX);
		kPos.y = Mathf.Max(kPos.y, -345f);
		m_kBGBtn.transform.localPosition = kPos;
	}

    /// <summary>
    /// My power comes from the troop system, and the target power depends on the battle type.
    /// Stage-based types add, for each of the five level warriors found, twice the integer part of
    /// force plus intelligence plus troops. For example, 10.5 + 20.4 + 30.2 = 61.1 truncates to 61
    /// and adds 122. Missing level or arena data returns early and leaves the target label
    /// unchanged.
    /// </summary>
    void SetZhanliText()
    {
        int nZhanli = 0;
        m_kLabMyZhanli.text = SYSBuduiSystem.GetTotalBattleWarriorZhanli().ToString();
        if (m_eBattleType == EBattleType.EBT_PVE || m_eBattleType == EBattleType.EBT_Activity || m_eBattleType == EBattleType.EBT_Challenge)
        {
			CSVLevel.Item kLevel = CSVLevel.Instance().GetItem(m_nLevel);
			if (kLevel == null)
				return;
			
			CSVLevelWarriors.Item tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior0);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo  = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior1);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior2);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior3);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior4);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce+ tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
        }
        else if (m_eBattleType == EBattleType.EBT_Arena_PVP)
        {
            ArenaBattleInfo kAreanInfo = PlayerData.Instance().GetDataObject<ArenaBattleInfo>(DataTypeIndex.DTI_ArenaBattleInfo);
            if (kAreanInfo != null)
            {
                nZhanli = kAreanInfo.iZhanli;
            }
        }
        else if (m_eBattleType == EBattleType.EBT_Arena_PVE)
        {
            ArenaBattleInfo kAreanInfo = PlayerData.Instance().GetDataObject<ArenaBattleInfo>(DataTypeIndex.DTI_ArenaBattleInfo);
            if(kAreanInfo == null)
                return;

			// Arena PVE takes its stage id from the arena info's iParam, then uses the same
			// five-warrior sum as PVE.
			CSVLevel.Item kLevel = CSVLevel.Instance().GetItem(kAreanInfo.iParam);
			if(kLevel == null)
				return;
			
			CSVLevelWarriors.Item tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior0);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo  = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior1);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior2);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior3);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce + tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
			
			tmpInfo = CSVLevelWarriors.Instance().GetItem(kLevel.nWarrior4);
			if(tmpInfo != null)
				nZhanli += (int)(tmpInfo.fForce+ tmpInfo.fIntelligence + tmpInfo.fTroops) * 2;
        }
        else if (m_eBattleType == EBattleType.EBT_Casual_Fight)
        {
            SYSRemotePlayerSystem.RemotePlayerDetailedInfo kInfo = SYSRemotePlayerSystem.Instance().GetRemotePlayerDetailedInfo(m_uiTargetPlayerID);
            if (kInfo != null)
            {
                nZhanli = kInfo.m_iZhanValue;
            }
            else
            {
                nZhanli = 0;
            }
        }
        else
        {
            // Every remaining type, including plain PVP, shows the cached PvP opponent's force,
            // intelligence and troops, each truncated to int, then summed and doubled.
            SCPvPInfo info = PlayerData.Instance().GetDataObject<SCPvPInfo>(DataTypeIndex.DTI_PVP);
            if (info == null)
                return;
            nZhanli = ((int)info.force + (int)info.intelligence + (int)info.troops) * 2;
        }

        m_kLabTargetZhanli.text = nZhanli.ToString();
    }

    public void SetExitConfirm(bool bExitConfirm)
    {
        m_bExitConfirm = bExitConfirm;
    }
	/// <summary>
	/// With exit confirmation on, a confirm box appears whose confirm action calls close. Arena and
	/// activity types get a specific notice, and other types get an empty text. In skill-config
	/// mode an open config panel is closed first, and unsaved changes need confirmation before the
	/// screen closes.
	/// </summary>
	private void OnTitleReturn(GameObject go)
	{
        MessageHelper.RemoveListener<int, string>(MessageName.MN_SelectWarItem, SelectWarItem);
		if (m_bExitConfirm)
		{
			string strContent = string.Empty;
            if (m_eBattleType == EBattleType.EBT_Arena_PVE || m_eBattleType == EBattleType.EBT_Arena_PVP)
            {
                strContent = ConstString.ArenaExitNotice;
            }
            else if (m_eBattleType == EBattleType.EBT_Activity)
            {
                int iCurID = SYSActivitySystem.Instance().GetCurrentActivityID();
                SYSAcivityBase kAcivity = SYSActivitySystem.Instance().GetAcivity(iCurID);
                if (kAcivity!=null && kAcivity.m_iAcivityType == 5)
                {
                    strContent = ConstString.FatigueDeductedAlready;
                }
                else
                {
                    strContent = ConstString.MilitaryOrdersDeductedAlready;
                }
            }           
			GameObject go1 = UIManager.Instance().ShowConfirmAskUI(strContent);
			go1.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += close;
		}
        else if (m_bSkillConfigMode)
        {
            if (m_kPanelConfig.IsOpen())
            {
                m_kPanelConfig.close();
            }
            else if (IsChanged())
            {
                GameObject go1 = UIManager.Instance().ShowConfirmAskUI(ConstString.SkillConfigQuitConfirm);
                go1.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += close;
            }
            else
            {
                close();
            }
        }
		else
		{
			close();
		}
	}

    /// <summary>
    /// Reports unsaved edits when any warrior slot moved, any skill setting changed or any
    /// equipment slot moved.
    /// </summary>
    public bool IsChanged()
    {
        if (m_kUI.IsWarriorsMoved() || //武将有变动没有保存
            m_kPanelConfig.IsChanged() || //有技能变动没有保存
			m_kUIWarItems.IsMoved()) //有装备变动没有保存
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The toggle state exists only as the sprite name, and each click swaps between the two names.
    /// </summary>
    private void OnAutoFight(GameObject kGo)
    {
        if (m_kSprAuto.spriteName == "ButtonNot_Tex")
        {
            m_kSprAuto.spriteName = "ButtonChoose_Tex";
        }
        else
        {
            m_kSprAuto.spriteName = "ButtonNot_Tex";
        }
    }

	/// <summary>
	/// Closes the UI first. For arena types it then tells the arena to leave its ready state. For
	/// activity type 5 it clears that activity's battle info and sends its drop request.
	/// </summary>
	void close()
	{
        UIManager.Instance().CloseBuzhenUI();
        if (m_eBattleType == EBattleType.EBT_Arena_PVE || m_eBattleType == EBattleType.EBT_Arena_PVP)
        {
            Singleton<SYSEventSystem>.Instance().SendGameEvent((int)MultimodalGameEvent.eventType.EXIT_ARENA_READY, 0);
        }
        else if (m_eBattleType == EBattleType.EBT_Activity)
		{
			int nCurID = SYSActivitySystem.Instance().GetCurrentActivityID();
			SYSAcivityBase kAcivity = SYSActivitySystem.Instance().GetAcivity(nCurID);
			if(kAcivity != null && kAcivity.m_iAcivityType == 5)
			{
                SYSActivityYellowBattle kYellow = (SYSActivityYellowBattle)kAcivity;
				kYellow.ClearBattleInfo();
				kYellow.SendDropReq();
			} 
		}
	}

    /// <summary>
    /// InitButton reads this in Start, so SetConfigMode must be called before Start for the buttons
    /// to switch. OnTitleReturn reads it again on every close click.
    /// </summary>
    private bool m_bSkillConfigMode = false;
    public void SetConfigMode()
    {
        m_bSkillConfigMode = true;
    }

	/// <summary>
	/// Saves warrior positions and then equipment positions. Both helpers are used without null
	/// checks, so this must only be called after Start has built them.
	/// </summary>
	public void SavePosition()
	{
		m_kUI.SaveTroopsPosition();
		m_kUIWarItems.SaveWarItemPosition();
	}

	public void ResetWarriors()
	{
		m_kUI.Reset();
	}

    private void OnHelp(GameObject kGo)
    {
        UIManager.Instance().ShowHelpUI(UIHelp.HelpItem.HI_BuZhen);
    }

    /// <summary>
    /// With changes, a success message appears and its callback closes the UI. Without changes,
    /// closing waits until the end of the frame. Either way, the position and skill-flag saves
    /// below run in this same call. Cup team battles also refresh the player's team info first.
    /// </summary>
    private void OnSaveClick(GameObject go)
	{
        if (m_kPanelConfig.IsChanged() || m_kUI.IsWarriorsMoved())
        {
            UIManager.Instance().ShowMessageUI(ConstString.SaveSuccess, CloseUI);
        }
        else
        {
            StartCoroutine(DelayCloseUI());
        }

        if (m_eBattleType == EBattleType.EBT_CupTeam)
        {
            SYSTeamBattleSystem.Instance().UpdateSelfInfo();
        }

		SavePosition ();
        m_kPanelConfig.SaveConfig();
        List<int> configList = m_kPanelConfig.ConfigFlags();
        SYSBuduiSystem.SaveAndSendSkillConfig(m_eBattleType, configList);
        m_kUI.SaveTroopsPosition();
	}

    /// <summary>
    /// Resets the warrior slots and the skill config panel, and leaves the equipment slots as they
    /// are.
    /// </summary>
    private void OnResetClick(GameObject go)
    {
        ResetWarriors();
        m_kPanelConfig.Reset();
    }

    private void CloseUI()
    {
        UIManager.Instance().CloseBuzhenUI();
    }

    /// <summary>
    /// Waits until the end of the current frame before closing, so the code after StartCoroutine in
    /// OnSaveClick finishes while the UI is still present.
    /// </summary>
    IEnumerator DelayCloseUI()
    {
        yield return new WaitForEndOfFrame();
        CloseUI();
    }
	/// <summary>
	/// A negative type clears the floor only when it comes from the object that last set it, so a
	/// late release from another item cannot hide the current highlight. Type 0 shows textures 0 to
	/// 6. Types 1 and 2 show indices from 7 minus the Max value to 6 minus the Min value.
	/// </summary>
	public void SetFloorType(int nType, GameObject go)
	{
        InitHighLight();
        if (nType < 0)
        {
            if (m_kMarkObj != go) { return; }
            for (int i = 0; i < m_kTexListFloor.Count; i++)
            {
                m_kTexListFloor[i].gameObject.SetActive(false);
            }
            return;
        }
        m_kMarkObj = go;
		Color kDisable = new Color (1, 1, 1);

        switch (nType)
		{
		case 0:
			for(int i = 0; i < m_kTexListFloor.Count; i++)
			{
				if(i >= 0 && i <= 6)
				{
					m_kTexListFloor[i].gameObject.SetActive(true);
					m_kTexListFloor[i].color = kDisable;
				}
				else
				{
					m_kTexListFloor[i].gameObject.SetActive(false);
				}
			}
			break;
        case 1:
            string strTemp;
            int nMax01y, nMin01y;
            // With the defaults Max01y = 0 and Min01y = -6, the shown range is indices 7 to 12.
            // int.Parse throws if the configured value is not a number.
            if (UT_IniConfigSystem.Instance().Get("BuZhen", "Max01y", out strTemp))
            {
                nMax01y = int.Parse(strTemp);
            }
            else
            {
                nMax01y = 0;
            }
            if (UT_IniConfigSystem.Instance().Get("BuZhen", "Min01y", out strTemp))
            {
                nMin01y = int.Parse(strTemp);
            }
            else
            {
                nMin01y = -6;
            }
            for (int i = 0; i < m_kTexListFloor.Count; i++)
            {
                if (i >= (7 - nMax01y) && i <= ((7 - nMin01y) - 1))
                {
                    m_kTexListFloor[i].gameObject.SetActive(true);
                    m_kTexListFloor[i].color = kDisable;
                }
                else
                {
                    m_kTexListFloor[i].gameObject.SetActive(false);
                }
            }
            break;
        case 2:
            string strTemp2;
            int nMax02y, nMin02y;
            // With the defaults Max02y = 0 and Min02y = -12, indices 7 to 18 are shown.
            if (UT_IniConfigSystem.Instance().Get("BuZhen", "Max02y", out strTemp2))
            {
                nMax02y = int.Parse(strTemp2);
            }
            else
            {
                nMax02y = 0;
            }
            if (UT_IniConfigSystem.Instance().Get("BuZhen", "Min02y", out strTemp2))
            {
                nMin02y = int.Parse(strTemp2);
            }
            else
            {
                nMin02y = -12;
            }
            for (int i = 0; i < m_kTexListFloor.Count; i++)
            {
                if (i >= (7 - nMax02y) && i <= ((7 - nMin02y) - 1))
                {
                    m_kTexListFloor[i].gameObject.SetActive(true);
                    m_kTexListFloor[i].color = kDisable;
                }
                else
                {
                    m_kTexListFloor[i].gameObject.SetActive(false);
                }
            }
            break;
		}

        // Warrior items also get the cell and row highlights moved under the background at the
        // warrior's position. The InitHighLight call at the top of this method first reset them to
        // their home parents.
        UIBuzhenWarriorItem kWarriorItem = go.GetComponent<UIBuzhenWarriorItem>();
        if (kWarriorItem != null)
        {
            Vector3 sc = (Vector3)kWarriorItem.GetPos();
            m_kHightCell.SetActive(true);
            m_kHightRow.SetActive(true);
            m_kHightCell.transform.parent = m_kBGBtn.transform;
            m_kHightCell.transform.localPosition = sc;
            m_kHightRow.transform.parent = m_kBGBtn.transform;
            m_kHightRow.transform.localPosition = sc;
        }
	}

    /// <summary>
    /// Runs once in Start and at the top of every SetFloorType call, so the highlights always start
    /// from their home parents and fixed offsets before they are moved.
    /// </summary>
    private void InitHighLight()
    {
        //把当前父节点拉平到正常状态，不然背包打开会看到，装备向上移动这个节点参考坐标点会和UIBuzhenWarriorItem.BuzhenPos这个向匹配

        //装备布阵高亮（父节点把格子平铺到）
        m_kHightCell.transform.parent = m_kHighCellParent.transform;
        m_kHightCell.transform.localPosition = new Vector3(430.5f, 634.3f, 0.0f);

        //布阵高亮（父节点把格子平铺到）
        m_kHightRow.transform.parent = m_kHighRowParent.transform;
        m_kHightRow.transform.localPosition = new Vector3(656.7f, -1001.7f, 0.0f);
    }

	#region 装备布阵
    private EquipmentAsset m_kEquipmentAsset;
    private EquipmentDeployAsset m_kEquipmentDeploy; //最终要传给服务器的资产
	
    public EquipmentAsset GetEquipmentAsset()
    {
        return m_kEquipmentAsset;
    }
    public EquipmentDeployAsset GetEquipmentDeploy()
    {
        return m_kEquipmentDeploy;
    }
    /// <summary>
    /// Returns owned equipment of one type and keeps only the items that are not the predecessor of
    /// another owned item. The first pass collects the nonzero nPreId of every owned item of that
    /// type, and the second pass keeps the items whose base id is not in that set. Owning A and B,
    /// where B's nPreId is A, returns only B. Returns null when there is no asset.
    /// </summary>
    public List<sanguoprotocol.EquipmentAssetData> GetEquipmentByType(int nType)
    {
        if (m_kEquipmentAsset == null || m_kEquipmentAsset.AssetData == null) { return null; }
        List<int> nIDList = new List<int>();
        for (int i = 0; i < m_kEquipmentAsset.AssetData.Count; ++i)
        {
            int nWarIndex = m_kEquipmentAsset.AssetData[i].EquipmentTypeID;
            int nWarId = SYSBuduiSystem.Instance().GetBaseTypeById(nWarIndex);
            CSVEquipmentLevelInfo.Item kItem = CSVEquipmentLevelInfo.Instance().GetItem(nWarId);
            if (kItem == null)
            {
                continue;
            }
            if (nType == kItem.nType && kItem.nPreId != 0)
            {
                if (!nIDList.Contains(kItem.nPreId))
                {
                    nIDList.Add(kItem.nPreId);
                }
            }
            
        }

        List<EquipmentAssetData> kEquipmentAssetData = new List<EquipmentAssetData>();
        for (int i = 0; i < m_kEquipmentAsset.AssetData.Count; ++i)
        {
            int nWarIndex = m_kEquipmentAsset.AssetData[i].EquipmentTypeID;
            int nWarId = SYSBuduiSystem.Instance().GetBaseTypeById(nWarIndex);
            CSVEquipmentLevelInfo.Item kItem = CSVEquipmentLevelInfo.Instance().GetItem(nWarId);
            if (kItem == null)
            {
                continue;
            }
            
            if (nType == kItem.nType && !nIDList.Contains(nWarId))
            {
                kEquipmentAssetData.Add(m_kEquipmentAsset.AssetData[i]);
            }
        }

        return kEquipmentAssetData;
    }
    /// <summary>
    /// Adding appends without checking for duplicates. Removing drops only the first entry with the
    /// same id and exactly equal x and y, and does nothing if no entry matches.
    /// </summary>
    public void SetDeployAsset(int nId, Vector2 vec, bool bSet)
    {
        EquipmentDeployData kTempEquipmentDeployData = new EquipmentDeployData();
        kTempEquipmentDeployData.EquipmentTypeID = nId;
        kTempEquipmentDeployData.fPosx = vec.x;
        kTempEquipmentDeployData.fPosy = vec.y;

        if (bSet) //设置
        {
            m_kEquipmentDeploy.DeployData.Add(kTempEquipmentDeployData);
        }
        else //取消
        {
            for (int i = 0; i < m_kEquipmentDeploy.DeployData.Count; i++)
            {
                if (m_kEquipmentDeploy.DeployData[i].EquipmentTypeID == nId &&
                   m_kEquipmentDeploy.DeployData[i].fPosx == vec.x &&
                    m_kEquipmentDeploy.DeployData[i].fPosy == vec.y)
                {
                    m_kEquipmentDeploy.DeployData.RemoveAt(i);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// The slot helper is always created. Its refresh is skipped only when there is no deployment
    /// list, and Awake always creates one.
    /// </summary>
    private void InitDeploy() 
    { 
        m_kUIWarItems = new UIMyWarItems(m_kWarItem);
		if(m_kEquipmentDeploy == null || m_kEquipmentDeploy.DeployData == null)
			return;
        m_kUIWarItems.RefreshUI();
    }

    /// <summary>
    /// Scans every level equipment row and clones one opponent equipment item for each row whose
    /// level id equals m_nLevel.
    /// </summary>
    private void InitNPCEquipment()
    {
        List<CSVLevelEquipmentInfo.Item> kEquipList = new List<CSVLevelEquipmentInfo.Item>();
        foreach (KeyValuePair<int, CSVLevelEquipmentInfo.Item> kPair in CSVLevelEquipmentInfo.Instance().m_kItems)
        {
            CSVLevelEquipmentInfo.Item kItem = kPair.Value;
            if (kItem.nLevelID == m_nLevel)
            {
                kEquipList.Add(kItem);
            }
        }
        m_kLevelEquipments = new UIOpponentsEquipment(m_kLevelEquipmentItem.gameObject, kEquipList);
    }


    //编辑完成数据，还需要发送给服务器进行扣除
    public void SetWarItem(UnityEngine.Vector3 vec, int nId)
    {
        // The new entry stores the position that GetMax4Pos returns for this id and drop point,
        // not the raw drop point. The list is recreated if it is missing, and afterwards the slot
        // selection is cleared and both the slots and the factory panel redraw.
        EquipmentDeployData kTempEquipmentDeployData = new EquipmentDeployData();
        kTempEquipmentDeployData.EquipmentTypeID = nId;
        Vector2 kPos = m_kWarItem.GetMax4Pos(nId, vec);
        kTempEquipmentDeployData.fPosx = kPos.x;
        kTempEquipmentDeployData.fPosy = kPos.y;

        if (m_kEquipmentDeploy == null || m_kEquipmentDeploy.DeployData == null) 
        {
            m_kEquipmentDeploy = new EquipmentDeployAsset();
            m_kEquipmentDeploy.DeployData = new List<EquipmentDeployData>();
        }

        m_kEquipmentDeploy.DeployData.Add(kTempEquipmentDeployData);
        m_kUIWarItems.Diactive();

        
        m_kUIWarItems.RefreshUI();
        m_kPanelFactory.RefreshUI();
    }

    /// <summary>
    /// Out-of-range indices are ignored. RemoveAt shifts later entries down by one, the slot at the
    /// old index is cleared, and then every slot is re-initialised with its own index.
    /// </summary>
    public void DestoryWarItem(int nIndex)
    {
        if (m_kEquipmentDeploy == null || m_kEquipmentDeploy.DeployData == null) { return; }
        if (nIndex < 0 || nIndex >= m_kEquipmentDeploy.DeployData.Count) { return; }
        m_kEquipmentDeploy.DeployData.RemoveAt(nIndex);
        m_kUIWarItems.Remove(nIndex);
        m_kUIWarItems.Diactive();

        m_kUIWarItems.RefreshUI();
        m_kPanelFactory.RefreshUI();
    }

    /// <summary>
    /// Overwrites the stored position in place, and nothing is redrawn here.
    /// </summary>
    public void ModifWarItemPos(int nIndex, UnityEngine.Vector2 vec)
    {
        if (m_kEquipmentDeploy == null || m_kEquipmentDeploy.DeployData == null) { return; }
        if (nIndex < 0 || nIndex >= m_kEquipmentDeploy.DeployData.Count) { return; }
        m_kEquipmentDeploy.DeployData[nIndex].fPosx = vec.x;
        m_kEquipmentDeploy.DeployData[nIndex].fPosy = vec.y;
    }

    /// <summary>
    /// A negative index is a deselect and hides the tip and destroy button. A real selection hides
    /// the factory panel and the tactic buttons instead. The desc text is shown by UIWarZhanfa,
    /// which listens on the same message.
    /// </summary>
    public void SelectWarItem(int nIndex, string desc)
    {
        if (nIndex < 0)
        {
            m_kTip.SetActive(false);
            m_kWarItemDestroy.SetActive(false);
        }
        else
        {
            m_kPanelFactory.gameObject.SetActive(false);
            m_kUIZhanfa.hideAllBtns();
        }
    }

    /// <summary>
    /// Every warrior click, including the -1 deselect, hides the equipment tip. Only a real
    /// selection also closes the factory panel.
    /// </summary>
    public void SelectWarriors(int nIndex, EMiliType eType)
    {
        m_kTip.SetActive(false);
        m_kWarItemDestroy.SetActive(false);
        if (nIndex >= 0)
        {
            m_kPanelFactory.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Delegates to the slot pool built in Start, so it cannot be used before Start.
    /// </summary>
    public bool IsEquipmentPosEmpty(Vector2 pos)
    {
		return m_kUIWarItems.IsPosEmpty (pos);
    }

    /// <summary>
    /// Pool of equipment slots cloned under the template's parent, where slot i is initialised with
    /// index i. Unlike the warrior template, this template stays in the scene.
    /// </summary>
    public class UIMyWarItems
    {
        private List<UIWarEquipment> kItemList = new List<UIWarEquipment>();
        public UIMyWarItems(UIWarEquipment kItem)
        {
            SetWarItems(kItem);
        }

        public void SetWarItems(UIWarEquipment kItem)
        {
            // Creates twenty clones. If a clone or its UIWarEquipment component is missing,
            // creation stops and the pool is shorter.
            int nCount = 20;
            for(int i = 0; i < nCount; ++i)
            {
                GameObject kGo = NGUITools.AddChild(kItem.transform.parent.gameObject, kItem.gameObject);
                if (kGo == null)
                {
                    return;
                }

                UIWarEquipment kWarEquipment = kGo.GetComponent<UIWarEquipment>();
                if (kWarEquipment == null)
                {
                    return;
                }
                kWarEquipment.Init(i, true);
                kItemList.Add(kWarEquipment);
            }
        }

        public void RefreshUI()
        {
            for (int i = 0; i < kItemList.Count; i++)
            {
                kItemList[i].Init(i, false);
                kItemList[i].RefreshUI();
                kItemList[i].SetIconDepth(100);
            }
        }

        public void Diactive()
        {
            foreach (UIWarEquipment kItemWar in kItemList)
            {
                kItemWar.setNormal();
            }
        }

        /// <summary>
        /// Clears the slot at that index. The index must be below the pool size, or the list access
        /// throws.
        /// </summary>
        public void Remove(int iIndex)
        {
            kItemList[iIndex].Clear();
        }

        public void Reset()
        {
            foreach (UIWarEquipment kItemWare in kItemList)
            {
                kItemWare.Reset();
            }
        }
        public void Update()
        {
        }
        /// <summary>
        /// Builds a new deployment from the active slots that have both a deploy id and an index id
        /// of 0 or more, and passes it to the troop system to save.
        /// </summary>
        public void SaveWarItemPosition()
        {
            EquipmentDeployAsset kEquipmentDeployAsset = new EquipmentDeployAsset();
            kEquipmentDeployAsset.DeployData = new List<EquipmentDeployData>();

            foreach (UIWarEquipment kItemWare in kItemList)
            {
                if (kItemWare.GetDeployDataId() < 0) { continue; }
                if (kItemWare.GetIndexID() < 0) { continue; }
                if (!kItemWare.gameObject.activeSelf) { continue; }
                EquipmentDeployData kDeployData = new EquipmentDeployData();
                Vector2 kPos = kItemWare.GetRelativePos();
                kDeployData.EquipmentTypeID = kItemWare.GetDeployDataId();
                kDeployData.fPosx = kPos.x;
                kDeployData.fPosy = kPos.y;
                kEquipmentDeployAsset.DeployData.Add(kDeployData);
            }

            SYSBuduiSystem.SaveWarItemPos(kEquipmentDeployAsset);
        }

        /// <summary>
        /// A position counts as taken when any deployed slot's relative position matches it within
        /// Mathf.Approximately on both axes. Slots with a negative deploy id are ignored.
        /// </summary>
        public bool IsPosEmpty(Vector2 pos)
        {
            foreach (UIWarEquipment kItemWare in kItemList)
            {
                Vector2 kPos2 = kItemWare.GetRelativePos();
                if (kItemWare.GetDeployDataId() < 0) { continue; }
                if (Mathf.Approximately(kPos2.x, pos.x) && Mathf.Approximately(kPos2.y, pos.y)) { return false; }
            }
            return true;
        }

		public bool IsMoved()
		{
            foreach (UIWarEquipment kItemWare in kItemList)
            {
                if (kItemWare.IsMoved())
                {
                    return true;
                }
            }
			return false;
		}
    }

    /// <summary>
    /// Five warrior slots cloned from one template. Each slot gets its index and a back reference
    /// to this helper, and the template is destroyed afterwards.
    /// </summary>
    public class UIMyWarriors
    {
		const int ms_maxWarriors = 5;
        public Matrix4x4 m_kMatUI2Cell;
        public Matrix4x4 m_kMatUI2CellInv;
		private UIBuzhenWarriorItem[] m_kUIWarriors = new UIBuzhenWarriorItem[ms_maxWarriors];
		
		public UIMyWarriors(GameObject kItem)
		{
			cloneWarriors (kItem);
		}

		void cloneWarriors(GameObject kItem)
		{
            for (int i = 0; i < ms_maxWarriors; i++)
			{
                GameObject kGo = NGUITools.AddChild(kItem.transform.parent.gameObject, kItem);
				m_kUIWarriors[i] = kGo.GetComponent<UIBuzhenWarriorItem>();
				m_kUIWarriors[i].Init(i);
                m_kUIWarriors[i].m_kParentScript = this;
			}
			GameObject.Destroy(kItem);
		}

		public void RefreshUI()
		{
			foreach(UIBuzhenWarriorItem kWarriorItem in m_kUIWarriors)
			{
				kWarriorItem.RefreshUI();
                kWarriorItem.SetIconDepth(100);
			}
		}

		public void Reset()
		{
			foreach(UIBuzhenWarriorItem kWarriorItem in m_kUIWarriors)
			{
				kWarriorItem.Reset();
			}
		}

		public void Update()
		{
		}

		/// <summary>
		/// Entry i of the sent array belongs to slot i, and SavePostion is also called on each slot
		/// as its position is read.
		/// </summary>
		public void SaveTroopsPosition()
		{
			Vector2[] allPoss = new Vector2[ms_maxWarriors];
            for (int i = 0; i < ms_maxWarriors; i++)
            {
                allPoss[i] = m_kUIWarriors[i].GetRelativePos();
				m_kUIWarriors[i].SavePostion();
            }
			
			SYSBuduiSystem.SaveAndSend_TroopsBuzhenInfo(allPoss);
		}

		public bool IsWarriorsMoved()
		{
			foreach(UIBuzhenWarriorItem kWarriorItem in m_kUIWarriors)
			{
				if(kWarriorItem.IsMoved())
				{
					return true;
				}
			}
			return false;
		}
    }

	/// <summary>
	/// Five opponent slots cloned in the same way as the warrior slots. ShowPVE passes the level to
	/// each slot, and Hide deactivates every non-null slot.
	/// </summary>
	public class UIOpponents
	{
		const int ms_maxWarriors = 5;
		private UIBuzhenOpponentItem[] m_kUIWarriors = new UIBuzhenOpponentItem[ms_maxWarriors];
		private Vector3 m_kBuzhenAreaLeftTop;
		private Vector3 m_kBuzhenAreaRightBottom;
		
		public UIOpponents(GameObject kItem)
		{
			cloneWarriors (kItem);
		}
		
		void cloneWarriors(GameObject kItem)
		{
			for (int i = 0; i < ms_maxWarriors; i++)
			{
				GameObject kGo = NGUITools.AddChild(kItem.transform.parent.gameObject, kItem);
				m_kUIWarriors[i] = kGo.GetComponent<UIBuzhenOpponentItem>();
				m_kUIWarriors[i].Init(i);
			}
			GameObject.Destroy(kItem);
		}

		public void ShowPVE(int nLevel)
		{
            foreach (UIBuzhenOpponentItem kWarriorItem in m_kUIWarriors)
			{
                kWarriorItem.ShowPVE(nLevel);
			}
		}
		
		public void Hide()
		{
			foreach(UIBuzhenOpponentItem kWarriorItem in m_kUIWarriors)
			{
                if (kWarriorItem != null)
                {
                    kWarriorItem.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Clones one item for each row in the list and initialises item i with row i. The template is
    /// then only deactivated, not destroyed.
    /// </summary>
    public class UIOpponentsEquipment
    {
        private int m_nCount = 0;
        private List<UIOpponentEquipmentItem> m_kOpponentEquipmentList = new List<UIOpponentEquipmentItem>();

        public UIOpponentsEquipment(GameObject kItem, List<CSVLevelEquipmentInfo.Item> kList)
        {
            cloneEquipmentItem(kItem, kList);
	    }

        void cloneEquipmentItem(GameObject kItem, List<CSVLevelEquipmentInfo.Item> kList)
        {
	        m_nCount = kList.Count;
	        for (int i = 0; i < m_nCount; i++)
	        {
		        GameObject kGo = NGUITools.AddChild(kItem.transform.parent.gameObject, kItem);
		        m_kOpponentEquipmentList.Add(kGo.GetComponent<UIOpponentEquipmentItem>());
		        m_kOpponentEquipmentList[i].Init (kList[i]);
	        }
	        kItem.SetActive(false);
        }
    }

    #region 战法

    /// <summary>
    /// Shows the selected equipment's description tip and destroy button, and turns a destroy click
    /// into an MN_DestroyWarItem broadcast for the remembered index.
    /// </summary>
    public class UIWarZhanfa
    {
        private GameObject m_kTip;
        private UILabel m_kLabDesc;
        private GameObject m_kBtnClose;
        public UIWarZhanfa(GameObject kTip, GameObject kClose)
        {
            m_kTip = kTip;
            m_kBtnClose = kClose;

            GameObject kGoDesc = m_kTip.transform.FindChild("Label").gameObject;
            UILabel kDesc = kGoDesc.GetComponent<UILabel>();
            // If the tip has no UILabel, the constructor stops before it hooks the destroy button
            // and the selection listener, and the tip stays as it was.
            if (kDesc == null) { return; }
            m_kLabDesc = kDesc;

            UIEventListener.Get(m_kBtnClose).onClick += OnDestroyItem;
            AddEvent();
            HideBtn();
        }
        /// <summary>
        /// Index of the last selected equipment. OnMSGBuZhenObjClick sets it, and OnDestroyItem
        /// broadcasts it.
        /// </summary>
        private int m_nIndex;
        private void OnDestroyItem(GameObject kGo)
        {
            MessageHelper.Broadcast<int>(MessageName.MN_DestroyWarItem, m_nIndex);
            kGo.SetActive(false);
        }
        public void AddEvent()
        {
            //装备选中
            MessageHelper.AddListener<int, string>(MessageName.MN_SelectWarItem, OnMSGBuZhenObjClick);
        }
        public void RemoveEvent()
        {
            //装备选中
            MessageHelper.RemoveListener<int, string>(MessageName.MN_SelectWarItem, OnMSGBuZhenObjClick);
        }

        private void HideBtn()
        {
            m_kTip.SetActive(false);
            m_kBtnClose.SetActive(false);
        }

        private void OnMSGBuZhenObjClick(int nIndex, string strDesc)
        {
            if (nIndex < 0) { return; }
            m_nIndex = nIndex;
            m_kTip.SetActive(true);
            m_kBtnClose.SetActive(true);
            m_kLabDesc.text = strDesc;
            // The tip background is resized to the label height plus 30. For example, a label with
            // relative height 3 and x scale 20 gives a background 90 tall.
            float fHeight = m_kLabDesc.relativeSize.y * m_kLabDesc.transform.localScale.x;
            UISprite kSprite = m_kTip.GetComponentInChildren<UISprite>();
            if (kSprite == null) { return; }
            kSprite.transform.localScale = new Vector3(kSprite.transform.localScale.x, fHeight + 30, kSprite.transform.localScale.z);
        }
    }

    /// <summary>
    /// Tactic button bar. A warrior selection message shows the buttons for that troop type, and a
    /// -1 message hides them all.
    /// </summary>
    public class UIZhanfa
    {
        private GameObject[] m_kZhanfaBtns;
        private UISprite[] m_kSprites = new UISprite[4];
		private UILabel[] m_kZhanfaName = new UILabel[4];
        /// <summary>
        /// Each button needs a Sprite child and a Label child, and there can be at most four
        /// buttons, because the sprite and label arrays hold four entries.
        /// </summary>
        public UIZhanfa(GameObject[] kZhanfaBtns)
        {
            m_kZhanfaBtns = kZhanfaBtns;
            for (int i = 0; i < kZhanfaBtns.Length; i++)
            {
                GameObject kSpriteGo = m_kZhanfaBtns[i].transform.FindChild("Sprite").gameObject;
				m_kSprites[i] = kSpriteGo.GetComponent<UISprite>();
				
				GameObject LabelGo = m_kZhanfaBtns[i].transform.FindChild("Label").gameObject;
				m_kZhanfaName[i] = LabelGo.GetComponent<UILabel>();
				
                UIEventListener.Get(m_kZhanfaBtns[i]).onClick += OnBtnClick;
            }
            AddEvent();
            hideAllBtns();
        }
		
        public void AddEvent()
        {
            //战法选中
            MessageHelper.AddListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, OnMSGBuZhenObjClick);
        }
        public void RemoveEvent()
        {
            //战法选中
            MessageHelper.RemoveListener<int, EMiliType>(MessageName.MN_BuZhenObjClick, OnMSGBuZhenObjClick);
        }
        private void OnMSGBuZhenWarItemClick(string strDesc)
        {

        }
        private void OnMSGBuZhenObjClick(int nIndex, EMiliType eType)
        {
            if (nIndex != -1)
            {
                showZhanfaBtns(eType);
            }
            else
            {
                hideAllBtns();
            }
        }
        /// <summary>
        /// Hides every button first, so switching from the four-button cavalry set to a two-button
        /// set does not leave buttons 2 and 3 visible.
        /// </summary>
        private void showZhanfaBtns(EMiliType eType)
        {
            foreach (GameObject btn in m_kZhanfaBtns)
            {
                btn.SetActive(false);
            }
            switch (eType)
            {
                case EMiliType.MT_GongBing:
                    showGong();
                    break;
                case EMiliType.MT_QiangBing:
                    showQiang();
                    break;
                case EMiliType.MT_QiBing:
                    {
                        showQi();
                    }
                    break;
                default:
                    break;
            }
        }

        public void hideAllBtns()
        {
            foreach (GameObject btn in m_kZhanfaBtns)
            {
                btn.SetActive(false);
            }
        }

        /// <summary>
        /// Uses only the first two buttons. Their visibility follows operations 2 and 3, and their
        /// names come from tactic rows 2 and 3.
        /// </summary>
        private void showGong()
        {
            for (int i = 1; i <= 2; i++)
            {
                //set sprite
                m_kSprites[i-1].spriteName = "zhanfa_gong_" + (i).ToString();
            }
            m_kZhanfaBtns[0].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_GongBing, 2)); //半月之阵
            m_kZhanfaBtns[1].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_GongBing, 3)); //箭雨

			m_kZhanfaName[0].text = CSVZhanfa.Instance().GetItem (2).strOpName;
			m_kZhanfaName[1].text = CSVZhanfa.Instance().GetItem (3).strOpName;
        }

        /// <summary>
        /// Uses only the first two buttons, driven by operations 0 and 1 and tactic rows 0 and 1.
        /// </summary>
        private void showQiang()
        {
            for (int i = 1; i <= 2; i++)
            {
                //set sprite
                m_kSprites[i-1].spriteName = "zhanfa_qiang_" + (i).ToString();
            }
            m_kZhanfaBtns[0].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_QiangBing, 0)); //虎翼之陈
            m_kZhanfaBtns[1].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_QiangBing, 1)); //旋风冲阵

			m_kZhanfaName[0].text = CSVZhanfa.Instance().GetItem (0).strOpName;
			m_kZhanfaName[1].text = CSVZhanfa.Instance().GetItem (1).strOpName;
        }

        /// <summary>
        /// Uses all four buttons, driven by operations 4 to 7 and tactic rows 4 to 7.
        /// </summary>
        private void showQi()
        {
            for (int i = 1; i <= 4; i++)
            {
                //set sprite
                m_kSprites[i-1].spriteName = "zhanfa_qi_" + (i).ToString();
            }
            m_kZhanfaBtns[0].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_QiBing, 4)); //天地之阵
            m_kZhanfaBtns[1].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_QiBing, 5)); //混天之阵
            m_kZhanfaBtns[2].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_QiBing, 6)); //奇门遁甲
            m_kZhanfaBtns[3].SetActive(TechSystem.IsOperationOpen(EMiliType.MT_QiBing, 7)); //铁桶之阵

			m_kZhanfaName[0].text = CSVZhanfa.Instance().GetItem (4).strOpName;
			m_kZhanfaName[1].text = CSVZhanfa.Instance().GetItem (5).strOpName;
			m_kZhanfaName[2].text = CSVZhanfa.Instance().GetItem (6).strOpName;
			m_kZhanfaName[3].text = CSVZhanfa.Instance().GetItem (7).strOpName;
        }

        /// <summary>
        /// Broadcasts the button's slot index, 0 to 3, not the tactic row id used for its label. A
        /// button that matches no slot sends 0.
        /// </summary>
        void OnBtnClick(GameObject kGo)
        {
            int nID = 0;
            for (int i = 0; i < 4; i++)
            {
                if (kGo == m_kZhanfaBtns[i])
                {
                    nID = i;
                }
            }
			//战法播放按钮音效
			AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET,"battlefield/soldire/spare_move");
			MessageHelper.Broadcast<int>(MessageName.MN_ZhanfaSelect, nID);
		}
    }
    #endregion

	#endregion
}
