/*
 * Runs a timed drum-hitting duel between a red and a blue warrior. Show sorts the two GIDs by
 * side, sets points per hit from their forces and turns off multi-touch. Update then waits out an
 * opening delay. After that, player taps add red hits while blue hits arrive on a random timer,
 * until either side passes the point cap, replay mode is on, or the clock runs out. _pkFinish
 * passes both point totals to LogicDllInterface and broadcasts MN_BattlePKFinish. A later Hide
 * shows the result text on the losing side; once its animation ends, Update broadcasts
 * MN_BattlePKResultFinish and deactivates the object.
 */
using UnityEngine;

public class UIDantiao : MonoBehaviour
{
    // constants
    const int       ms_nMaxPoint        = 180;
    /// <summary>
    /// Seconds that Update waits after the duel starts before the drum collider, the jinshen images
    /// and the clock come into play.
    /// </summary>
    const float     ms_fHitWaitTime     = 5.7f;
    /// <summary>
    /// Length in seconds of the timed phase that follows the wait; the clock texture's progress
    /// runs from 0 to 1 over it.
    /// </summary>
    const float     ms_fHitTimeMax      = 8f;

    // widgets
    public UISlider             m_kSliderRed;
    public UISlider             m_kSliderBlue;
    [HideInInspector]
    public UITexture[]          m_kWarriorTextures = new UITexture[2];
    public UnityEngine.GameObject       m_kComboRoot;
    public UISprite             m_kComboTensPlace;
    public UISprite             m_kComboOnesPlace;
    public UnityEngine.GameObject       m_kDrumRoot;
    public UnityEngine.GameObject       m_kDrumBtn;
    public UITexture            m_kClockTexture;
    [HideInInspector]
    public UnityEngine.GameObject[]     m_kPKResultTextRoots = new GameObject[2];
    [HideInInspector]
    public Renderer[]           m_kPKResultTex1Renderers = new Renderer[2];
    [HideInInspector]
    public Renderer[]           m_kPKResultTex2Renderers = new Renderer[2];
    /// <summary>
    /// SetRecordMode switches these off during replay; it visits only the first ten entries and
    /// skips null slots.
    /// </summary>
    public UnityEngine.GameObject[]     m_kUnUsedInRecord = new GameObject[10] ;
    public UnityEngine.GameObject       m_kTipObj;
    public UnityEngine.GameObject       m_kGuidObj;
    public UnityEngine.GameObject       m_kRedOutline;

    // params
    int         m_nRedHitCur;
    int         m_nBlueHitCur;
    int         m_nPointPerHitRed;
    int         m_nPointPerHitBlue;
    /// <summary>
    /// Seconds between automatic blue hits; _calcParam sets a new value for each duel.
    /// </summary>
    float       m_fDeltaTimePerHitBlue  = 0.3f;
    float       m_fHitTickBlue;
    /// <summary>
    /// The displayed value jumps above the real points on each hit and drains back down to them in
    /// _updateSliders.
    /// </summary>
    int         m_nFakePointRed;    // for smooth sliders
    int         m_nFakePointBlue;   // for smooth sliders
    float       m_fSpeedRed;        // for smooth sliders
    float       m_fSpeedBlue;       // for smooth sliders
    int         m_nRedWarriorGID;
    int         m_nBlueWarriorGID;
    bool        m_bRecordMode       = false;    // record can not hit drum, just view result
    bool        m_bOldMultiTouch;               // to recover
    ESide       m_eLoseSide         = ESide.SIDE_Red;
    bool        m_bPKing;
    // jin shen
    public GameObject m_kTextureJinshen1;
    public GameObject m_kTextureJinshen2;
    bool        m_bShowJinShen1          = false;
    bool        m_bShowJinShen2          = false;

    void Start()
    {
        // The drum starts unclickable; Update enables its collider only after the opening wait.
        UIEventListener.Get(m_kDrumBtn).onClick += OnDrumHit;
        m_kDrumBtn.collider.enabled = false;
        SetRecordMode();
    }

