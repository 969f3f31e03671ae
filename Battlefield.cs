/*
 * Drives a battle scene. Start launches a coroutine that loads path arrows, the arrow pool,
 * warriors, effect pools, the state machine, audio and UI in stages, broadcasting load progress
 * from 0.75 to 1.0 and yielding a frame between stages. Update does nothing until that finishes,
 * then advances the state machine, warriors and effect controller each frame. Showing the result
 * UI frees effects and UI first, and closing it frees soldiers, warriors and weather.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Battlefield : MonoBehaviour
{
    private BattleWarriors m_kWarriors;
    private BattleStateManager m_kStateMgr;
    private SkillFXPool m_kSkillFxPool;
    private FXPool m_kFxPool;
    private EquipmentManager m_kEquipment;
    private SkillBuffFxManager m_kBuffFxManager;
    private BattleWeatherManager m_kBattleWeatherManager;
    private PassiveSkillFxPool m_kPassiveSkillFxManager;
    private BattleEffectController _battleEffectCtlr;

    private UIHPBarMgr m_kUIPHBarMgr;
    public UIBattlefield m_kUIBattlefield { get; set; }
    private UIEquipmentTriggerInfo m_kEquipTriggerInfo;

    private GameObject m_kUIObejctResult;
    private GameObject m_kUIObjectLottery;
    private GameObject m_kUIWarriorSelect;
    private GameObject m_kEffectBattleStart;
    private GameObject m_kArrowPool;
    private PathArrow m_kPathArrowScript;

    private BattlefieldAudioLogic m_kAudioLogic;

    private bool _isInitialized;

    /// <summary>
    /// The result stays BR_None until SetBattleResult is called.
    /// </summary>
    private EBattleResult m_eBattleResult = EBattleResult.BR_None;

    public SkillTargetsUpdater m_kSkillTargetsUpdater { get; set; }

    public WeatherManager WeatherMgr { get; private set; }
    
    /// <summary>
    /// This is the root object for soldiers; it is created during loading and destroyed once the
    /// result UI closes.
    /// </summary>
    public GameObject m_kSoldrieRoot { get; set; }
    public bool m_bFightingIsPausing { get; set; }

    void Awake()
    {
    }

	// Use this for initialization
	void Start ()
	{
        this._isInitialized = false;

        this.StartCoroutine(this._Initialize());
	}

    IEnumerator _Initialize()
    {
        this.m_bFightingIsPausing = false;

        // The animation cache built here is released both in ReleaseResourceAfterBattleResultUI
        // and in OnDestroy.
        MeshAnimation.GenerateAnimationCache();

        // This is registered with Game before the warriors are created, because BattleWarriors
        // draws its path arrows through Game.Instance().GetBattlefield().GetPathArrow(). That call
        // also needs the arrow script loaded just below.
        Game.Instance().SetBattlefield( this );

        this.m_kSoldrieRoot = new GameObject("0-soldriesRoot");

        // 箭头要最先，寻路加载
        GameObject t_hPathArrow = ResourceMgr.SyncLoadResource("UI/PathArrow_Prefab", true);
        this.m_kPathArrowScript = t_hPathArrow.GetComponent<PathArrow>();

        MessageHelper.Broadcast( MessageName.MN_LevelLoadedPercent, 0.75f );
        yield return null;

        this.m_kArrowPool = ResourceMgr.SyncLoadResource("ArrowPoolPrefab", true);

        MessageHelper.Broadcast( MessageName.MN_LevelLoadedPercent, 0.8f );
        yield return null;

        this.m_kWarriors = new BattleWarriors();

        // BattleWarriors loads on its own coroutine, so this waits one frame at a time until its
        // IsInitialized flag is set.
        while (!this.m_kWarriors.IsInitialized)
            yield return null;
        
        MessageHelper.Broadcast(MessageName.MN_LevelLoadedPercent, 0.85f);
        yield return null;

        this.m_kSkillFxPool = base.gameObject.AddComponent<SkillFXPool>();

        this.m_kFxPool = base.gameObject.AddComponent<FXPool>();
        this.m_kBuffFxManager = base.gameObject.AddComponent<SkillBuffFxManager>();
        this.m_kBattleWeatherManager = base.gameObject.AddComponent<BattleWeatherManager>();
        this.m_kPassiveSkillFxManager = base.gameObject.AddComponent<PassiveSkillFxPool>();
        // Created before the state manager because the show-around and start-conversation states
        // call BattleEffectCtlr when they are entered.
        this._battleEffectCtlr = new BattleEffectController();

        this.m_kStateMgr = new BattleStateManager();
        this.m_kSkillTargetsUpdater = new SkillTargetsUpdater();


        // 战场播放逻辑
        this.m_kAudioLogic = base.gameObject.AddComponent<BattlefieldAudioLogic>();

        GameObject t_hPHBars = ResourceMgr.LoadUIResources("UI/UI_HP_BAR_Prefab");
        this.m_kUIPHBarMgr = t_hPHBars.GetComponent<UIHPBarMgr>();

        MessageHelper.Broadcast(MessageName.MN_LevelLoadedPercent, 0.9f);
        yield return null;

        GameObject _uiMain = ResourceMgr.LoadUIResources("UI/UI_BATTLEFIELD_prefab");
        this.m_kUIBattlefield = _uiMain.GetComponent<UIBattlefield>();
        this.m_kUIBattlefield.ShowEncourageRoot(false, 1, false);

        this.m_kEquipTriggerInfo = this.m_kUIBattlefield.m_kEquipTriggerInfo;
        this.WeatherMgr = new WeatherManager();

        MessageHelper.Broadcast(MessageName.MN_LevelLoadedPercent, 0.95f);
        yield return null;

        this.m_kEffectBattleStart = ResourceMgr.LoadUIResources("Battlefield/UI_BEGIN_FIGHT_FX_Prefab");
        this.m_kEffectBattleStart.SetActive(false);

        Game.Instance().GetShadowPool().m_eMtlType = ShadowPool.ShadowMaterial.SM_ATLAS;

        this.m_kEquipment = base.gameObject.AddComponent<EquipmentManager>();

        yield return null;

        // From here on, Update starts driving the state machine, warriors and effects.
        this._isInitialized = true;

        MessageHelper.Broadcast(MessageName.MN_LevelLoadedPercent, 1.0f);
    }

    void OnDestroy()
    {
        MeshAnimation.ReleaseAnimationCache();
        // On teardown, the top UI on the UIManager stack is reactivated, and the Game reference is
        // cleared so later lookups get null.
        if (Singleton<UIManager>.Instance().GetStackTopUIObj() != null)
        {
            Singleton<UIManager>.Instance().GetStackTopUIObj().SetActive(true);
        }

        Game.Instance().SetBattlefield(null);
    }

    void Update()
    {
        if (!this._isInitialized)
            return;

        if (this.m_kStateMgr != null)
        {
            this.m_kStateMgr.Update(Time.deltaTime);
        }
        else
        {
            this.m_kStateMgr = null;
        }

        // m_kWarriors becomes null after the result UI closes, which stops warrior updates.
        if (this.m_kWarriors != null)
        {
            this.m_kWarriors.UpdateFSM(Time.deltaTime);
        }

        // _battleEffectCtlr becomes null once the result UI is shown, which stops these updates.
        if (_battleEffectCtlr != null)
        {
            _battleEffectCtlr.Update();
        }
    }

    public BattlefieldArrowPool GetArrowPoolScript()
    {
        return m_kArrowPool.GetComponent<BattlefieldArrowPool>();
    }

    public BattleWarriors GetWarriors()
    {
        return this.m_kWarriors;
    }

    public SkillFXPool GetSkillFxPoll()
    {
        return this.m_kSkillFxPool;
    }

    public FXPool GetFxPool()
    {
        return this.m_kFxPool;
    }

    public EquipmentManager GetEquipmentManager()
    {
        return this.m_kEquipment;
    }

    public SkillBuffFxManager GetSkillBuffFxManager()
    {
        return this.m_kBuffFxManager;
    }

    public PassiveSkillFxPool GetPassiveSkillFxManager()
    {
        return this.m_kPassiveSkillFxManager;
    }

    public BattleEffectController BattleEffectCtlr { get { return _battleEffectCtlr; } }

    public UIEquipmentTriggerInfo GetEquipmentTriggerInfo()
    {
        return this.m_kEquipTriggerInfo;
    }

    public PathArrow GetPathArrow()
    {
        return this.m_kPathArrowScript;
    }
    public UIHPBarMgr GetUIHPMgr()
    {
        return this.m_kUIPHBarMgr;
    }

    /// <summary>
    /// Frees everything the result screen does not need: effect pools, the effect controller, HP
    /// bars, battle UI, start effect, arrow pool and path arrows. It then unloads unused assets and
    /// forces a collection, while soldiers and warriors stay until CloseBattleResultUI.
    /// </summary>
    private void ReleaseResourceBeforeBattleResultUI()
    {
        // destroy the stuff first.
        Destroy(m_kFxPool);
        this.m_kFxPool = null;
        Destroy(m_kSkillFxPool);
        this.m_kSkillFxPool = null;    
        Destroy(m_kBuffFxManager);
        this.m_kBuffFxManager = null;
        Destroy(m_kBattleWeatherManager);
        this.m_kBattleWeatherManager = null;
        Destroy(m_kPassiveSkillFxManager);
        this.m_kPassiveSkillFxManager = null;
        // The controller is created with new rather than added as a component, so it gets its own
        // release call instead of Destroy.
        this._battleEffectCtlr.RelaseResource();
        this._battleEffectCtlr = null;

        Destroy(m_kUIPHBarMgr);
        this.m_kUIPHBarMgr = null;
        // This is null-checked because CloseBattleMainUI may already have destroyed the battle UI.
        if (m_kUIBattlefield != null)
            Destroy(m_kUIBattlefield.gameObject);
        this.m_kUIBattlefield = null;
        Destroy(m_kEffectBattleStart);
        this.m_kEffectBattleStart = null;
        Destroy(m_kArrowPool);
        this.m_kArrowPool = null;
        Destroy(this.m_kPathArrowScript.gameObject);
        this.m_kPathArrowScript = null;

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Runs when the result UI is closed; after it, GetWarriors and WeatherMgr return null.
    /// </summary>
    private void ReleaseResourceAfterBattleResultUI()
    {
        Destroy(m_kSoldrieRoot);
        this.m_kSoldrieRoot = null;
        this.m_kWarriors.RelaseResource();
        this.m_kWarriors = null;

        MeshAnimation.ReleaseAnimationCache();
        WeatherMgr.Release();
        this.WeatherMgr = null;

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Releases battle resources first, then loads the result prefab once and reuses it. The prefab
    /// is deactivated on load and activated just before ShowResult receives the win flag, stars and
    /// scores.
    /// </summary>
    public void ShowBattleResultUI( bool bWin, int nStars, int nTroopsScore, int nMiliScore)
    {
        ReleaseResourceBeforeBattleResultUI();

        if (this.m_kUIObejctResult == null)
        {
            this.m_kUIObejctResult = ResourceMgr.LoadUIResources( "UI/UI_BATTLE_RESULT_Prefab" );
            this.m_kUIObejctResult.SetActive(false);
        }

        this.m_kUIObejctResult.SetActive( true );

        UIBattleResult t_hBattleResult = this.m_kUIObejctResult.GetComponent<UIBattleResult>();
        t_hBattleResult.ShowResult( bWin, nStars, nTroopsScore, nMiliScore );
    }
    public void CloseBattleMainUI()
    {
        // This destroys the UIBattlefield GameObject together with its component.
        Destroy(this.m_kUIBattlefield.gameObject);
        this.m_kUIBattlefield = null; 
    }

    /// <summary>
    /// Hides the result UI without destroying it; CloseBattleResultUI does the destruction and the
    /// final release.
    /// </summary>
    public void PreCloseBattleResultUI()
    {
        this.m_kUIObejctResult.SetActive(false);
    }

    /// <summary>
    /// BattleStateResult.Exit calls this, so leaving the result state is what frees the soldiers
    /// and warriors.
    /// </summary>
    public void CloseBattleResultUI()
    {
        Destroy(this.m_kUIObejctResult);
        this.m_kUIObejctResult = null;

        ReleaseResourceAfterBattleResultUI();
    }

    /// <summary>
    /// Loads the lottery prefab on first use and reactivates it on later calls;
    /// CloseBattleLotteryUI destroys it, so the next show loads it again.
    /// </summary>
    public void ShowBattleLotteryUI()
    {
        if( m_kUIObjectLottery == null )
        {
            this.m_kUIObjectLottery = ResourceMgr.LoadUIResources("UI/UI_BATTLE_CARD_LOTTERY_Prefab");
        }

        this.m_kUIObjectLottery.SetActive( true );
    }

    public void CloseBattleLotteryUI()
    {
        if( this.m_kUIObjectLottery != null )
        {
            Destroy(this.m_kUIObjectLottery);
        }
        this.m_kUIObjectLottery = null;
    }

    /// <summary>
    /// Activates the start-of-fight effect and hooks ClearBeginFightFx to its DestroySelfAfterTime
    /// component's m_kLeftWork, so that work drops this reference.
    /// </summary>
    public void ShowUIEffectKaizhan()
    {
        this.m_kEffectBattleStart.SetActive(true);
        DestroySelfAfterTime t_hDestroySelf = this.m_kEffectBattleStart.GetComponent<DestroySelfAfterTime>();
        t_hDestroySelf.m_kLeftWork += ClearBeginFightFx;
    }

    public void SetBattleResult( EBattleResult eR )
    {
        this.m_eBattleResult = eR;
    }
    public EBattleResult GetBattleResult()
    {
        return this.m_eBattleResult;
    }

    public BattlefieldAudioLogic GetAudioLogic()
    {
        return m_kAudioLogic;
    }

    public bool IsEffectFinished()
    {
        return this._battleEffectCtlr.IsIdleState();
    }

    public void ClearBeginFightFx()
    {
        m_kEffectBattleStart = null;
    }

    public string GetWarrirorsBuffStateDebug()
    {
        return m_kBuffFxManager.GetWarrirorsBuffStateDebug();
    }
}
