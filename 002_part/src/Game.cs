using System.Collections;
using UnityEngine;

/// <summary>
/// The client's root object, on the first scene's Game object. Its start loads the string table and
/// the config tables, initialises the player data and the systems, and reports how far it is.
/// </summary>
public partial class Game : MonoBehaviour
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
        InitializationDescPercentage = -1.0f;
        _bOBBCheck = true;
    }

    void Start()
    {
        StartCoroutine(Initialise());
    }

    private IEnumerator Initialise()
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
        Singleton<UIManager>.Instance().Init();
        Singleton<SYSCardSystem>.Instance().Init();
        Singleton<SYSBuduiSystem>.Instance().Init();
        Singleton<SYSLotteryCard>.Instance().Init();
    }
}