    void Update()
    {
        if (m_bPKing)
        {
            // While the wait lasts, the early return also skips the result check further down.
            if (ms_fHitTime < ms_fHitWaitTime)
            {
                ms_fHitTime += Time.deltaTime;
                return;
            }

            // jinshen image
            if (m_bShowJinShen1 != m_kTextureJinshen1.activeSelf)
            {
                m_kTextureJinshen1.SetActive(m_bShowJinShen1);
            }

            if (m_bShowJinShen2 != m_kTextureJinshen2.activeSelf)
            {
                m_kTextureJinshen2.SetActive(m_bShowJinShen2);
            }


            if (!m_kDrumBtn.collider.enabled)
            {
                m_kDrumBtn.collider.enabled = true;
            }

            if (m_fClockTick < ms_fHitTimeMax)
            {
                m_fClockTick += Time.deltaTime;
                // Blue hits and the sliders update before the victory check; _checkVictory may
                // call _pkFinish, which clears m_bPKing so the next frame skips this block.
                _updateBlueHit();
                _updateSliders();
                _checkVictory();
                _updateSliders();
            }
            else
            {
                // Time ran out without either side passing the cap.
                _pkFinish();
            }

            // The shader receives the elapsed share of the clock, so 4 s of 8 gives 0.5.
            m_kClockTexture.material.SetFloat("_progress", m_fClockTick / ms_fHitTimeMax);

        }

        if (m_bPKResultShowing)
        {
            // The result animation on the losing side's first renderer decides when the display
            // ends; Update returns every frame while it still plays.
            Animation kAni = m_kPKResultTex1Renderers[(int)m_eLoseSide].GetComponent<Animation>();
            if (kAni.isPlaying) return;

            MessageHelper.Broadcast(MessageName.MN_BattlePKResultFinish);
            gameObject.SetActive(false);

            m_bPKResultShowing = false;
        }
    }

    void SetRecordMode()
    {
        // In replay the drum handler is removed and hit counts come from the battle system, so the
        // player only watches the outcome.
        if (Singleton<SYSBattleSystem>.Instance().GetModeRunning(EDllRunMode.RM_REPLAY))
        {
            m_bRecordMode = true ;
            for (int i = 0; i < 10; ++i)
            {
                if (m_kUnUsedInRecord[i] != null)
                {
                    m_kUnUsedInRecord[i].SetActive(false);
                }
            }

            m_nRedHitCur    = Singleton<SYSBattleSystem>.Instance().m_iMyHitNum ;
            m_nBlueHitCur   = Singleton<SYSBattleSystem>.Instance().m_iTargetHitNum ;
            UIEventListener.Get(m_kDrumBtn).onClick -= OnDrumHit ;
        }
    }

    #region key functions
    void SetTouchMode()
    {
        // Saved so that ResumeTouchMode can restore the setting when the result is shown.
        m_bOldMultiTouch    = Input.multiTouchEnabled;
        Input.multiTouchEnabled = false;
    }

    void ResumeTouchMode()
    {
        // Setting this flag hands the shutdown of the object to Update, which waits for the result
        // animation.
        m_bPKResultShowing = true;
        Input.multiTouchEnabled = m_bOldMultiTouch;
    }

    /// <summary>
    /// Red hits, blue hits and m_fHitTickBlue are reset here for each duel on this instance.
    /// </summary>
    public void Show(int nWarrior1GID, int nWarrior2GID)
    {
        // Hit counts, the blue tick and the clock restart here for the new duel.
        m_bPKing            = true;
        m_nRedHitCur        = 0;
        m_nBlueHitCur       = 0;
        m_fHitTickBlue      = 0;
        m_kComboRoot.SetActive(false);
        m_kPKResultTextRoots[0].SetActive(false);
        m_kPKResultTextRoots[1].SetActive(false);

        m_fClockTick        = 0;

        // jinshen
        m_bShowJinShen1  = false;
        m_bShowJinShen2  = false;
        m_kTextureJinshen1.SetActive(false);
        m_kTextureJinshen2.SetActive(false);

        // set red / blue GID
        if (LogicDllInterface.GetSide(nWarrior1GID) == ESide.SIDE_Red)
        {
            m_nRedWarriorGID    = nWarrior1GID;
            m_nBlueWarriorGID   = nWarrior2GID;
        }
        else
        {
            m_nRedWarriorGID    = nWarrior2GID;
            m_nBlueWarriorGID   = nWarrior1GID;
        }

        //jinshen
        Warrior pkWarrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(m_nRedWarriorGID);
        // A side shows its jinshen image when its warrior's card has an ES_JinShen passive item.
        CSVPassiveSkill.Item pkData = Singleton<SYSBattleSystem>.Instance().GetCardPassiveItemByCSVID(pkWarrior.GetSide(), pkWarrior.GetCSVID(), EPassiveSkill.ES_JinShen);
        if (pkData != null)
        {
            m_bShowJinShen1 = true;
        }

        pkWarrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(m_nBlueWarriorGID);
        pkData = Singleton<SYSBattleSystem>.Instance().GetCardPassiveItemByCSVID(pkWarrior.GetSide(), pkWarrior.GetCSVID(), EPassiveSkill.ES_JinShen);
        if (pkData != null)
        {
            m_bShowJinShen2 = true;
        }


        SetTouchMode();

        _loadWarriorTexture();
        _calcParam(m_nRedWarriorGID, m_nBlueWarriorGID);
    }

