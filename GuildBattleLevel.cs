/*
 * Runs the guild-war battle scene by mirroring the shared state held in the SYSGuildBattleSystem
 * singleton into scene objects. Start launches _InitCoroutine, which loads the camera clips,
 * effects, UI and name bars, plays the opening camera clip and only then sets m_bInit. Until that
 * flag is set, Update does nothing but the city recolouring pass. After that, each frame it pools
 * and refreshes warrior models, starts view-change coroutines when the system's requested view
 * differs from m_eCurrentView, redraws the guide dots, and updates fire, arrow and focus effects.
 * NGUI drag and click events move the camera along z and pick cities by raycast, while a separate
 * coroutine downloads a battle record and hands it to the battle system for playback.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;

public class GuildBattleLevel : MonoBehaviour
{
    //视角变化
    private const float NORMAL_VIEW_FOV = 57.7f;    //普通视角
    private const float GLOBAL_VIEW_FOV = 53.3f;    //全局视角
    /// <summary>
    /// Only this constant is applied in the transitions below: it becomes the camera field of view
    /// once the camera has landed on a city pose in _ChangeToDetailView.
    /// </summary>
    private const float DETAIL_VIEW_FOV = 60.0f;    //城市视角
    /// <summary>
    /// Bounds the index accepted by SetGuildMaterial and sizes m_tGuilds and _bInitCity; it also
    /// serves as the last case label, city 12, in the fire-effect switches.
    /// </summary>
    private const int GUILD_COUNT = 12;             //公会建筑数量
    /// <summary>
    /// Static and writable, but the per-city arrays below are sized from its value when each
    /// instance is constructed. City IDs throughout are 1-based and map to array index ID - 1, so
    /// city 12 lives in slot 11.
    /// </summary>
    public static int m_siCityCount = 12;           //城市数量

    /// <summary>
    /// Serializable so Unity can show the three material slots of each pair in the Inspector.
    /// </summary>
    [Serializable]
    public class MatPair
    {
        public Material m_originalMat;  //原始材质球
        public Material m_redMat;       //红色材质球
        public Material m_blueMat;      //蓝色材质球
    }

    /// <summary>
    /// Each entry holds the red and blue variant of one building material; _ChangeMaterial swaps
    /// any material that matches either slot for the slot of the requested side.
    /// </summary>
    [Serializable]
    public class GuildChangableMat
    {
        public Material m_redMat;
        public Material m_blueMat;
    }                                                   //公会材质

    /// <summary>
    /// The view the scene has actually finished switching to. It lags behind the system's
    /// m_eCurrentView while a transition coroutine runs, and _UpdateViewState compares the two to
    /// decide whether a transition is needed.
    /// </summary>
    public EViewType m_eCurrentView;
    /// <summary>
    /// Set only at the end of _InitCoroutine, after the opening animation; Update returns early
    /// until then.
    /// </summary>
    public bool m_bInit = false;                                //是否加载完毕
    private GameObject m_kOBJMeetEnemyFX;                       //遇敌特效
    /// <summary>
    /// Camera pose saved by _RecordCamera, and only while in the normal view; _ChangeToNomarlView
    /// snaps the camera back to this pose.
    /// </summary>
    private Vector3 m_vPrevPos;                                 //摄像机坐标
    private Quaternion m_vPrevRot;                              //摄像机旋转
    private float m_fPrevFov;                                   //摄像机视角
    /// <summary>
    /// Elapsed-time counter shared by every tween loop in the transition coroutines; each loop
    /// resets it to 0 before it starts.
    /// </summary>
    private float m_fTime;                                      //摄像机变换用时间

    /// <summary>
    /// Its forward axis is the direction the camera bounces along when it returns to the normal
    /// view with m_bMoveForward set.
    /// </summary>
    public Transform m_tNormalView;                             //普通视角
    /// <summary>
    /// The z of this transform splits the field in two: a camera z below it counts as the blue
    /// half. Without the transform the split falls at z 190.
    /// </summary>
    public Transform m_tSeparator;                              //阵营分割线
    /// <summary>
    /// The z coordinates of these four transforms bound how far OnDrag can move the camera, one
    /// begin/end pair per side; _ClampViewCamera has numeric fallbacks when they are missing.
    /// </summary>
    public Transform m_tBlueViewBegin;                          //蓝色城市视角
    public Transform m_tBlueViewEnd;                            //蓝色城市视角
    public Transform m_tRedViewBegin;                           //红色城市视角
    public Transform m_tRedViewEnd;                             //红色城市视角

    /// <summary>
    /// Recomputed from the camera z at the start of each global-view transition and read by
    /// _ChooseAnimation to pick one of the two global clips.
    /// </summary>
    private bool m_bInBlueSide;                                 //摄像机所处阵营

    /// <summary>
    /// Enabled only during the first leg of the tweened normal and detail transitions, then
    /// disabled again; it is destroyed in OnDestroy when present.
    /// </summary>
    private MotionBlur m_motionBlur;                            //动态模糊效果
    /// <summary>
    /// Parent for the cloud effects, taken from the mid-quality root of a SceneQuality object when
    /// one exists; otherwise it stays null and the effects sit at the scene root.
    /// </summary>
    private Transform m_tFxRoot;                                //Fx根节点
    private GameObject m_kStartFx;                              //出生特效
    private GameObject m_kGlobalViewFx;                         //全局视角特效
    private GameObject m_kSoldierDustFx;                        //其兵灰尘效果
    private GuideLines m_kGuideLines;                           //预览线

    /// <summary>
    /// Overwritten in _InitCoroutine from GetMySide, and from then on it selects the camera clips,
    /// the start cloud effect and the drag clamp range.
    /// </summary>
    public bool m_bBlueSide = true;                             //蓝色方
    /// <summary>
    /// One arrow per city at index city ID - 1; _ShowStayArrorws toggles them, and null slots are
    /// skipped there in the select-city stage.
    /// </summary>
    public GameObject[] m_kArrorws= new GameObject[m_siCityCount];    //队列达到目的地后 显示的箭头
    public GameObject[] m_kStayFXPos = new GameObject[m_siCityCount]; //停留的位置
    /// <summary>
    /// Building roots whose child renderers SetGuildMaterial recolours, indexed from 0.
    /// </summary>
    public GameObject[] m_tGuilds = new GameObject[GUILD_COUNT];    //公会建筑
    /// <summary>
    /// Camera pose per city for the detail view, read at m_iCityID - 1.
    /// </summary>
    public Transform[] m_kPos = new Transform[m_siCityCount];       //城市视角位置

    /// <summary>
    /// Although public, this is replaced in _InitCoroutine by a loaded effect, which
    /// _ShowStayArrorws then moves onto the arrow of the player's own city.
    /// </summary>
    public GameObject m_kStayFX;                                    //停留的特效
    public Transform m_kPathPoints;                                 //Path点

    /// <summary>
    /// Points at the single live level from Awake until OnDestroy, so other code can reach this
    /// scene object.
    /// </summary>
    public static GuildBattleLevel m_kLevelGo = null;              //单体(本关卡)
    private UIGuildWar cpUI;                                        //UI
    private UIGuildWarPlayerNameManage cpPlayerName;                //玩家名字
    /// <summary>
    /// Accumulates deltaTime so _ShowStayArrorws does its work at most every 0.5 seconds.
    /// </summary>
    private float _fShowStayArrorwsTime = 0;

    /// <summary>
    /// Guard that keeps _UpdateViewState from starting a second global coroutine on every frame
    /// while one is still running; the coroutine clears it when it finishes.
    /// </summary>
    private bool bStartGlobal = false;                              //进入全局视图
    /// <summary>
    /// Shared by the normal and detail transitions, so at most one of those two coroutines runs at
    /// a time; each of them clears it on completion.
    /// </summary>
    private bool bStartNormal = false;                              //进入普通视图

    public GuildChangableMat[] m_tChangableMat;                     //可变更材质球

    /// <summary>
    /// The value selects which slot of a GuildChangableMat entry _ChangeMaterial returns.
    /// </summary>
    public enum eGuildMatType
    {
        Guild_Mat_Red = 0,
        Guild_Mat_Blue = 1,
    }                                                               //阵营

    //摄像机坐标平滑门板
    public int m_iBounceCount = 2;                  //摄像机抖动次数
    /// <summary>
    /// Each bounce leg of the detail and normal transitions lasts this many seconds, once outward
    /// and once back.
    /// </summary>
    public float m_fBounceDuration = 0.2f;          //摄像机抖动持续时间
    public float m_fBounceDist = 5f;                //摄像机抖动距离
    public float m_fCamStartDuration = 0.1f;        //摄像机初始移动持续时间
    /// <summary>
    /// With m_bMoveForward set, the first leg of a transition pushes the camera this far along its
    /// current forward direction before it snaps to the target pose.
    /// </summary>
    public float m_fCamStartDist = 5f;              //摄像机初始移动距离
    /// <summary>
    /// When true, the first leg moves along the camera's forward axis and the bounces follow the
    /// target's forward axis; when false, both head straight toward the target position.
    /// </summary>
    private bool m_bMoveForward = true;             //摄像机沿运动方向移动
    /// <summary>
    /// Chooses Vector3.SmoothDamp, with one velocity carried through all legs, over a time-based
    /// Vector3.Lerp for the tween steps.
    /// </summary>
    private bool m_bSmoothDampDetail = true;        //摄像机使用Damp插值

    //战士管理
    public List<GuildBattleWarrior> m_kFreeModels = new List<GuildBattleWarrior>();            //游离的GameObject
    /// <summary>
    /// Warriors taken out of m_kWarriorList after reaching their own building wait here. They go
    /// back to m_kFreeModels once they leave the Arrived state, or once they have been dead for
    /// more than 2 seconds since m_fDetaching.
    /// </summary>
    public List<GuildBattleWarrior> m_kDetachingModels = new List<GuildBattleWarrior>();       //正在脱离的队列
    /// <summary>
    /// Visible warrior models keyed by player ID; _RefreshGuildBattleWarrior adds to it and removes
    /// from it.
    /// </summary>
    public Dictionary<int, GuildBattleWarrior> m_kWarriorList = new Dictionary<int, GuildBattleWarrior>();  //同屏的玩家(包括自己)

    //视线范围
    private Vector3 CameraTmpPos = new Vector3(0, 0, 0);
    public float m_fFate = 0.00045f;
    public float m_fMaxLength = 200;

    //预览盒子相关
    private List<Vector3> m_vLineStrip = new List<Vector3>();

    private Vector2 scrollPosition = Vector2.zero;
    public float inertiaDuration = 0.5f;
    public float fLengthDelta = 5;
    /// <summary>
    /// Applied to every newly created soldier model in _RefreshGuildBattleWarrior; reused models
    /// keep the scale they already have.
    /// </summary>
    private Vector3 m_kScaleWarrior = new Vector3(2.8f, 2.8f, 2.8f);

    //触摸滑动
    private bool _startMovingCamera;
    private bool isMoving;
    private Vector3 _startPosInScreen;
    private Vector3 currentPosInScreen;
    /// <summary>
    /// Read by OnClick, which accepts a click only while this is 0.
    /// </summary>
    private float scrollVelocity;
    private float timeTouchPhaseEnded;
    private float timeTouchPhaseBegin;
    private Vector2 lastDeltaPos;


    /// <summary>
    /// Awake runs before Start, so the focus effect pool exists and the first recolouring pass has
    /// run before _InitCoroutine begins.
    /// </summary>
    void Awake()
    {
        InitFocus();
        // _fUpdateChangeCityTime starts at 1, so this first call passes the 0.5 second throttle at
        // once and, in the second-battle stage, colours every building before the first frame.
        _UpdateChangeCity();
        // 单体
        m_kLevelGo = this;

        //战斗状态
        Singleton<SYSGuildBattleSystem>.Instance().m_bInBattle = true;

        //背景音乐
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_SCENE_BGM);
        // The scene background music is stopped first so that only the guild-war track plays.
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_GuildWar,"UIAudio/GuildWar04",false);
    }

    void Start()
    {
        // NGUI sends events that no widget handles to this object, which is how OnDrag and OnClick
        // here receive camera and city input.
        UICamera.fallThrough = gameObject;
        StartCoroutine(_InitCoroutine());
    }

    void OnDestroy()
    {
        // Stops the looping fire sound started by _UpdateCityFire, which would otherwise outlive
        // the scene.
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_GuildWar_Fire);

        if (m_motionBlur)
        {
            Destroy(m_motionBlur);
            m_motionBlur = null;
        }
        //离开战场状态
        Singleton<SYSGuildBattleSystem>.Instance().m_bInBattle = false;
        // 单体
        m_kLevelGo = null;
    }

    /// <summary>
    /// The order matters: clips and effects must be loaded before _PlayOpeningAnim indexes them by
    /// name. The UI stays hidden for the clip's length, and camera movement stays blocked through
    /// m_bMove until the normal view is ready.
    /// </summary>
    IEnumerator _InitCoroutine()
    {
        Singleton<SYSGuildBattleSystem>.Instance().ClearNotice();

        m_kStayFX = ResourceMgr.LoadUIResources("Effect/Ghz/Fx_zhucheng_001");
        m_kStayFX.SetActive(false);
        m_kStayFX.transform.localPosition += new Vector3(0, -5, 0);

        //禁止摄像机运动
        Singleton<SYSGuildBattleSystem>.Instance().m_bMove = true;

        //阵营，0为蓝色方
        m_bBlueSide = Singleton<SYSGuildBattleSystem>.Instance().GetMySide() == EGuildType.EGT_BLUE ? true : false;

        Debug.Log("guild id:" + Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed + " " + Singleton<SYSGuildBattleSystem>.Instance().m_iMyGuildID);

        // Every arrow starts hidden; _ShowStayArrorws turns on the right ones later.
        for (int i = 0; i < m_siCityCount; ++i)
        {
            if (m_kArrorws[i])
            {
                m_kArrorws[i].SetActive(false);
            }
        }

        //加载UI
        GameObject objUI = Singleton<UIManager>.Instance().ShowGuildWarBattle();
        // cpUI is used without null checks everywhere below, so the UI must come back with a
        // UIGuildWar component.
        cpUI = objUI.GetComponent<UIGuildWar>();
        cpUI.SetNamePos(false, true);

        //加载玩家ID
        GameObject objPlayerName = ResourceMgr.LoadUIResources("UI/UI_GuildWar_PlayerName_Bar_Prefab");
        cpPlayerName = objPlayerName.GetComponent<UIGuildWarPlayerNameManage>();
        cpPlayerName.ShowAll(false);

        //加载动画
        _LoadAnimation();

        //加载特效
        _LoadFXResources();

        //加载预览线资源
        _LoadGuideLineResource();

        //战斗开始特效
        float duration = _PlayOpeningAnim();
        // Waits for exactly the clip length returned by _PlayOpeningAnim before the normal-view UI
        // appears.
        yield return new WaitForSeconds(duration);

        //显示普通视角UI
        cpUI.ShowNormalView(true);
        cpUI.SetNamePos(true, true);
        cpPlayerName.UpdatePos();
        cpPlayerName.ShowAll(true);
        // The local view and the system's view, set a few lines below, are both set to normal so
        // that _UpdateViewState finds them equal and does not start a transition right after
        // loading.
        m_eCurrentView = EViewType.EVT_Normal;

        //开启摄像机运动
        Singleton<SYSGuildBattleSystem>.Instance().m_bMove = false;

        //加载结束
        Game.Instance().GetShadowPool().m_eMtlType = ShadowPool.ShadowMaterial.SM_TEXTURE;
        Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView = EViewType.EVT_Normal;
        // Set last, so Update's per-frame work only begins once the UI, name bars and camera are
        // ready.
        m_bInit = true;
        yield return null;
    }

    /// <summary>
    /// Replaces any existing Animation on the main camera with a fresh one that holds only this
    /// side's three clips. The clip names must match the strings _ChooseAnimation returns, because
    /// _PlayAnimation looks the states up by name.
    /// </summary>
    void _LoadAnimation()
    {
        Animation anim = Camera.main.animation;
        if (anim != null)
        {
            Destroy(anim);
        }
        //应该设置为编辑器模式，否则动画播放结束后会跳回到原点位置
        anim = Camera.main.gameObject.AddComponent<Animation>();
        // Without this the first clip added would start on its own, before _PlayOpeningAnim resets
        // its time.
        anim.playAutomatically = false;
        string strClipName = "Cam_guild_battle_start_red";
        string strGlobalClipName1 = "Cam_to_global_view_red";
        string strGlobalClipName2 = "Cam_to_global_view_blue";
        if (m_bBlueSide == true)
        {
            strClipName = "Cam_guild_battle_start_blue";
            strGlobalClipName1 = "Cam_to_global_view2_red";
            strGlobalClipName2 = "Cam_to_global_view2_blue";
        }
        AnimationClip clip = ResourceMgr.SyncLoadResource<AnimationClip>("Animation/Ghz/" + strClipName, false);
        anim.AddClip(clip, strClipName);
        clip = ResourceMgr.SyncLoadResource<AnimationClip>("Animation/Ghz/" + strGlobalClipName1, false);
        anim.AddClip(clip, strGlobalClipName1);
        clip = ResourceMgr.SyncLoadResource<AnimationClip>("Animation/Ghz/" + strGlobalClipName2, false);
        anim.AddClip(clip, strGlobalClipName2);
    }

    /// <summary>
    /// The start cloud effect differs by side, while the global-view cloud is the same for both;
    /// both effects are loaded inactive and switched later by _PlayFX.
    /// </summary>
    void _LoadFXResources()
    {
        string strStartFxPath = "fx_cloud_01";
        string strGlobalFxPath = "fx_cloud_02";
        if (m_bBlueSide == true)
        {
            strStartFxPath = "fx_cloud_03";
        }

        GameObject objQuality = null;
        // A SceneQuality object without the component leaves objQuality null, so m_tFxRoot stays
        // unset.
        objQuality = GameObject.Find("SceneQuality");
        SceneQuality quality = null;
        if (objQuality != null)
        {
            quality = objQuality.GetComponent<SceneQuality>();
            if (quality != null)
            {
                objQuality = quality._midQualityRoot;
            }
            else
            {
                objQuality = null;
            }
        }

        // Only the first root found is kept, and an m_tFxRoot that is already set is never
        // replaced.
        if (m_tFxRoot == null && objQuality != null)
        {
            m_tFxRoot = objQuality.transform;
        }

        m_kStartFx = ResourceMgr.SyncLoadResource<GameObject>("Effect/Ghz/" + strStartFxPath, true);
        m_kStartFx.transform.parent = m_tFxRoot;
        m_kStartFx.SetActive(false);

        m_kGlobalViewFx = ResourceMgr.SyncLoadResource<GameObject>("Effect/Ghz/" + strGlobalFxPath, true);
        m_kGlobalViewFx.transform.parent = m_tFxRoot;
        m_kGlobalViewFx.SetActive(false);

        // This is only a template; _RefreshGuildBattleWarrior instantiates one copy per newly
        // created soldier.
        m_kSoldierDustFx = ResourceMgr.SyncLoadResource<GameObject>("Effect/Ghz/Fx_RunSmoke_001", false);
    }

    void _LoadGuideLineResource()
    {
        // The guide line object is placed at the world origin so that the dot positions, given in
        // world coordinates, land where intended.
        GameObject objGuide = ResourceMgr.SyncLoadResource<GameObject>("Model/Ghz/guide_line", true);
        if (objGuide != null)
        {
            objGuide.transform.position = Vector3.zero;
            m_kGuideLines = objGuide.GetComponent<GuideLines>();
        }
    }

    /// <summary>
    /// Rebuilds the dotted preview path on every frame: all dots are released, then dots are
    /// allocated along each segment of m_vLineStrip. An empty strip, or one with a single point,
    /// leaves no dots at all.
    /// </summary>
    void _UpdateGuideLine()
    {
        if (m_kGuideLines == null)
            return;

        m_kGuideLines.ReleaseAll();

        for (int iStrip = 0; iStrip < m_vLineStrip.Count - 1; iStrip++)
        {
            Vector3 kStart = m_vLineStrip[iStrip];
            Vector3 kEnd = m_vLineStrip[iStrip + 1];

            Vector3 kDir = kEnd - kStart;
            float fLength = (kEnd - kStart).magnitude;
            // The dot count scales with segment length. For example, a segment 10 units long with
            // a DOT_COUNT to DOT_RADIUS ratio of 2 gives 20 dots spaced 0.5 apart. A segment too
            // short to reach one dot gives a count of 0, and its loop does not run.
            int DotCount = (int)(fLength * (float)m_kGuideLines.DOT_COUNT / m_kGuideLines.DOT_RADIUS);
            kDir /= DotCount;
            for (int iDot = 0; iDot < DotCount; iDot++)
            {
                int iID = m_kGuideLines.AllocDot();
                // Dots run from kStart up to one step short of kEnd; the next segment's first dot
                // sits on kEnd.
                m_kGuideLines.UpdateDotPosition(iID, kStart + (float)iDot * kDir);
            }
        }
    }

    /// <summary>
    /// Returns the clip length so _InitCoroutine knows how long to wait; the time reset makes the
    /// clip play from its first frame.
    /// </summary>
    float _PlayOpeningAnim()
    {
        string strClip = "Cam_guild_battle_start_red";
        if (m_bBlueSide == true)
        {
            strClip = "Cam_guild_battle_start_blue";
        }

        AnimationState anim = Camera.main.animation[strClip];
        anim.time = 0;
        Camera.main.animation.Play(strClip);
        m_kStartFx.SetActive(true);

        return anim.length;
    }

    /// <summary>
    /// Throttled to one run per 0.5 seconds. Outside the select-city stage, it only places the stay
    /// effect on the player's own city during the second battle and hides every other arrow. In the
    /// select-city stage, it shows an arrow over each city on the viewer's half that still has free
    /// member slots.
    /// </summary>
    void _ShowStayArrorws()
    {
        _fShowStayArrorwsTime += Time.deltaTime;
        if (_fShowStayArrorwsTime > 0.5f)
        {
            _fShowStayArrorwsTime = 0.0f;
        }
        else return;

        if (Singleton<SYSGuildBattleSystem>.Instance().m_iStage != (uint) EGuildWarState.EGD_SelectCity)
        {
            bool bShow = false;
            for (int i = 0; i < m_siCityCount; ++i)
            {
                // Matches the city whose 1-based ID equals the player's own city, but only during
                // the second battle.
                if (Singleton<SYSGuildBattleSystem>.Instance().m_iStage == (uint) EGuildWarState.EGD_SecondBattle && Singleton<SYSGuildBattleSystem>.Instance().m_iMyCityID == (i + 1))
                {
                    bShow = true;
                    // If no own-warrior marker exists yet, the arrow is swapped for the stay
                    // effect at the arrow's position.
                    if (m_kFxMyFlag == null && m_kStayFX != null && !m_kStayFX.activeSelf)
                    {
                        m_kArrorws[i].SetActive(false);
                        m_kStayFX.SetActive(true);
                        m_kStayFX.transform.position = m_kArrorws[i].transform.position;
                    }
                    // Shows the stay effect when the marker exists but has been detached, or its
                    // warrior model is inactive, meaning the player's warrior is not on the field.
                    if (m_kStayFX != null && !m_kStayFX.activeSelf && m_kFxMyFlag != null)
                    {
                        if (m_kFxMyFlag.transform.parent == null || !m_kFxMyFlag.transform.parent.gameObject.activeSelf)
                        {
                            m_kArrorws[i].SetActive(false);
                            m_kStayFX.SetActive(true);
                            m_kStayFX.transform.position = m_kArrorws[i].transform.position;
                        }
                    }
                    // While the player's warrior model is active and carries the marker, the stay
                    // effect and the arrow are both hidden.
                    if (m_kFxMyFlag != null && m_kFxMyFlag.transform.parent != null && m_kFxMyFlag.transform.parent.gameObject.activeSelf)
                    {
                        m_kArrorws[i].SetActive(false);
                        m_kStayFX.SetActive(false);
                    }
                }
                else if (m_kArrorws[i] && m_kArrorws[i].gameObject.activeSelf)
                {
                    m_kArrorws[i].SetActive(false);
                }
            }
            // When no city matched the player's city in the second battle, the stay effect is
            // hidden.
            if (!bShow)
            {
                m_kStayFX.SetActive(false);
            }
            return;
        }

        // Takes red unless the guild named in the war situation is the blue guild. That side picks
        // which player count is compared and which half of the cities may show arrows.
        EGuildType eMySideFirst = EGuildType.EGT_RED;
        sanguoprotocol.SCGuildWarPairInfo rGuildWarInfo = Singleton<SYSGuildBattleSystem>.Instance().GetGuildWarSituation();
        if ((null != rGuildWarInfo) && (rGuildWarInfo.guild_id == Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDBlue))
        {
            eMySideFirst = EGuildType.EGT_BLUE;
        }

        for (int iCity = 1; iCity <= GuildBattleLevel.m_siCityCount; ++iCity)
        {
            GuildBattleBuildingData rBuildingData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(iCity);
            CSVGuildWarBuildings.Item rGuildWarItem = CSVGuildWarBuildings.Instance().GetItem(iCity);

            if (m_kArrorws[iCity - 1] == null)
            {
                continue;
            }

            int iMember = 0;
            if (null != rBuildingData)
            {
                // With no building data the member count stays 0, so the arrow depends only on the
                // configured capacity.
                iMember = (EGuildType.EGT_BLUE == eMySideFirst) ? rBuildingData.m_iGuildPlayerCountBlue : rBuildingData.m_iGuildPlayerCountRed;
            }

            // Cities 7 to 12 count as the blue half and cities 1 to 6 as the red half. For
            // example, with the viewing side blue, city 8 at a capacity of 5 with 3 blue members,
            // and the player's city being 2, the arrow shows.
            bool bSideOK = (iCity > 6) ? (EGuildType.EGT_BLUE == eMySideFirst) : (EGuildType.EGT_RED == eMySideFirst);
            if ((null != rGuildWarItem) && (rGuildWarItem.nMemCount > iMember) && (false != bSideOK) && (Singleton<SYSGuildBattleSystem>.Instance().m_iMyCityID != iCity))
            {
                // SetActive is called only on a change of state, which avoids touching the object
                // on every pass.
                if (m_kArrorws[iCity - 1].gameObject.activeSelf == false)
                {
                    m_kArrorws[iCity - 1].SetActive(true);
                }
            }
            else
            {
                if (m_kArrorws[iCity - 1].gameObject.activeSelf == true)
                {
                    m_kArrorws[iCity - 1].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Adds motion blur to the main camera but keeps it disabled until a transition needs it. A
    /// missing or unsupported shader removes the component again, so m_motionBlur ends up null and
    /// the transitions skip blur.
    /// </summary>
    void _AddMotionBlur()
    {
        m_motionBlur = Camera.main.gameObject.AddComponent<MotionBlur>();
        if (m_motionBlur)
        {
            m_motionBlur.shader = Shader.Find("Hidden/MotionBlur");
            if ((m_motionBlur.shader == null) || (!m_motionBlur.shader.isSupported))
            {
                Destroy(m_motionBlur);
                m_motionBlur = null;
                Debug.LogError("Load Motion Blur Shader Error Or Motion blur shader unsupported, during GuildBattleLevel Init");
            }
            else
            {
                m_motionBlur.enabled = false;
            }
        }
        else
        {
            Debug.LogError("Add Motion Blur Component Failed, during GuildBattleLevel Init!");
        }
    }

    /// <summary>
    /// _UpdateChangeCity runs before the m_bInit check, so recolouring continues during loading.
    /// Detaching models are released before warriors are refreshed, so that models freed this frame
    /// can be reused at once.
    /// </summary>
    void Update()
    {
        _UpdateChangeCity();
        if (!m_bInit)  
			return;

        //战场显示相关
        foreach (GuildBattleWarrior rWarrior in m_kDetachingModels)
        {
            // A detaching model is released when it is no longer in the Arrived state, or when it
            // is dead and 2 seconds have passed since it started detaching.
            if (rWarrior.m_iState != (int)EQueueState.EQS_Arrived || (rWarrior.m_bDead && (Time.time - rWarrior.m_fDetaching > 2.0f)))
            {
                m_kFreeModels.Add(rWarrior);
            }
        }

        // Uses the same test as the loop above, and Time.time is constant within a frame, so
        // exactly the models just added to m_kFreeModels are removed here and reset.
        m_kDetachingModels.RemoveAll((GuildBattleWarrior gw) =>
        {
            bool bResult = (gw.m_iState != (int)EQueueState.EQS_Arrived || (gw.m_bDead && (Time.time - gw.m_fDetaching > 2.0f)));
            if (bResult)
            {
                gw.m_fDetaching = 0.0f;
                gw.m_bDead = false;
                gw.Show(false);
            }
            return bResult;
        }
        );

        //刷新战士当前位置
        foreach (KeyValuePair<int, GuildBattleWarriorData> kWarriorData in Singleton<SYSGuildBattleSystem>.Instance().m_kWarriors)
        {
            GuildBattleWarriorData rWarriorData = kWarriorData.Value;
            // Every warrior entry is refreshed each frame; this is where unseen warriors get a
            // model and arrived ones are detached.
            _RefreshGuildBattleWarrior(rWarriorData);
        }

        //每个战士自己更新
        _UpdateWarrior();

        //视角改变
        _UpdateViewState();
        //移动摄像机
        _UpdateNormalViewCamera();

        //预览
        _UpdateGuideLine();
        _UpdateCityFire();
        _ShowStayArrorws();

        _updateFocusFx();
    }

    /// <summary>
    /// Starts at most one coroutine per requested view, using the bStart flags, until the local
    /// view catches up with the system's view. The detail check reuses bStartNormal, so a detail
    /// request waits while a normal transition runs.
    /// </summary>
    void _UpdateViewState()
    {
        //视野层级要在变换之后
        if (m_eCurrentView == Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView)
        {
            return;
        }

        //进入全局视角
        if (Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView == EViewType.EVT_Global && bStartGlobal == false)
        {
            bStartGlobal = true;
            StartCoroutine(_ChangeToGlobalView());
        }

        //进入普通视角
        if (Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView == EViewType.EVT_Normal && bStartNormal == false)
        {
            bStartNormal = true;
            StartCoroutine(_ChangeToNomarlView());
        }

        //进入城市视角
        if (Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView == EViewType.EVT_Detail && bStartNormal == false)
        {
            bStartNormal = true;
            StartCoroutine(_ChangeToDetailView());
        }
    }

    /// <summary>
    /// Saves the pose only when leaving the normal view. In a chain such as normal to detail to
    /// global, the pose stored on the first step survives, and the return to normal lands there.
    /// </summary>
    void _RecordCamera()
    {
        //视野层级要在变换之后
        if (m_eCurrentView == EViewType.EVT_Normal)
        {
            m_fTime = 0;
            m_vPrevPos = Camera.main.transform.position;
            m_vPrevRot = Camera.main.transform.rotation;
            m_fPrevFov = Camera.main.fieldOfView;
        }
    }

    /// <summary>
    /// Hides the name bars and the current view's UI, picks a clip from the own side and the
    /// camera's half, and waits for the clip. Only then does it double the fog distance and show
    /// the global UI, which the normal and detail transitions undo by halving the fog.
    /// </summary>
    IEnumerator _ChangeToGlobalView()
    {
        _RecordCamera();

        cpUI.SetNamePos(false, true);
        cpPlayerName.ShowAll(false);

        if (m_eCurrentView == EViewType.EVT_Normal)
            cpUI.ShowNormalView(false);
        else if (m_eCurrentView == EViewType.EVT_Detail)
            cpUI.ShowDetailView(false);

        //摄像机阵营
        float separateCoord = 190f;
        if (m_tSeparator != null)
        {
            Vector3 pos = m_tSeparator.position;
            separateCoord = pos.z;
        }

        // For example, with the separator at z 190, a camera at z 120 counts as the blue half, and
        // the blue-half global clip is chosen.
        if (Camera.main.transform.position.z < separateCoord)
        {
            m_bInBlueSide = true;
        }
        else
        {
            m_bInBlueSide = false;
        }

        //动画
        float duration = _PlayAnimation(EViewType.EVT_Global, false);
        _PlayFX(EViewType.EVT_Global);

        yield return new WaitForSeconds(duration);

        // Must be paired with the halving in _ChangeToNomarlView or _ChangeToDetailView, or the
        // fog distance drifts after each round trip.
        RenderSettings.fogEndDistance *= 2.0f;
        cpUI.ShowGlobalView(true);
        m_eCurrentView = EViewType.EVT_Global;
        bStartGlobal = false;

        cpUI.SetNamePos(true, false);
        cpPlayerName.ShowAll(true);
        cpPlayerName.UpdatePos();
        yield return null;
    }


    /**************************
    * 视图变化
    * 动画播放
    **************************/
    string _ChooseAnimation(EViewType viewType)
    {
        // The four global clips vary by own side (view2 for blue) and by the camera's half. The
        // normal view maps to the side's opening clip, and any other view gives an empty name.
        if (viewType == EViewType.EVT_Global)
        {
            if (m_bBlueSide == true)
            {
                if (m_bInBlueSide == true)
                {
                    return "Cam_to_global_view2_blue";
                }
                return "Cam_to_global_view2_red";
            }
            if (m_bInBlueSide == true)
            {
                return "Cam_to_global_view_blue";
            }
            return "Cam_to_global_view_red";
        }
        else if (viewType == EViewType.EVT_Normal)
        {
            if (m_bBlueSide == true)
            {
                return "Cam_guild_battle_start_blue";
            }
            return "Cam_guild_battle_start_red";
        }
        return string.Empty;
    }

    /// <summary>
    /// With revert set, the clip starts at its end and plays at speed -1, which takes the camera
    /// back from the global view along the same path. The full length is returned in both
    /// directions, so callers can wait for it.
    /// </summary>
    float _PlayAnimation(EViewType viewType, bool revert = false)
    {
        string strClipName = _ChooseAnimation(viewType);
        AnimationState animState = Camera.main.animation[strClipName];
        if (revert == true)
        {
            animState.time = animState.length;
            animState.speed = -1.0f;
        }
        else
        {
            animState.time = 0.0f;
            animState.speed = 1.0f;
        }
        Camera.main.animation.Play(strClipName);
        return animState.length;
    }

    /// <summary>
    /// The start cloud shows in the normal view and in the fallback case, the global cloud only in
    /// the global view, and the detail view hides both.
    /// </summary>
    void _PlayFX(EViewType viewType)
    {
        if (viewType == EViewType.EVT_Global)
        {
            m_kStartFx.SetActive(false);
            m_kGlobalViewFx.SetActive(true);
        }
        else if (viewType == EViewType.EVT_Normal)
        {
            m_kStartFx.SetActive(true);
            m_kGlobalViewFx.SetActive(false);
        }
        else if (viewType == EViewType.EVT_Detail)
        {
            m_kStartFx.SetActive(false);
            m_kGlobalViewFx.SetActive(false);
        }
        else
        {
            m_kStartFx.SetActive(true);
            m_kGlobalViewFx.SetActive(false);
        }
    }

    //公共接口
    public void SetGuildMaterial(int iIndex, eGuildMatType matType)
    {
        // iIndex is 0-based: _UpdateChangeCity passes city ID - 1. Out-of-range indices and
        // missing roots are logged and ignored.
        if (iIndex < 0 || iIndex >= GUILD_COUNT)
        {
            Debug.LogError("SetGuildMaterial Failed in GuildBattleLevel, Guild id out of range!");
            return;
        }
        GameObject goRoot = m_tGuilds[iIndex];
        if (goRoot == null)
        {
            Debug.LogError("SetGuildMaterial Failed in GuildBattleLevel, Guild Root Not Found!");
            return;
        }
        
        // GetComponentsInChildren without arguments skips inactive children, so only active
        // renderers are recoloured.
        Renderer[] renderers = goRoot.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; i++)
        {
            _SetGuildMaterial(renderers[i], matType);
        }
        
    }

    /// <summary>
    /// renderer.materials returns a copy of the array, so the swapped materials are collected into
    /// a new array and assigned back as a whole for the change to take effect.
    /// </summary>
    void _SetGuildMaterial(Renderer renderer, eGuildMatType matType)
    {
        if (renderer == null || renderer.materials == null)
        {
            return;
        }
        Material[] mats = new Material[renderer.materials.Length];
        for (int i = 0; i < renderer.materials.Length; i++)
        {
            mats[i] = _ChangeMaterial(renderer.materials[i], matType);
        }
        renderer.materials = mats;
    }

    /// <summary>
    /// The first entry whose red or blue slot matches by name decides the result, and the slot for
    /// the requested side is returned. A material that matches no entry comes back unchanged.
    /// </summary>
    Material _ChangeMaterial(Material mat, eGuildMatType matType)
    {
        Material returnMat = mat;
        for (int i = 0; i < m_tChangableMat.Length; i++)
        {
            if (m_tChangableMat[i] == null)
            {
                continue;
            }
            if (_IsSameMaterial(mat, m_tChangableMat[i].m_redMat) || _IsSameMaterial(mat, m_tChangableMat[i].m_blueMat))
            {
                return (matType == eGuildMatType.Guild_Mat_Red) ? m_tChangableMat[i].m_redMat : m_tChangableMat[i].m_blueMat;
            }
        }
        return returnMat;
    }

    /// <summary>
    /// Names are compared instead of references because renderer.materials yields per-renderer
    /// instances whose names end in " (Instance)". A name such as "Roof (Instance)" therefore
    /// matches a configured "Roof" in either direction.
    /// </summary>
    bool _IsSameMaterial(Material thisMat, Material otherMat)
    {
        if (thisMat == null || otherMat == null)
        {
            return false;
        }
        if (thisMat.name.Equals(otherMat.name))
        {
            return true;
        }
        if (thisMat.name.Equals(otherMat.name + " (Instance)"))
        {
            return true;
        }
        if (otherMat.name.Equals(thisMat.name + " (Instance)"))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Leaving the global view plays the global clip in reverse. Leaving any other view plays a
    /// push, snaps the camera to the pose saved by _RecordCamera, and then runs m_iBounceCount
    /// out-and-back bounces. Camera movement is blocked through m_bMove until the end.
    /// </summary>
    IEnumerator _ChangeToNomarlView()
    {
        Singleton<SYSGuildBattleSystem>.Instance().m_bMove = true;

        //依然在GlobalView或者DetailView
        _RecordCamera();

        //去除global视野
        if (m_eCurrentView == EViewType.EVT_Global)
            cpUI.ShowGlobalView(false);
        //去除detail视野
        else if (m_eCurrentView == EViewType.EVT_Detail)
            cpUI.ShowDetailView(false);

        // 去掉 Actionbutton
        cpUI.ShowActionButton(false, 0);
        // Closes the action button and clears the city highlight, so that no selection outlives
        // the switch back.
        _SelectCity(-1, false);

        cpUI.SetNamePos(false, true);
        cpPlayerName.ShowAll(false);

        //全局视野
        if (m_eCurrentView == EViewType.EVT_Global)
        {
            // Reverse playback returns the camera along the path the global transition took.
            float duration = _PlayAnimation(EViewType.EVT_Global, true);
            _PlayFX(EViewType.EVT_None);

            yield return new WaitForSeconds(duration);

            // Undoes the doubling done on entry to the global view.
            RenderSettings.fogEndDistance *= 0.5f;
        }
        //城镇视野
        else
        {
            // Also reached when coming from the detail view, the only other source in use.
            _PlayFX(EViewType.EVT_None);

            //Bounce
            Vector3 velocity = Vector3.zero;
            Vector3 dir = new Vector3();
            Vector3 dst = new Vector3();

            if (m_motionBlur)
            {
                m_motionBlur.enabled = true;
            }

            m_fTime = 0;
            Vector3 current = Camera.main.transform.position;
            float stepTime = m_fCamStartDuration;

            // The first leg either pushes forward by m_fCamStartDist or heads straight for the
            // saved pose.
            if (m_bMoveForward == true)
            {
                dir = Camera.main.transform.forward;
                dst = Camera.main.transform.position + dir * m_fCamStartDist;
            }
            else
            {
                dir = (m_vPrevPos - Camera.main.transform.position).normalized;
                dst = m_vPrevPos;
            }

            // The do/while runs at least one frame and ends once the summed deltaTime reaches
            // m_fCamStartDuration.
            do
            {
                m_fTime += Time.deltaTime;

                if (m_bSmoothDampDetail == true)
                {
                    Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, dst, ref velocity, m_fCamStartDuration);
                }
                else
                {
                    Camera.main.transform.position = Vector3.Lerp(current, dst, Mathf.Clamp(m_fTime / stepTime, 0.0f, 1.0f));
                }
                yield return null;
            } while (m_fTime < m_fCamStartDuration);

            if (m_motionBlur)
            {
                m_motionBlur.enabled = false;
            }

            // The snap removes whatever distance the tween left over and restores rotation and
            // field of view, which the tween never touches.
            Camera.main.transform.position = m_vPrevPos;
            Camera.main.transform.rotation = m_vPrevRot;
            Camera.main.fieldOfView = m_fPrevFov;

            if (m_bMoveForward == true)
            {
                // The bounces follow the normal-view transform's forward axis rather than the
                // camera's.
                dir = m_tNormalView.forward;
            }

            //第二段
            for (int i = 0; i < m_iBounceCount; i++)
            {
                // Each bounce goes out behind the saved pose by a shrinking distance of
                // m_fBounceDist / (i + 1). With a distance of 5 and 2 bounces, the offsets are 5
                // and then 2.5 units.
                Vector3 dstForward = -1.0f / (i + 1) * dir * m_fBounceDist + m_vPrevPos;

                m_fTime = 0f;
                current = Camera.main.transform.position;
                stepTime = m_fBounceDuration;
                do
                {
                    m_fTime += Time.deltaTime;
                    if (m_bSmoothDampDetail == true)
                    {
                        Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, dstForward, ref velocity, m_fBounceDuration);
                    }
                    else
                    {
                        Camera.main.transform.position = Vector3.Lerp(current, dstForward, Mathf.Clamp(m_fTime / stepTime, 0.0f, 1.0f));
                    }
                    yield return null;
                } while (m_fTime < stepTime);

                // The second half of each bounce returns toward the saved pose over the same step
                // time.
                m_fTime = 0f;
                current = Camera.main.transform.position;
                do
                {
                    m_fTime += Time.deltaTime;
                    if (m_bSmoothDampDetail == true)
                    {
                        Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, m_vPrevPos, ref velocity, m_fBounceDuration);
                    }
                    else
                    {
                        Camera.main.transform.position = Vector3.Lerp(current, dstForward, Mathf.Clamp(m_fTime / stepTime, 0.0f, 1.0f));
                    }

                    yield return null;
                } while (m_fTime < stepTime);
            }
            // The final snap guarantees the exact saved pose whatever the damping left.
            Camera.main.transform.position = m_vPrevPos;
            Camera.main.transform.rotation = m_vPrevRot;
            Camera.main.fieldOfView = m_fPrevFov;
        }

        // The normal UI and name bars return only after the motion ends, and bStartNormal is
        // cleared so a later request can start a new transition.
        cpUI.ShowNormalView(true);
        cpUI.SetNamePos(true, true);
        cpPlayerName.UpdatePos();
        cpPlayerName.ShowAll(true);
        m_eCurrentView = EViewType.EVT_Normal;
        bStartNormal = false;

        Singleton<SYSGuildBattleSystem>.Instance().m_bMove = false;

        yield return null;
    }

    /// <summary>
    /// Hides the selection effect and leaves the previous view, halving the fog when coming from
    /// the global view. It then pushes, snaps to the city's pose and bounces around it. Without a
    /// pose the camera does not move, but the detail UI still shows.
    /// </summary>
    IEnumerator _ChangeToDetailView()
    {
        if (m_kSelectFx1 != null)
            m_kSelectFx1.SetActive(false);
        _RecordCamera();

        if (m_eCurrentView == EViewType.EVT_Global)
        {
            cpUI.ShowGlobalView(false);
            RenderSettings.fogEndDistance *= 0.5f;
        }
        else if (m_eCurrentView == EViewType.EVT_Normal)
            cpUI.ShowNormalView(false);

        cpUI.SetNamePos(false, true);
        cpPlayerName.ShowAll(false);

        // m_iCityID is 1-based and must lie between 1 and the length of m_kPos for this lookup.
        Transform Pos = m_kPos[Singleton<SYSGuildBattleSystem>.Instance().m_iCityID - 1];

        // Detail UI and view state are still set below even when the city has no pose.
        if (Pos != null)
        {
            //Bounce
            Vector3 velocity = Vector3.zero;
            Vector3 dir = new Vector3();
            Vector3 dst = new Vector3();

            if (m_bMoveForward == true)
            {
                dir = Camera.main.transform.forward;
                dst = Camera.main.transform.position + dir * m_fCamStartDist;
            }
            else
            {
                dir = (Pos.position - Camera.main.transform.position).normalized;
                dst = Pos.position;
            }

            m_fTime = 0f;
            if (m_motionBlur)
            {
                m_motionBlur.enabled = true;
            }

            Vector3 current = Camera.main.transform.position;
            // m_fCamStartDuration serves both as the SmoothDamp smoothing time and as the loop's
            // length.
            float stepTime = m_fCamStartDuration;
            do
            {
                m_fTime += Time.deltaTime;
                if (m_bSmoothDampDetail == true)
                {
                    Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, dst, ref velocity, stepTime);
                }
                else
                {
                    Camera.main.transform.position = Vector3.Lerp(current, dst, m_fTime / stepTime);
                }

                yield return null;
            } while (m_fTime < stepTime);

            if (m_motionBlur)
            {
                m_motionBlur.enabled = false;
            }

            Camera.main.transform.position = Pos.position;
            Camera.main.transform.rotation = Pos.rotation;
            // The city pose sets both position and rotation, and the field of view switches to
            // DETAIL_VIEW_FOV.
            Camera.main.fieldOfView = DETAIL_VIEW_FOV;

            if (m_bMoveForward == true)
            {
                dir = Pos.forward;
            }

            //第二段
            for (int i = 0; i < m_iBounceCount; i++)
            {
                // The bounce points lie behind the city pose along its forward axis, at
                // m_fBounceDist divided by the bounce number.
                Vector3 dstForward = -1.0f / (i + 1) * dir * m_fBounceDist + Pos.position;

                m_fTime = 0f;
                current = Camera.main.transform.position;
                stepTime = m_fBounceDuration;
                dst = dstForward;
                do
                {
                    m_fTime += Time.deltaTime;

                    if (m_bSmoothDampDetail == true)
                    {
                        Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, dst, ref velocity, stepTime);
                    }
                    else
                    {
                        Camera.main.transform.position = Vector3.Lerp(current, dst, m_fTime / stepTime);
                    }
                    yield return null;
                } while (m_fTime < stepTime);

                m_fTime = 0f;
                dst = Pos.position;
                do
                {
                    m_fTime += Time.deltaTime;
                    if (m_bSmoothDampDetail == true)
                    {
                        Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, dst, ref velocity, stepTime);
                    }
                    else
                    {
                        Camera.main.transform.position = Vector3.Lerp(current, dst, m_fTime / stepTime);
                    }
                    yield return null;
                } while (m_fTime < stepTime);
            }
            // Re-applies the exact city position after damping; the rotation was already set
            // before the bounces.
            Camera.main.transform.position = Pos.position;
            _PlayFX(EViewType.EVT_Detail);
        }

        cpUI.ShowDetailView(true);
        cpPlayerName.ShowAll(false);
        m_eCurrentView = EViewType.EVT_Detail;
        bStartNormal = false;
        yield return null;
    }

    /// <summary>
    /// Clamps a proposed camera z to this side's range and shows the start cloud near the far end.
    /// Blue moves up from begin to end, red moves down from begin to end, which is why the red
    /// branch clamps with its arguments swapped.
    /// </summary>
    float _ClampViewCamera(float value)
    {
        float begin = 0f;
        float end = 0f;
        if (m_bBlueSide == true)
        {
            if (m_tBlueViewBegin != null)
            {
                Vector3 pos = m_tBlueViewBegin.position;
                begin = pos.z;
            }
            else
            {
                begin = 4f;
            }

            if (m_tBlueViewEnd)
            {
                Vector3 pos = m_tBlueViewEnd.position;
                end = pos.z;
            }
            else
            {
                end = 181.0187f;
            }

            // For example, with the blue fallback end of 181.0187, a z of 175 stays 175, and since
            // it is above 171.0187 the start cloud turns on.
            float fValue = Mathf.Clamp(value, begin, end);

            if (fValue > end - 10.0f)
            {
                _PlayFX(EViewType.EVT_Normal);
            }
            else
            {
                _PlayFX(EViewType.EVT_None);
            }

            return fValue;
        }
        else
        {
            if (m_tRedViewBegin != null)
            {
                Vector3 pos = m_tRedViewBegin.position;
                begin = pos.z;
            }
            else
            {
                begin = 350.0276f;
            }

            if (m_tRedViewEnd)
            {
                end = m_tRedViewEnd.position.z;
            }
            else
            {
                end = 157.507f;
            }

            // For example, with the red fallbacks, a z of 400 clamps to 350.0276. A z of 160 lies
            // within 10 of the end at 157.507, so the start cloud shows.
            float fValue = Mathf.Clamp(value, end, begin);

            if (fValue < end + 10.0f)
            {
                _PlayFX(EViewType.EVT_Normal);
            }
            else
            {
                _PlayFX(EViewType.EVT_None);
            }

            return fValue;
        }
    }

    /// <summary>
    /// Only acts when both the system and the scene are in the normal view and neither the info nor
    /// the rank panel is open. Only the drag's y component moves the camera along z.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView != EViewType.EVT_Normal)
        {
            return;
        }

        //依然在在长安
        if (m_eCurrentView == EViewType.EVT_Normal && !cpUI.IsInfoViewShow() && !cpUI.IsRankViewShow())
        {
            int side = 1;
            if (Singleton<SYSGuildBattleSystem>.Instance().GetMySide() == EGuildType.EGT_BLUE)
            {
                side = -1;
            }
            Vector3 pos = Camera.main.transform.position;

            // The drag is scaled by 0.25 and reversed for the blue side. For example, a drag of 40
            // pixels up moves a red-side camera +10 in z and a blue-side camera -10.
            float fValue = pos.z + side * delta.y * 0.25f;
            fValue = _ClampViewCamera(fValue);

            pos.z = fValue;
            Camera.main.transform.position = pos;

            // Names are re-projected after the move so they follow the scrolled camera.
            cpUI.SetNamePos(true, true);
            cpPlayerName.UpdatePos();

            //naughty pick
            cpUI.ShowActionButton(false, 0);
            // Dragging cancels any current pick.
            _SelectCity(-1, false);
        }
    }

    void _UpdateNormalViewCamera()
    {
    }

    /// <summary>
    /// Joins the bounds of all child renderers and shrinks the size to 60%, so a width of 10
    /// becomes 6. A model without renderers gets a unit-sized box.
    /// </summary>
    Bounds _CalBounds(GameObject kGo)
    {
        Renderer[] rGo = kGo.GetComponentsInChildren<Renderer>();
        int iLength = rGo.Length;
        Bounds b = new Bounds();
        if (iLength == 0)
        {
            b.size = new Vector3(1.0f, 1.0f, 1.0f);
        }
        else
        {
            for (int i = 0; i < iLength; i++)
            {
                b.Encapsulate(rGo[i].bounds);
            }
            b.size *= 0.6f;
        }
        return b;
    }

    /// <summary>
    /// A warrior standing still on a building its own guild owns, in the Running state, is taken
    /// off the field and detached. Any other warrior without a model gets a pooled or new one,
    /// retextured by side and tier. It returns false only when building data or the prefab is
    /// missing.
    /// </summary>
    bool _RefreshGuildBattleWarrior(GuildBattleWarriorData rWarriorData)
    {
        //需要脱离建筑物
        GuildBattleWarrior rWarrior = null;

        // Matching from and to buildings means the warrior is not travelling between cities.
        if (rWarriorData.m_iFromBuilding == rWarriorData.m_iToBuilding)
        {
			GuildBattleBuildingData rBuildingData = Singleton <SYSGuildBattleSystem>.Instance().GetBuildingData(rWarriorData.m_iToBuilding);
            if (rBuildingData == null)
            {
                return false;
            }
            if (rBuildingData.m_iOwnerID == rWarriorData.m_iGuildID && rWarriorData.m_iState == (int)EQueueState.EQS_Running)
            {
                if (m_kWarriorList.TryGetValue((int)rWarriorData.m_iID, out rWarrior))
                {
                    // For the player's own warrior, the model is hidden at once, and the position
                    // marker is unparented and hidden so it does not ride along while the model
                    // waits in the detaching list.
                    if (rWarriorData.m_iID == (uint)PlayerData.Instance().GetPlayerID())
                    {
                        rWarrior.Show(false);
                        if (m_kFxMyFlag != null)
                        {
                            m_kFxMyFlag.transform.parent = null;
                            m_kFxMyFlag.SetActive(false);
                        }
                    }
                    m_kWarriorList.Remove((int)rWarriorData.m_iID);
                    rWarrior.m_fDetaching = Time.time;
                    m_kDetachingModels.Add(rWarrior);
                    rWarriorData.m_fEndTime = 0.0f;
                    rWarrior.m_iState = 0;
                    rWarrior.m_iFromCity = 0;
                }
                // Returns true even when no model was tracked, so nothing more is done for such a
                // warrior this frame.
                return true;
            }
        }

        if (!m_kWarriorList.TryGetValue((int)rWarriorData.m_iID, out rWarrior))
        {
            if (m_kFreeModels.Count > 0)
            {
                // Reuses the model at the front of the free list before loading a new prefab.
                rWarrior = m_kFreeModels[0];
                m_kFreeModels.RemoveAt(0);
            }
            else
            {
                rWarrior = new GuildBattleWarrior();
                GameObject rSoldierModel = ResourceMgr.SyncLoadResource("qibingPrefab", true);
                if (rSoldierModel == null)
                {
                    Debug.LogError("Load prefab: [qibingPrefab] failed");
                    // On a failed load the new warrior object is dropped and nothing is
                    // registered.
                    return false;
                }
                rWarrior.m_GameObject = rSoldierModel;
                rWarrior.m_GameObject.transform.localScale = m_kScaleWarrior;
                FakeShadow kShadow = rSoldierModel.GetComponent<FakeShadow>();
                kShadow.SetMiliType(EMiliType.MT_QiBing);
                kShadow.m_eShadowType = ShadowPool.SHADOWTYPE.ST_ATTACH_FEET;
                rWarrior.m_tFakeShadow = kShadow;
                rWarrior.m_transform = rSoldierModel.transform;
                rWarrior.m_bounds = _CalBounds(rSoldierModel);

                //烟尘资源
                GameObject kDust = Instantiate(m_kSoldierDustFx) as GameObject;
                if (kDust != null)
                {
                    kDust.transform.parent = rWarrior.m_GameObject.transform;
                    kDust.SetActive(false);
                    rWarrior.m_kFx = kDust;
                }

                //急急如令
                FadeBlackCtrl fade = rSoldierModel.GetComponent<FadeBlackCtrl>();
                if (fade != null)
                {
                    // The fade component on the prefab is turned off for these soldiers.
                    fade.enabled = false;
                }
            }

            //FX
            if (rWarriorData.m_iID == (uint)PlayerData.Instance().GetPlayerID())
            {
                // 我自己
                if (m_kFxMyFlag == null)
                {
                    m_kFxMyFlag = ResourceMgr.SyncLoadResource("Effect/Ghz/Fx_MyRound_001", true);
                    if (m_kFxMyFlag != null)
                    {
                        m_kFxMyFlag.transform.localScale = new Vector3(0.33f, 0.33f, 0.33f);
                    }
                }

                if (m_kFxMyFlag != null)
                {
                    // The marker is reparented only when it is not already on this model, with
                    // scale and local position reset because reparenting keeps world values.
                    if (m_kFxMyFlag.transform.parent == null || m_kFxMyFlag.transform.parent.gameObject != rWarrior.m_GameObject)
                    {
                        m_kFxMyFlag.transform.parent = rWarrior.m_GameObject.transform;
                        m_kFxMyFlag.transform.localScale = new Vector3(0.33f, 0.33f, 0.33f);
                        m_kFxMyFlag.transform.localPosition = new Vector3(0, 0, 0);
                        m_kFxMyFlag.SetActive(true);
                    }
                }

            }
            int iLevel = 0;
            // Levels are grouped in nines. Levels 1 to 27 give tier 1, 28 to 36 tier 2, 37 to 45
            // tier 3 and 46 or above tier 4; a level of 0 also gives tier 1, since integer
            // division truncates toward zero.
            int level_count = (rWarriorData.m_iLevel - 1) / 9;
            if (level_count < 3)
            {
                iLevel = 1;
            }
            else if (level_count == 3)
            {
                iLevel = 2;
            }
            else if (level_count == 4)
            {
                iLevel = 3;
            }
            else if (level_count > 4)
            {
                iLevel = 4;
            }

            // Textures are swapped only when the side or tier differs from what the model last
            // showed, which matters for pooled models.
            if (rWarrior.m_eGroup != rWarriorData.m_eGroup || rWarrior.m_iLevel != iLevel)
            {
                rWarrior.m_eGroup = rWarriorData.m_eGroup;
                rWarrior.m_iLevel = iLevel;
                string strModelPath = "soldiers_{0}_00{1}";
                string strColor = "r";

                if (rWarriorData.m_eGroup == EGuildType.EGT_BLUE)
                {
                    strColor = "b";
                }

                // The model is activated briefly because GetComponentsInChildren skips inactive
                // objects by default. It is switched off again afterwards, so visibility stays
                // under the warrior's own control.
                rWarrior.m_GameObject.SetActive(true);

                // For example, a blue tier 3 soldier gives the texture name soldiers_b_003.
                string strTexturePath = string.Format(strModelPath, strColor, iLevel.ToString());
                SkinnedMeshRenderer[] rRenders = rWarrior.m_GameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer rRender in rRenders)
                {
                    Texture2D rTexture = ResourceMgr.SyncLoadResource<Texture2D>(strTexturePath, true);
                    if (rTexture != null)
                    {
                        rRender.material.mainTexture = rTexture;
                    }
                }

                rWarrior.m_GameObject.SetActive(false);
            }

            rWarrior.m_iID = (int)rWarriorData.m_iID;
            // Add cannot hit a duplicate key here, because this branch runs only when TryGetValue
            // found no model for this ID.
            m_kWarriorList.Add(rWarrior.m_iID, rWarrior);
            cpPlayerName.AddName(rWarriorData.m_iID, (int) rWarriorData.m_eGroup, rWarriorData.m_strName);
        }

        if (rWarrior == null)
        {
            Debug.LogError("Guild Battle Get Warrior Error:" + rWarriorData.m_iID);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Updates each live warrior, then uses whether the player's own warrior is Running to move the
    /// preview from NotStart to Guiding and from Guiding to Over. The line strip is cleared on the
    /// last step.
    /// </summary>
    void _UpdateWarrior()
    {
        bool bMyPathExist = false;
        foreach (KeyValuePair<int, GuildBattleWarrior> kWarrior in m_kWarriorList)
        {
            GuildBattleWarrior rWarrior = kWarrior.Value;
            if (rWarrior == null || rWarrior.m_iID <= 0)
                continue;

            rWarrior.Update();
            if (rWarrior.m_iID == PlayerData.Instance().GetPlayerID() && rWarrior.m_iState == (int) EQueueState.EQS_Running)
            {
                bMyPathExist = true;
            }
        }

        //预览盒子，玩家自生存在
        if (m_vLineStrip.Count > 0)
        {
            // The preview state only changes while a path is drawn, that is, while the strip has
            // points.
            if (Singleton<SYSGuildBattleSystem>.Instance().m_ePreviewPath == EGuideState.NotStart)
            {
                if (bMyPathExist)
                {
                    Singleton<SYSGuildBattleSystem>.Instance().m_ePreviewPath = EGuideState.Guiding;
                }
            }
            if (Singleton<SYSGuildBattleSystem>.Instance().m_ePreviewPath == EGuideState.Guiding)
            {
                if (!bMyPathExist)
                {
                    m_vLineStrip.Clear();
                    Singleton<SYSGuildBattleSystem>.Instance().m_ePreviewPath = EGuideState.Over;
                }
            }
        }
    }

    // 表现
    private bool[] m_kbRed = {true, true, true, true, true, true, false,false,false,false,false,false};

    /// <summary>
    /// Created on first need for the player's warrior and parented to its model.
    /// _RefreshGuildBattleWarrior detaches it when the warrior leaves the field, and
    /// _ShowStayArrorws reads whether its parent is active.
    /// </summary>
    private GameObject m_kFxMyFlag;                                     //自己的位置标识

    /// <summary>
    /// Accepts only a released left click in the normal view, with no panel open and no scroll in
    /// progress. A hit city opens the action button, builds the preview path and highlights the
    /// city; a miss closes them.
    /// </summary>
    void OnClick()
    {
        if (Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView != EViewType.EVT_Normal)
        {
            return;
        }

        if (m_eCurrentView == EViewType.EVT_Normal && !cpUI.IsInfoViewShow() && !cpUI.IsRankViewShow() && Input.GetMouseButtonUp(0) && scrollVelocity == 0)
        {
            Vector3 vPoint = new Vector3(0, 0, 0);
            GameObject objCity = null;
            bool bPicked = _GetPickCity(out vPoint, out objCity);
            if (bPicked)
            {
                //拾取
                string[] strCitys = objCity.name.Split(new char[] { '_' });
                // The picked collider's name must split on underscores into exactly three parts,
                // and the third is parsed as the 1-based city ID: a name like a_b_7 gives city 7.
                // int.Parse throws if that part is not an integer.
                if (strCitys.Length != 3)
                {
                    return;
                }
                int iCity = int.Parse(strCitys[2]);

                List<uint> kCities = new List<uint>();
                // kCities is read back after this call as the route for the preview path.
                cpUI.ShowActionButton(true ,iCity, kCities);

                // The route is rebuilt only while no preview is actively guiding, so a path the
                // player is following is not replaced.
                if (Singleton<SYSGuildBattleSystem>.Instance().m_ePreviewPath != EGuideState.Guiding)
                {
                    for (int i = 0; i < kCities.Count; i++)
                    {
                        // Every entry is raised by one before it is used in the path lookups.
                        kCities[i]++;
                    }

                    m_vLineStrip.Clear();
                    uint iLast = 0;
                    // Consecutive entries form the path legs: a route of 3, 5, 8 joins the point
                    // lists of 3 to 5 and 5 to 8. iLast starting at 0 means the first entry only
                    // opens the chain.
                    foreach (uint iCity2 in kCities)
                    {
                        if (iLast != 0)
                        {
                            //get the vectors of S path
                            PathData kPath = Singleton<SYSGuildBattleSystem>.Instance().GetPath((int)iLast, (int)iCity2);
                            m_vLineStrip.AddRange(kPath.m_kPosList);
                        }
                        iLast = iCity2;
                    }
                }

                //显示城市高亮
                _SelectCity(iCity, true);
            }
            else
            {
                cpUI.ShowActionButton(false, 0);

                //清除预览
                if (Singleton<SYSGuildBattleSystem>.Instance().m_ePreviewPath == EGuideState.NotStart)
                {
                    m_vLineStrip.Clear();
                    Singleton<SYSGuildBattleSystem>.Instance().m_ePreviewPath = EGuideState.Over;
                }

                //隐藏城市高亮
                _SelectCity(-1, false);
            }
        }
    }

    /// <summary>
    /// Casts from the mouse position up to 2000 units, and only against colliders on layer 16. Both
    /// out values are set on every path, including when there is no main camera.
    /// </summary>
    bool _GetPickCity(out Vector3 kPick, out GameObject kCity)
    {
        //passUI();在UIManager启用，所以 UICamera.lastHit无效
        if (Camera.main == null)
        {
            kPick = Vector3.zero;
            kCity = null;
            return false;
        }
        Ray kRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        int layerMask = 1 << 16;
        RaycastHit kRaycastHit;
        if (Physics.Raycast(kRay, out kRaycastHit, 2000.0f, layerMask))
        {
            kPick = kRaycastHit.point;
            kCity = kRaycastHit.collider.gameObject;
            return true;
        }

        kPick = Vector3.zero;
        kCity = null;
        return false;
    }

    /// <summary>
    /// Two highlight effects are loaded on first use and moved between cities by _SelectCity.
    /// </summary>
    private GameObject m_kSelectFx1;
    private GameObject m_kSelectFx2;
    public GameObject[] m_kSelectPos = new GameObject[m_siCityCount];
    //选中城市
    //Main.City1 -> Main.City12
    void _SelectCity(int iID, bool bShow)
    {
        // 初始化资源
        if (m_kSelectFx1 == null)
        {
            m_kSelectFx1 = ResourceMgr.SyncLoadResource("Effect/Ghz/Fx_xuanzhong_01", true);
        }
        if (m_kSelectFx2 == null)
        {
            m_kSelectFx2 = ResourceMgr.SyncLoadResource("Effect/Ghz/Fx_xuanzhong_02", true);
        }

        // 先关闭
        m_kSelectFx1.SetActive(false);
        // Both highlights are hidden before the ID is checked, so a call with -1 works as a plain
        // clear.
        m_kSelectFx2.SetActive(false);

        // 找城市
        int iLocalID = iID - 1;
        // iID is 1-based, so any value outside 1 to m_siCityCount returns with nothing shown.
        if (iLocalID < 0 || iLocalID >= m_siCityCount)
        {
            return;
        }

        GameObject kFx = null;
        GuildBattleBuildingData rBuildingData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(iID);
        // A city owned by the player's own guild gets the second effect, and every other city gets
        // the first.
        if (rBuildingData != null && rBuildingData.m_iOwnerID == Singleton<SYSGuildBattleSystem>.Instance().m_iMyGuildID)
        {
            kFx = m_kSelectFx2;
        }
        else
        {
            kFx = m_kSelectFx1;
        }

        if (kFx != null)
        {
            // The effect is parented to the city's selection anchor and placed 4 units above it.
            kFx.transform.parent = m_kSelectPos[iLocalID].transform;
            kFx.transform.localPosition = new Vector3(0, 4, 0);
            kFx.SetActive(bShow);
        }
    }

    //致幻剂相关
    #region magic liquid

    private class FocusFx
    {
        /// <summary>
        /// A city of 0 marks the slot as free; _updateFocusFx frees a slot 15 seconds after Start.
        /// </summary>
        public int city;                    //城市ID 1-12
        public float timeBegin;             //开始时间
        public GameObject m_kFxBody;        //特效
        public void Start(int id)
        {
            city = id;
            timeBegin = Time.time;
            m_kFxBody.SetActive(true);
        }
        public void Stop()
        {
            city = 0;
            timeBegin = 0;
            m_kFxBody.SetActive(false);
        }
    }
    /// <summary>
    /// Fixed pool built in InitFocus; _SelectFocusCity indexes slot 0, so the pool must hold at
    /// least one slot.
    /// </summary>
    private List<FocusFx> m_kFocusFxList = new List<FocusFx>();     //同时加载焦点数量
    public GameObject[] m_kChangePos = new GameObject[m_siCityCount];
    public GameObject[] m_kFirePos = new GameObject[m_siCityCount];

    private float _fUpdateCityFireTime = 0;                         //刷新时间
    /// <summary>
    /// Starts above the 0.5 second threshold so that the first _UpdateChangeCity call, made from
    /// Awake, is not throttled.
    /// </summary>
    private float _fUpdateChangeCityTime = 1;                       //刷新时间
    /// <summary>
    /// Marks buildings already given their first colour, so a change of ownership seen later plays
    /// the capture effect while the first sighting does not.
    /// </summary>
    private bool[] _bInitCity = new bool[GUILD_COUNT];              //是否初始化过

    /// <summary>
    /// Builds the focus effect pool once; the same effects are moved and reused for every focus
    /// request.
    /// </summary>
    void InitFocus()
    {
        for (int i = 0; i < SYSGuildBattleSystem.ms_nFocusCount; i++)
        {
            FocusFx fx = new FocusFx();
            fx.city = 0;
            fx.timeBegin = 0;
            fx.m_kFxBody = ResourceMgr.SyncLoadResource("Effect/Ghz/Fx_jijie_01", true);
            fx.m_kFxBody.SetActive(false);
            m_kFocusFxList.Add(fx);
        }
    }

    //update the focus fx
    void _updateFocusFx()
    {
        //add city
        if (Singleton<SYSGuildBattleSystem>.Instance().m_lFocusCity.Count > 0)
        {
            // Every queued city is marked and one sound plays for the whole batch; the queue is
            // then cleared so the same requests are not handled again.
            foreach (uint id in Singleton<SYSGuildBattleSystem>.Instance().m_lFocusCity)
            {
                _SelectFocusCity((int)id);
            }
            //play sound
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Focus", false);
            
            //clear surplus enrolled cities 
            Singleton<SYSGuildBattleSystem>.Instance().m_lFocusCity.Clear();
        }

        //remove timeout city
        foreach (FocusFx rFocus in m_kFocusFxList)
        {
            // Slots expire 15 seconds after they were started.
            if (rFocus.city != 0
                && Time.time - rFocus.timeBegin > 15)
            {
                rFocus.Stop();
            }
        }
    }

    /// <summary>
    /// Uses a free slot if one exists, otherwise the slot started earliest. For example, with all
    /// three slots busy since times 10, 4 and 7, the one started at 4 is moved to the new city.
    /// </summary>
    void _SelectFocusCity(int city)
    {
        if (city < 1 || city > GuildBattleLevel.m_siCityCount)
        {
            return;
        }
        FocusFx fx = m_kFocusFxList[0];
        for (int i = 1; i < m_kFocusFxList.Count; i++)
        {
            FocusFx tmp = m_kFocusFxList[i];
            if (tmp.city == 0)
            {
                fx = tmp;
                break;
            }
            if (tmp.timeBegin < fx.timeBegin)
                fx = tmp;
        }

        fx.m_kFxBody.transform.parent = m_kSelectPos[city - 1].transform;
        fx.m_kFxBody.transform.localPosition = new Vector3(0, 4, 0);
        fx.Start(city);
    }


    /// <summary>
    /// Throttled to 0.5 seconds and active only in the second-battle stage. For each city it
    /// compares the current owner with the owner seen last and recolours the building. A flip seen
    /// after the first colouring also plays the capture effect.
    /// </summary>
    void _UpdateChangeCity()
    {
        // time
        _fUpdateChangeCityTime += Time.deltaTime;
        if (_fUpdateChangeCityTime > 0.5f)
        {
            _fUpdateChangeCityTime = 0;
        }
        else return;
        if (Singleton<SYSGuildBattleSystem>.Instance().m_iStage != (uint) EGuildWarState.EGD_SecondBattle)
        {
            return;
        }

        for (int iID = 1; iID <= m_siCityCount; ++iID)
        {
            int iLocalID = iID - 1;

            GuildBattleBuildingData rBuildingData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(iID);
            if (rBuildingData != null)
            {
                // A city counts as red exactly when its owner is the red guild, so an owner of
                // neither guild is treated as blue.
                bool bNowRed = rBuildingData.m_iOwnerID == rBuildingData.m_iGuildIDRed;
                bool bOldRed = m_kbRed[iLocalID];
                m_kbRed[iLocalID] = bNowRed;

                eGuildMatType matType = eGuildMatType.Guild_Mat_Red;
                if (!bNowRed)
                {
                    matType = eGuildMatType.Guild_Mat_Blue;
                }

                // The first sighting only applies the colour; later flips also fire _ChangeCity
                // with the new side.
                if (!_bInitCity[iLocalID])
                {
                    SetGuildMaterial(iLocalID, matType);
                    _bInitCity[iLocalID] = true;
                }
                else if (bOldRed != bNowRed)
                {
                    _ChangeCity(iLocalID, !bNowRed, true);
                    SetGuildMaterial(iLocalID, matType);
                }
            }
        }
    }
    private GameObject m_kChangeFx;
    private GameObject m_kChangeBlueFx;

    /// <summary>
    /// Both capture effects are loaded once and moved to the captured city. Each is switched off
    /// before being reparented, and then only the one matching the new owner's colour is shown.
    /// </summary>
    void _ChangeCity(int Index, bool bBlue, bool bShow)
    {
        if (Index < 0 || Index >= m_siCityCount) return;

        // 初始化资源
        if (m_kChangeFx == null)
        {
            string strFx = "Effect/Ghz/Fx_zhanling_Red";
            m_kChangeFx = ResourceMgr.SyncLoadResource(strFx, true);

            strFx = "Effect/Ghz/Fx_zhanling_Blue";
            m_kChangeBlueFx = ResourceMgr.SyncLoadResource(strFx, true);
        }

        if (m_kChangeFx != null)
        {
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once,"GuildWar/GuildWar_change",false);
            m_kChangeFx.SetActive(false);
            m_kChangeFx.transform.parent = m_kChangePos[Index].transform;
            m_kChangeFx.transform.localPosition = Vector3.zero;
            m_kChangeFx.SetActive(bShow && !bBlue);

            m_kChangeBlueFx.SetActive(false);
            m_kChangeBlueFx.transform.parent = m_kChangePos[Index].transform;
            m_kChangeBlueFx.transform.localPosition = Vector3.zero;
            m_kChangeBlueFx.SetActive(bShow && bBlue);
        }
    }

    /*
     * 城战火焰效果
     */
    void _UpdateCityFire()
    {
        // time
        _fUpdateCityFireTime += Time.deltaTime;
        if (_fUpdateCityFireTime > 0.5f)
        {
            _fUpdateCityFireTime = 0;
        }
        else return;

        // Records whether any city shows the small, mid or big fire, to choose a single looping
        // sound after all cities are updated.
        bool[] bFlag = new bool[3] {false, false, false};
        for (int i = 1 ; i <= m_siCityCount ; ++i)
        {
            int Index = i - 1;
            if (m_kFirePos[Index] == null)
            {
                continue;
            }
            int iFireState = 0;
            GuildBattleBuildingData data = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(i);
            if (null != data && EFortState.EFS_Changing == (EFortState)data.m_iState)
            {
                // The remaining share is extrapolated from the last server value. For example,
                // with 0.9 left, 2 seconds elapsed and a speed of 0.1, 0.7 remains, which lies
                // between 0.5 and 0.8 and gives the mid fire.
                float fLeftPercent = data.m_fConquereLeftPercent - (Time.time - data.m_fConquereTime) * data.m_fConquerePercentSpeed;
                if (fLeftPercent > 0.8f)
                {
                    iFireState = 1;
                }
                else if (fLeftPercent > 0.5f)
                {
                    iFireState = 2;
                }
                else iFireState = 3;
            }

            // A non-negative m_iFireState overrides the computed state for every city at once.
            if (m_iFireState >= 0)
            {
                iFireState = m_iFireState;
            }

            if (iFireState == 0)
            {
                m_kFirePos[Index].SetActive(false);
            }
            else m_kFirePos[Index].SetActive(true);
            if (iFireState == 1)
            {
                Transform tmp = m_kFirePos[Index].transform.Find("Small");
                if (tmp == null)
                {
                    continue;
                }
                //添加特效
                if (tmp.childCount <= 0)
                {
                    string strFxPath = "Effect/Ghz/FX_CityFire_Small_02";
                    // Cities 1, 6, 7 and 12 use the _01 variant of each fire size and all others
                    // use _02.
                    switch (i)
                    {
                        case 1:
                        case 6:
                        case 7:
                        case GUILD_COUNT:
                            {
                                strFxPath = "Effect/Ghz/FX_CityFire_Small_01";
                                break;
                            }
                    }
                    GameObject purposes = ResourceMgr.SyncLoadResource(strFxPath, true);
                    purposes.transform.parent = tmp.gameObject.transform;
                    purposes.transform.localPosition = Vector3.zero;
                    purposes.SetActive(true);
                }

                //激活节点
                tmp.gameObject.SetActive(true);
                Transform mid = m_kFirePos[Index].transform.Find("Mid");
                if (mid != null)
                {
                    mid.gameObject.SetActive(false);
                }
                Transform big = m_kFirePos[Index].transform.Find("Big");
                if (big != null)
                {
                    big.gameObject.SetActive(false);
                }
            }
            else if (iFireState == 2)
            {
                Transform tmp = m_kFirePos[Index].transform.Find("Mid");
                if (tmp == null)
                {
                    continue;
                }
                //添加特效
                if (tmp.childCount <= 0)
                {
                    string strFxPath = "Effect/Ghz/FX_CityFire_Mid_02";
                    switch (i)
                    {
                        case 1:
                        case 6:
                        case 7:
                        case GUILD_COUNT:
                            {
                                strFxPath = "Effect/Ghz/FX_CityFire_Mid_01";
                                break;
                            }
                    }
                    GameObject purposes = ResourceMgr.SyncLoadResource(strFxPath, true);
                    purposes.transform.parent = tmp.gameObject.transform;
                    purposes.transform.localPosition = Vector3.zero;
                    purposes.SetActive(true);
                }

                //激活节点
                tmp.gameObject.SetActive(true);
                Transform small = m_kFirePos[Index].transform.Find("Small");
                if (small != null)
                {
                    small.gameObject.SetActive(false);
                }
                Transform big = m_kFirePos[Index].transform.Find("Big");
                if (big != null)
                {
                    big.gameObject.SetActive(false);
                }
            }
            else if (iFireState == 3)
            {
                Transform tmp = m_kFirePos[Index].transform.Find("Big");
                if (tmp == null)
                {
                    continue;
                }
                //添加特效
                if (tmp.childCount <= 0)
                {
                    string strFxPath = "Effect/Ghz/FX_CityFire_Big_02";
                    switch (i)
                    {
                        case 1:
                        case 6:
                        case 7:
                        case GUILD_COUNT:
                            {
                                strFxPath = "Effect/Ghz/FX_CityFire_Big_01";
                                break;
                            }
                    }
                    GameObject purposes = ResourceMgr.SyncLoadResource(strFxPath, true);
                    purposes.transform.parent = tmp.gameObject.transform;
                    purposes.transform.localPosition = Vector3.zero;
                    purposes.SetActive(true);
                }

                //激活节点
                tmp.gameObject.SetActive(true);
                Transform small = m_kFirePos[Index].transform.Find("Small");
                if (small != null)
                {
                    small.gameObject.SetActive(false);
                }
                Transform mid = m_kFirePos[Index].transform.Find("Mid");
                if (mid != null)
                {
                    mid.gameObject.SetActive(false);
                }
            }
        }

        // Only active fire roots are scanned, so cities without fire do not affect the sound.
        for (int i = 0 ; i < m_siCityCount ; ++i)
        {
            if (m_kFirePos[i] == null || !m_kFirePos[i].activeSelf)
            {
                continue;
            }
            Transform small = m_kFirePos[i].transform.Find("Small");
            if (small != null && small.gameObject.activeSelf)
            {
                bFlag[0] = true;
            }
            Transform mid = m_kFirePos[i].transform.Find("Mid");
            if (mid != null && mid.gameObject.activeSelf)
            {
                bFlag[1] = true;
            }
            Transform big = m_kFirePos[i].transform.Find("Big");
            if (big != null && big.gameObject.activeSelf)
            {
                bFlag[2] = true;
            }
        }

        // The largest visible size wins; small and big fires together pick the big loop.
        int iLoop = -1;
        for (int j = 0 ; j < 3 ; ++j)
        {
            if (bFlag[j])
            {
                iLoop = j;
            }
        }
        string strPath = string.Empty;
        switch (iLoop)
        {
            case 0:
                strPath = "GuildWar/GuildWar_fire_small";
                break;
            case 1:
                strPath = "GuildWar/GuildWar_fire_mid";
                break;
            case 2:
                strPath = "GuildWar/GuildWar_fire_big";
                break;
        }
        if (iLoop >= 0)
        {
            // The loop restarts only when the chosen size changes, so it is not restarted every
            // half second.
            if (m_iFireStateLast != iLoop)
            {
                AudioPlayer.Instance().Play(AUDIO_TYPE.AT_GuildWar_Fire, strPath, true);
            }
        }
        else
        {
            AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_GuildWar_Fire);
        }
        m_iFireStateLast = iLoop;
    }

    /// <summary>
    /// Holds the last chosen sound size, with -1 meaning no fire sound is playing.
    /// </summary>
    private int m_iFireStateLast = -1;
    /// <summary>
    /// Public test override for the fire size: -1 leaves the computed states alone, while 1, 2 or 3
    /// force that size everywhere.
    /// </summary>
    public int m_iFireState = -1;

    public void SetWarrorNameInfo(uint iID, bool bShow, Vector3 vPos)
    {
        if (cpPlayerName != null)
        {
            // The whole name layer hides while the UI_BUZHEN full-screen UI is open, and shows
            // again on the next call after it closes.
            cpPlayerName.gameObject.SetActive(!Singleton<UIManager>.Instance().IsUIOpened(FULLSCREENUI.UI_BUZHEN));
            cpPlayerName.SetNameInfo(iID, bShow, vPos);
        }
    }

    #endregion //致幻剂相机

    #region record battle

    /// <summary>
    /// Starts the download coroutine; the record plays later through SYSBattleSystem.
    /// </summary>
    public void DisplayBattle(string battleid)
    {
        StartCoroutine(GetBattleData(battleid));
    }
    /// <summary>
    /// Posts the method and battle ID as form fields to the configured record URL. It resets the
    /// fighting flags when the download times out, fails or cannot be read. A readable record is
    /// played after a 7 second wait, with m_bFighting then set true.
    /// </summary>
    private IEnumerator GetBattleData(string battleid)
    {
        float fStartTime = Time.time;
        WWWForm form = new WWWForm();
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Method), CSVUtility.GetPhpMethodName(EUrlMethodType.EUMT_GETBRECORD));
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Battleid), battleid);
        WWW www = new WWW(Singleton<SdkInterface>.Instance().Data.BattleRecordUrl, form);

        yield return www;
        // The 1 second limit is measured from the start of the request, and a timeout resets the
        // fighting flag and the defeated-enemy text.
        while (!www.isDone)
        {
            if (Time.time - fStartTime > 1.0f)
            {
                Singleton<SYSGuildBattleSystem>.Instance().m_bFighting = false;
                Singleton<SYSGuildBattleSystem>.Instance().m_sDefeatEnemy = string.Empty;
                yield break;
            }
            yield return new WaitForEndOfFrame();
        }

        // A failed download is given up as an unreadable record is.
        sanguoprotocol.BattleData battledata = null;
        if (string.IsNullOrEmpty(www.error) && www.bytes != null && www.bytes.Length > 0)
        {
            MemoryStream ms = new MemoryStream(www.bytes);
            // protobuf-net reads the whole response into a new BattleData, with null passed as the
            // existing instance; a result that is not a BattleData becomes null.
            battledata = NetReciever.m_kSerializer.Deserialize(ms, null, typeof(sanguoprotocol.BattleData)) as sanguoprotocol.BattleData;
        }
        if (battledata == null)
        {
            Singleton<SYSGuildBattleSystem>.Instance().m_bFighting = false;
            Singleton<SYSGuildBattleSystem>.Instance().m_sDefeatEnemy = string.Empty;
            yield break;
        }
        // Playback starts 7 seconds after a successful read, and m_bFighting is set only after
        // WatchRecord is called.
        yield return new WaitForSeconds(7.0f);
        Singleton<SYSBattleSystem>.Instance().WatchRecord(battledata);
        Singleton<SYSGuildBattleSystem>.Instance().m_bFighting = true;
    }
    #endregion
}
