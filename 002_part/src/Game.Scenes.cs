using System.Collections;
using UnityEngine;

/// <summary>
/// Game's part in scenes and the battle: the current scene and its loading (through the
/// transition level, the screen fading out and in), the battlefield of the battle scene and the
/// shadow pool the scenes share.
/// </summary>
public partial class Game
{
    private const string TRANSITION_LEVEL = "ScenesTransitionLevel";

    private ELevel m_eCurScene = ELevel.LVL_Start;
    private bool m_bLoadingScene = false;
    private Battlefield m_kBattlefield = null;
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
    /// Loads a scene; with bTransition the transition level comes first and the screen fades. The
    /// same scene again is loaded only with bReload.
    /// </summary>
    public void LoadScene(ELevel eLevel, bool bTransition = true, bool bReload = false, int nLoadingType = 0)
    {
        if (m_bLoadingScene || (eLevel == m_eCurScene && !bReload))
            return;
        StartCoroutine(_loadScene(eLevel, bTransition));
    }

    private IEnumerator _loadScene(ELevel eLevel, bool bTransition)
    {
        m_bLoadingScene = true;
        if (bTransition)
        {
            MessageHelper.Broadcast<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, FadeBlackCtrl.FadeOP.FS_NORMAL_TO_DARK);
            yield return Application.LoadLevelAsync(TRANSITION_LEVEL);
        }
        m_eCurScene = eLevel;
        yield return Application.LoadLevelAsync((int)eLevel);
        m_bLoadingScene = false;
        if (bTransition)
        {
            MessageHelper.Broadcast<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, FadeBlackCtrl.FadeOP.FS_DARK_TO_NORMAL);
        }
    }

    public void LoadBattleScene()
    {
        LoadScene(ELevel.LVL_Battlefield, true, true, 0);
    }

    public Battlefield GetBattlefield()
    {
        return m_kBattlefield;
    }

    public void SetBattlefield(Battlefield kBattlefield)
    {
        m_kBattlefield = kBattlefield;
    }

    public ShadowPool GetShadowPool()
    {
        if (m_kShadowPool == null)
        {
            m_kShadowPool = gameObject.AddComponent<ShadowPool>();
        }
        return m_kShadowPool;
    }
}
