using System.Collections;
using UnityEngine;

/// <summary>
/// The client's root object, on the first scene's Game object. Its start loads the string table and
/// the config tables, initialises the player data and the systems, and reports how far it is. It
/// also keeps the connection to the game server, the current scene and the battlefield.
/// </summary>
public class Game : MonoBehaviour
{
    private static Game ms_kInstance = null;

    /// <summary>
    /// Set once the expansion file check is over; the splash waits for it.
    /// </summary>
    public static bool _bOBBCheck = false;

    public int m_iUID = 0;

    private float m_fInitializationPercentage = 0.0f;
    private string m_strInitializationDesc = string.Empty;

    public static Game Instance()
    {
        return ms_kInstance;
    }

    public bool IsInitialized { get; private set; }

    public bool IsUTF8StringReady { get; private set; }

    /// <summary>
    /// Files loaded by the running update, for the download log.
    /// </summary>
    public int LoadFileCount { get; private set; }

    public float InitializationPercentage
    {
        get { return m_fInitializationPercentage; }
    }

    public string InitializationDesc
    {
        get { return m_strInitializationDesc; }
    }

    /// <summary>
    /// Progress of the step named by InitializationDesc, or below 0 when that step shows none.
    /// </summary>
    public float InitializationDescPercentage { get; private set; }

    void Awake()
    {
        ms_kInstance = this;
        DontDestroyOnLoad(gameObject);
        MessageHelper.AddListener(MessageName.MN_ExitBattlefield, OnExitBattlefield);
        InitializationDescPercentage = -1.0f;
        _bOBBCheck = true;
    }