    public void Hide(int nWinWarriorGID, PkResult eResult)
    {
        _showResult(nWinWarriorGID, eResult);
    }

    void _showResult(int nWinWarriorGID, PkResult eResult)
    {
        ESide eWinWarriorSide   = LogicDllInterface.GetSide(nWinWarriorGID);
        string strTexturePath   = string.Empty;
        if (eResult == PkResult.DAMAGED)
        {
            strTexturePath = "UI/SkillText/ZhongChuang_Tex";
        }
        else if (eResult == PkResult.DEAD)
        {
            strTexturePath = "UI/SkillText/ZhanSha_Tex";
        }
        // The result text goes on the side opposite the winner, so a red winner puts it on blue.
        ESide eTextureSide      = (eWinWarriorSide == ESide.SIDE_Red) ? ESide.SIDE_Blue : ESide.SIDE_Red;

        m_eLoseSide = eTextureSide;

        m_kPKResultTex1Renderers[(int)eTextureSide].material.mainTexture    = ResourceMgr.LoadTexture2D(strTexturePath);
        m_kPKResultTex2Renderers[(int)eTextureSide].material.mainTexture    = ResourceMgr.LoadTexture2D(strTexturePath);

        m_kPKResultTextRoots[(int)eTextureSide].SetActive(true);
        ResourceMgr.ReplayAnimation(m_kPKResultTextRoots[(int)eTextureSide]);

        ResumeTouchMode();
    }

    #endregion

    #region drum hit
    void OnDrumHit(GameObject go)
    {
        // Player taps always count for red.
        ++m_nRedHitCur;
        if (m_nRedHitCur == 1)
        {
            m_kComboRoot.SetActive(true);
        }
        _showCombo();

        // hide tutorial
        m_kTipObj.SetActive(false);
        m_kGuidObj.SetActive(false);

        // hit outline
        ResourceMgr.ReplayAnimation(m_kRedOutline);

        // Each tap re-rolls the red needle's overshoot.
        _calcFakePoint(ESide.SIDE_Red);
        m_kDrumRoot.animation.Play("dantiao_drum_tunk_ani");
    }

    void _showCombo()
    {
        // The combo shows as two digit sprites: 37 hits gives tens "3" and ones "7".
        m_kComboTensPlace.spriteName    = Mathf.FloorToInt(m_nRedHitCur / 10).ToString();
        m_kComboOnesPlace.spriteName    = (m_nRedHitCur % 10).ToString();
    }
    #endregion

    #region avatar
    void _loadWarriorTexture()
    {
        // red
        string strTexturePath = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(m_nRedWarriorGID).GetCardTexture();
        RenderUtility.LoadUITexture(m_kWarriorTextures[(int)ESide.SIDE_Red], strTexturePath, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "who");

        // blue
        strTexturePath = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(m_nBlueWarriorGID).GetCardTexture();
        RenderUtility.LoadUITexture(m_kWarriorTextures[(int)ESide.SIDE_Blue], strTexturePath, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "who");
    }
    #endregion

    #region points, slider
    void _calcParam(int nRedGID, int nBlueGID)
    {
        // The weaker side gets 4 points per hit and the stronger side 4 to 10 by the force ratio;
        // equal forces take the else branch and both get 4.
        float fRedForce     = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(nRedGID).GetForce();
        float fBlueForce    = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(nBlueGID).GetForce();

        if (fRedForce < fBlueForce)
        {
            m_nPointPerHitRed   = 4;
            m_nPointPerHitBlue  = _getPointPerHit(fBlueForce, fRedForce);
        }
        else
        {
            m_nPointPerHitBlue  = 4;
            m_nPointPerHitRed   = _getPointPerHit(fRedForce, fBlueForce);
        }

        // Random.Range with int arguments excludes the upper bound, so blue hits 4 to 8 times a
        // second, an interval of 0.25 s down to 0.125 s.
        m_fDeltaTimePerHitBlue  = 1f / UnityEngine.Random.Range(4, 9);
    }

    // return [4, 10]
    int _getPointPerHit(float fBigForce, float fSmallForce)
    {
        // The thresholds are strict: red force 300 against blue 120 gives a ratio of 2.5 and 10
        // points, while a ratio of exactly 1.2 still gives 4.
        float fRatio = fBigForce / fSmallForce;
        if (fRatio > 2.2f)  return 10;
        if (fRatio > 2f)    return 9;
        if (fRatio > 1.8f)  return 8;
        if (fRatio > 1.6f)  return 7;
        if (fRatio > 1.4f)  return 6;
        if (fRatio > 1.2f)  return 5;
        return 4;
    }

