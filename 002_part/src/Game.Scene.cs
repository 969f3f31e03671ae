using System.Collections;
using UnityEngine;

/// <summary>
/// Game's part in scenes and battle: which scene is on, loading the next one (through the
/// transition scene when asked), the battlefield of a running battle, the guide and the shadows.
/// </summary>
public partial class Game
{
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
}