    void Start()
    {
        // The saved sound switch holds from the start, as the settings screen applies it.
        if (!Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.Effect_SoundSwitch, true))
        {
            AudioListener.volume = 0f;
        }
        Singleton<SdkInterface>.Instance().InitSdk();
        StartCoroutine(Initialise());
    }

    private IEnumerator Initialise()
    {
        // The resource update: each of the server's package lists from the update address is compared
        // with the local one and its new packages downloaded, the Critical list's before the string
        // table, which it holds. Without an update address the packages cached before are collected.
        bool bUpdate = !string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.AssetBundlesUrl);
        if (!bUpdate)
        {
            Singleton<UabManager>.Instance().CollecttLocalCachedUabsPath();
        }
        for (int i = 0; i < UabManager.UAB_LIST_FILENAMES.Length; i++)
        {
            if (bUpdate)
            {
                m_strInitializationDesc = ConstString.InitializationDescUpdatingUabList;
                SyncOperation kSync = new SyncOperation();
                yield return StartCoroutine(Singleton<UabManager>.Instance().DownloadUabInfoLists(new UabInfoListType[] { (UabInfoListType)i }, kSync));
                if (!kSync.IsDone)
                {
                    m_strInitializationDesc = ConstString.InitializationDescUpdateUabListFailed;
                    yield break;
                }
                UpdateUabsInListAsyncOperation kUpdate = Singleton<UabManager>.Instance().DownloadUabsInList((UabInfoListType)i);
                while (kUpdate.IsUpdating)
                {
                    m_strInitializationDesc = kUpdate.UpdatingDescription;
                    InitializationDescPercentage = kUpdate.Progress;
                    LoadFileCount = kUpdate.LoadFileCount;
                    yield return null;
                }
                m_strInitializationDesc = kUpdate.UpdatingDescription;
                InitializationDescPercentage = -1.0f;
                if (!kUpdate.IsDone)
                {
                    yield break;
                }
                m_fInitializationPercentage = (i + 1) / (float)UabManager.UAB_LIST_FILENAMES.Length;
            }
            if (i == (int)UabInfoListType.Critical)
            {
                yield return ConstString.Initialise();
                IsUTF8StringReady = ConstString.Initialized;
                if (IsUTF8StringReady)
                {
                    Debug.Log("Game: string table loaded");
                }
                else
                {
                    Debug.LogError("Game: the string table is not loaded");
                }
            }
        }

        m_strInitializationDesc = ConstString.InitializationDescLoadingCsv;
        StartCoroutine(CsvManager.PreloadAssets());
        while (CsvManager.PreloadedCSVs < CsvManager.CSV_COUNT)
        {
            m_fInitializationPercentage = CsvManager.PreloadedCSVs / (float)CsvManager.CSV_COUNT;
            yield return null;
        }
        CsvManager.Init();
        Debug.Log(string.Format("Game: {0} config tables loaded", CsvManager.PreloadedCSVs));

        InitSystems();

        m_fInitializationPercentage = 1.0f;
        IsInitialized = true;
        Debug.Log("Game: initialised");
    }

    private void InitSystems()
    {
        Singleton<GameGlobalData>.Instance().Init();
        PlayerData.Instance().Init();
        Singleton<UIManager>.Instance().Init();
        Singleton<SYSCardSystem>.Instance().Init();
        Singleton<SYSBuduiSystem>.Instance().Init();
        Singleton<SYSLotteryCard>.Instance().Init();
        Singleton<SYSArenaSystem>.Instance().Init();
        Singleton<SYSChallengeSystem>.Instance().Init();
        Singleton<SYSActivitySystem>.Instance().Init();
        Singleton<SYSMagicWeapon>.Instance().Init();
        SYSAreaPathSystem.Instance().Init();
        Singleton<SYSSMarket>.Instance().Init();
        Singleton<SYSChat>.Instance().Init();
        Singleton<SYSMailSystem>.Instance().Init();
        Singleton<SYSFriendSystemKK>.Instance().Init();
        Singleton<SYSBroadcastSystem>.Instance().Init();
        Singleton<SYSRankingSystem>.Instance().Init();
        Singleton<SYSNoticeSystem>.Instance().Init();
        SYSNameSystem.Instance();
        Singleton<SYSAdventureSystem>.Instance();
        Singleton<SYSBattleSystem>.Instance().Init();
        Singleton<SYSRemotePlayerSystem>.Instance().Init();
        Singleton<SYSRemoteEventSystem>.Instance().Init();
        SYSServerSystem.Instance().Init();
        Singleton<SYSGuild>.Instance().Init();
        Singleton<SYSGuildBattleSystem>.Instance().Init();
        Singleton<SYSShopSystem>.Instance().Init();
        Singleton<SYSTaskSystem>.Instance().Init();
        Singleton<SysResProduce>.Instance().Init();
        Singleton<SYSOther>.Instance().Init();
    }

    public const string BATTLE_SCENE_NAME = "Battlefield";

    private ELevel m_eCurScene = ELevel.LVL_Start;
    private bool m_bLoadingScene = false;
    private Battlefield m_kBattlefield = null;
    private UIGuideManager m_kGuide = null;
    private ShadowPool m_kShadowPool = null;

    public ELevel GetCurScene()
    {
        return m_eCurScene;
    }

    public bool IsLoadingScene()
    {
        return m_bLoadingScene;
    }

    /// <summary>
    /// bTransition goes through the transition scene first; nLoadingStep is the transition scene's
    /// wait in frames before the target loads.
    /// </summary>
    public void LoadScene(ELevel eLevel, bool bTransition = true, bool bKeepCityData = false, int nLoadingStep = 0)
    {
        if (!bKeepCityData)
        {
            Singleton<GameGlobalData>.Instance().SetLastMapID((int)m_eCurScene);
        }
        StartCoroutine(_LoadScene(eLevel, bTransition, nLoadingStep));
    }

    private IEnumerator _LoadScene(ELevel eLevel, bool bTransition, int nLoadingStep)
    {
        m_bLoadingScene = true;
        if (bTransition)
        {
            MessageHelper.Broadcast<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, FadeBlackCtrl.FadeOP.FS_NORMAL_TO_DARK);
            yield return Application.LoadLevelAsync(LevelManager.LVL_ScenesTransition);
            for (int i = 0; i < nLoadingStep; i++)
            {
                yield return null;
            }
        }
        yield return Application.LoadLevelAsync((int)eLevel);
        m_eCurScene = eLevel;
        m_bLoadingScene = false;
        if (bTransition)
        {
            MessageHelper.Broadcast<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, FadeBlackCtrl.FadeOP.FS_DARK_TO_NORMAL);
        }
        if (Singleton<SYSSceneHelp>.Instance().IsInCityScene((int)eLevel))
        {
            Singleton<UIManager>.Instance().ShowMainUI();
        }
        MessageHelper.Broadcast<ELevel>(MessageName.MN_SceneChanged, eLevel);
    }

    /// <summary>
    /// The battle scene; its Battlefield registers itself with SetBattlefield.
    /// </summary>
    public void LoadBattleScene()
    {
        StartCoroutine(_LoadBattleScene());
    }

    private IEnumerator _LoadBattleScene()
    {
        m_bLoadingScene = true;
        yield return Application.LoadLevelAsync(BATTLE_SCENE_NAME);
        m_bLoadingScene = false;
    }

    /// <summary>
    /// After the battle's result: back to the scene it was entered from, which the battle scene
    /// leaves the current one (a city map, or the guild battle's map), keeping the city data.
    /// </summary>
    private void OnExitBattlefield()
    {
        LoadScene(m_eCurScene, true, true);
    }

    public Battlefield GetBattlefield()
    {
        return m_kBattlefield;
    }

    public void SetBattlefield(Battlefield kBattlefield)
    {
        m_kBattlefield = kBattlefield;
    }

    public UIGuideManager GetGuide()
    {
        if (m_kGuide == null)
        {
            m_kGuide = gameObject.AddComponent<UIGuideManager>();
        }
        return m_kGuide;
    }

    public ShadowPool GetShadowPool()
    {
        if (m_kShadowPool == null)
        {
            m_kShadowPool = gameObject.AddComponent<ShadowPool>();
        }
        return m_kShadowPool;
    }

    /// <summary>
    /// Sends the client log of that kind to its log address.
    /// </summary>
    public void ReportLog(EClientLogType eType)
    {
        string strUrl = SYSInfoSystem.Instance().GetClientLogURL(eType);
        if (!string.IsNullOrEmpty(strUrl))
        {
            StartCoroutine(_ReportLog(strUrl.Replace(" ", "*")));
        }
    }

    private IEnumerator _ReportLog(string strUrl)
    {
        WWW kWWW = new WWW(strUrl);
        yield return kWWW;
    }

    /// <summary>
    /// The command helper: from now on the client's log also goes to the helper log file under the
    /// persistent data folder.
    /// </summary>
    public void OpenHelperLog()
    {
        string strPath = System.IO.Path.Combine(Application.persistentDataPath, "helper.log");
        System.IO.File.AppendAllText(strPath, string.Format("helper log opened, uid {0}\n", m_iUID));
        Debug.Log("Game: helper log " + strPath);
    }

    private NetMsgSender m_kNetMsgSender = new NetMsgSender();
    private NetReciever m_kNetReciever = null;

    public NetMsgSender GetNetMsgSender()
    {
        return m_kNetMsgSender;
    }

    void Update()
    {
        if (m_kNetReciever == null)
        {
            m_kNetReciever = new NetReciever(m_kNetMsgSender);
        }
        m_kNetReciever.Update();
        // The systems run only once their tables are loaded and they are initialised: one touched
        // earlier (the activity system reads its table) would build that table empty for good.
        if (!IsInitialized)
        {
            return;
        }
        Singleton<SYSCardSystem>.Instance().Update();
        Singleton<SYSBuduiSystem>.Instance().Update();
        Singleton<SYSArenaSystem>.Instance().Update();
        Singleton<SYSChallengeSystem>.Instance().Update();
        Singleton<SYSActivitySystem>.Instance().Update();
        Singleton<SYSBattleSystem>.Instance().Update();
        Singleton<SYSAdventureSystem>.Instance().Update();
        Singleton<SYSGuildBattleSystem>.Instance().Update();
        Singleton<SYSTaskSystem>.Instance().Update();
        // The remote players' view changes are applied once a second, not every frame.
        m_fRemotePlayerTick += Time.deltaTime;
        if (m_fRemotePlayerTick >= 1.0f)
        {
            m_fRemotePlayerTick = 0.0f;
            Singleton<SYSRemotePlayerSystem>.Instance().Update();
        }
    }

    private float m_fRemotePlayerTick = 0.0f;

    /// <summary>
    /// Drops the connection; the next login connects again.
    /// </summary>
    public void Disconnect()
    {
        m_kNetMsgSender.Close();
        if (m_kNetReciever != null)
        {
            m_kNetReciever.Reset();
        }
    }

    /// <summary>
    /// The player's data has come after a login: the reconnect screen closes, a player without a
    /// character goes on to create one, one with a character enters the city.
    /// </summary>
    public void OnLoginSuccessed()
    {
        Singleton<SYSLogin>.Instance().NeedToLogin = false;
        DisconnectLevel kDisconnect = FindObjectOfType<DisconnectLevel>();
        if (kDisconnect != null)
        {
            Destroy(kDisconnect.gameObject);
        }
        if (PlayerData.Instance().GetCharAvatarID() == SanguoDef.INVALID_CHARID)
        {
            LoadScene(ELevel.LVL_CharCreate);
        }
        else
        {
            StartCoroutine(_EnterCity());
        }
    }

    /// <summary>
    /// Once the player's data is complete, from the login or character creation scene: the last
    /// city map kept.
    /// </summary>
    private IEnumerator _EnterCity()
    {
        while (!PlayerData.Instance().PlayerdataInitFinish())
        {
            yield return null;
        }
        int iMap = Singleton<GameGlobalData>.Instance().GetLastCityMapID();
        if (!m_bLoadingScene && !Singleton<SYSSceneHelp>.Instance().IsInGameScene((int)m_eCurScene))
        {
            // No city map kept yet (a first login) and the code names none: the first city map, level 2.
            LoadScene(Singleton<SYSSceneHelp>.Instance().IsInCityScene(iMap) ? (ELevel)iMap : (ELevel)2);
        }
    }
}