    void _updateBlueHit()
    {
        m_fHitTickBlue  += Time.deltaTime;
        // The tick restarts from zero on each hit, so time beyond the interval is dropped, not
        // carried over.
        if (m_fHitTickBlue > m_fDeltaTimePerHitBlue)
        {
            ++m_nBlueHitCur;
            m_fHitTickBlue  = 0;

            _calcFakePoint(ESide.SIDE_Blue);
        }
    }

    void _checkVictory()
    {
        // At 10 points per hit a side needs 19 hits, or 190 points, to win; 18 hits reach exactly
        // 180 and do not. In record mode the duel ends on the first timed frame.
        if ((_getPoint(ESide.SIDE_Red) > ms_nMaxPoint)
        ||  (_getPoint(ESide.SIDE_Blue) > ms_nMaxPoint)
        ||  m_bRecordMode)
        {
            _pkFinish();
        }
    }

    int _getPoint(ESide side)
    {
        if (side == ESide.SIDE_Red)     return m_nRedHitCur * m_nPointPerHitRed;
        return m_nBlueHitCur * m_nPointPerHitBlue;
    }

    void _pkFinish()
    {
        m_bPKing = false;
        m_bRecordMode = false ;
        m_kDrumBtn.collider.enabled = false;

        // Points, not hit counts, are passed on, with index 0 for red and 1 for blue.
        LogicDllInterface.SetDrumHits(0, _getPoint(ESide.SIDE_Red));
        LogicDllInterface.SetDrumHits(1, _getPoint(ESide.SIDE_Blue));

        MessageHelper.Broadcast(MessageName.MN_BattlePKFinish);
    }

    #region fake point
    float ms_fHitTime;
    float m_fClockTick;
    bool m_bPKResultShowing;

    void _updateSliders()
    {
        // The displayed value only falls toward the real points; whenever it is at or below them,
        // it snaps to them.
        if (m_nFakePointRed > _getPoint(ESide.SIDE_Red))
        {
            // The step is rounded per frame and capped at the remaining gap, so the needle never
            // drops below the real points.
            int nDeltaPoint     = Mathf.RoundToInt(Time.deltaTime * m_fSpeedRed);
            if (nDeltaPoint > m_nFakePointRed - _getPoint(ESide.SIDE_Red))
                nDeltaPoint = m_nFakePointRed - _getPoint(ESide.SIDE_Red);

            m_nFakePointRed     -= nDeltaPoint;
        }
        else m_nFakePointRed    = _getPoint(ESide.SIDE_Red);

        if (m_nFakePointBlue > _getPoint(ESide.SIDE_Blue))
        {
            int nDeltaPoint     = Mathf.RoundToInt(Time.deltaTime * m_fSpeedBlue);
            if (nDeltaPoint > m_nFakePointBlue - _getPoint(ESide.SIDE_Blue))
                nDeltaPoint = m_nFakePointBlue - _getPoint(ESide.SIDE_Blue);

            m_nFakePointBlue    -= nDeltaPoint;
        }
        else m_nFakePointBlue   = _getPoint(ESide.SIDE_Blue);

        m_kSliderRed.sliderValue    = (float)m_nFakePointRed / ms_nMaxPoint;
        m_kSliderBlue.sliderValue   = (float)m_nFakePointBlue / ms_nMaxPoint;
    }

    const float ms_kKeepTime    = 0.13f;    // keep needle for xx second before return
    void _calcFakePoint(ESide side)
    {
        if (side == ESide.SIDE_Red)
        {
            // For example, 40 real points and a factor of 1.25 give 50, and a speed of
            // (50-40)/0.13, about 77 points a second. Per-frame rounding can stretch the drain: at
            // 60 fps each step rounds to 1, so it takes 10 frames.
            m_nFakePointRed = Mathf.RoundToInt(_getPoint(ESide.SIDE_Red) * UnityEngine.Random.Range(1.2f, 1.5f));
            m_fSpeedRed     = (m_nFakePointRed - _getPoint(ESide.SIDE_Red)) / ms_kKeepTime;
            return;
        }

        m_nFakePointBlue    = Mathf.RoundToInt(_getPoint(ESide.SIDE_Blue) * UnityEngine.Random.Range(1.2f, 1.5f));
        m_fSpeedBlue        = (m_nFakePointBlue - _getPoint(ESide.SIDE_Blue)) / ms_kKeepTime;
    }
    #endregion
    #endregion
}
