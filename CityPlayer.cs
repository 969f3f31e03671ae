using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

// SimpleTriger is built from SimpleTriger.cs (it keeps each trigger to its own map); this copy stays out.
#if SIMPLETRIGER_CITYPLAYER_COPY
/// <summary>
/// Proximity trigger at a fixed point that fires once on entering the
/// CityHelper.m_fValidDestinaionDistance radius and re-arms only after the player leaves it again.
/// </summary>
public class SimpleTriger
{
    public enum eTrigerType
    {
        TT_TUITU = 0
    };
    public SimpleTriger(int id, Vector3 pos, eTrigerType eType, CityPlayer player)
    {
        m_ID = id;
        m_TrigerPos = pos;
        m_eTrigerType = eType;
        m_Player = player;

        m_bPreInTriger = false;
    }

    public void Update(Vector3 pos)
    {
        Vector3 posDis = m_TrigerPos - pos;
        // Edge detection: m_bPreInTriger stops the trigger firing every frame while the player
        // stands inside the radius.
        if (posDis.magnitude < CityHelper.m_fValidDestinaionDistance && !m_bPreInTriger)
        {
            m_bPreInTriger = true;
            m_Player.PositionTriger(m_eTrigerType);
            return;
        }

        // Re-arm only at or beyond the radius, so a player resting exactly on the boundary does
        // not toggle on and off.
        if (posDis.magnitude >= CityHelper.m_fValidDestinaionDistance)
        {
            m_bPreInTriger = false;
        }
    }

    public int m_ID;
    public Vector3 m_TrigerPos;
    public bool m_bPreInTriger;
    public eTrigerType m_eTrigerType;
    private CityPlayer m_Player;
}

#endif

/// <summary>
/// Local player controller: tap and joystick movement, walking to NPCs, proximity triggers, and
/// periodic position reports to the server.
/// </summary>
public class CityPlayer : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        #region 当有触摸事件时，UICameras将捕获事件，然而XinShouForceGuide上的脚本将捕获不到事件。
        // 解决方法
        UICamera.fallThrough = this.gameObject;
        #endregion

        // Triggers are built before the agent exists; they only read the transform, so this order
        // is harmless.
        initTrigers();

        // The agent is added at runtime, so every agent setting must be set here; a prefab cannot
        // supply them.
        m_kNavAgent = this.gameObject.AddComponent<NavMeshAgent>();
        m_kNavAgent.angularSpeed = 360.0f;
        m_kNavAgent.radius = 0.01f;
        m_kNavAgent.autoRepath = true;
        m_kNavAgent.acceleration = 20.0f;
        m_kNavAgent.speed = 4.5f;
        m_kNavAgent.baseOffset = 0.0041f;

        MessageHelper.AddListener<FULLSCREENUI>(MessageName.MN_CurrentFullscreenUIChanged, new MessageHandler<FULLSCREENUI>(OnUIChange));
        MessageHelper.AddListener<CSVNPC.Item>(MessageName.MN_PlayerGoto, new MessageHandler<CSVNPC.Item>(Goto));

        MessageHelper.AddListener(MessageName.MN_PlayerGoStop, new MessageHandler(PauseNavigation));

        // 尸体. 给local player加个碰撞盒子. 以及刚体
        m_kCollider = this.gameObject.AddComponent<BoxCollider>();
        m_kRigidbody = this.gameObject.AddComponent<Rigidbody>();
        // Trigger collider on a kinematic body lets the player raise trigger events without being
        // pushed by physics.
        m_kCollider.collider.isTrigger = true;
        m_kCollider.collider.enabled = true;
        m_kRigidbody.isKinematic = true;

        // 玩家影子
        FakeShadow fs = this.gameObject.AddComponent<FakeShadow>();
        fs.m_eShadowType = ShadowPool.SHADOWTYPE.ST_ATTACH_FEET;

        // Must run after the agent is created, because it can call SetDestination, which reads
        // m_kNavAgent.destination.
        _setInitPlayerPos();

        m_kNameItem = UIPlayerNameBarMgr.Instance.GetFreeNameBar();
        if (m_kNameItem != null)
        {
            m_kNameItem.SetName(PlayerData.Instance().GetPlayerName(), transform,SYSInfoSystem.Instance().GetZhanliLevel());
        }

        m_kPickEffectObj = ResourceMgr.SyncLoadResource("pickTerrainEffect_prefab", true);

        // Snapshot of the user data dirty flag; UpdateName compares against it to know when to
        // refresh the name bar.
        m_iDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_User);
    }

    void OnDestroy()
    {
        // Removing works with a new delegate instance because delegates to the same method on the
        // same target compare equal.
        MessageHelper.RemoveListener<FULLSCREENUI>(MessageName.MN_CurrentFullscreenUIChanged, new MessageHandler<FULLSCREENUI>(OnUIChange));
        MessageHelper.RemoveListener<CSVNPC.Item>(MessageName.MN_PlayerGoto, new MessageHandler<CSVNPC.Item>(Goto));
        MessageHelper.RemoveListener(MessageName.MN_PlayerGoStop, new MessageHandler(PauseNavigation));
    }

    void Update()
    {
        UpdatePlayer();
        updateTrigers();
        UpdateConversation();
        // bCheckTime true throttles reports to one every 3 seconds, and only after a move.
        sendMyMovement(Time.deltaTime, true);
        // Published every frame; UpdateConversation reads the player position back from here
        // rather than from transform.
        Singleton<GameGlobalData>.Instance().SetPlayerPos(this.transform.position);

        UpdateName();
    }

    /// <summary>
    /// npcId other than 0 marks a walk to an NPC, so on arrival the player is turned to face that
    /// NPC.
    /// </summary>
    private void SetDestination(Vector3 dest, int npcId = 0)
    {
        // Destinations within the valid distance of the current one are ignored, which stops
        // repeated taps or joystick ticks from re-pathing and restarting the run animation.
        float fDist = CityHelper.GetHorizontalDistance(dest, m_kNavAgent.destination);
        if (fDist > CityHelper.m_fValidDestinaionDistance)//二次寻路, 避免目标点服务器端和客户端authority偏差, 中途传送不成功的情况
        {
            m_kNavAgent.destination = dest;
            // m_bMoved marks that there is a position to report to the server; m_bMoving drives
            // arrival detection.
            m_bMoved = true;
            m_bMoving = true;

            m_iTargetNpcId = npcId;

            this.transform.animation.CrossFade("run");
        }
    }

    private void StopNavigation()
    {
        this.transform.animation.CrossFade("idle0");
        m_bMoving = false;
        Singleton<GameGlobalData>.Instance().SetFindPathState(false);
        m_kNavAgent.Stop();
    }

    private void PauseNavigation()
    {
        // Setting the destination to the current position halts the walk but leaves m_bMoving set,
        // so UpdatePlayer detects arrival next frame and plays idle.
        m_kNavAgent.destination = transform.position;
    }

    private void UpdateName()
    {
        int curDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_User);
        // The name bar is rebuilt only when the power level or the user data version changes, not
        // every frame.
        if (m_iOldZhanliLevel != SYSInfoSystem.Instance().GetZhanliLevel() || m_iDirtyFlag != curDirtyFlag)
        {
            if (m_kNameItem != null)
            {
                m_kNameItem.SetName(PlayerData.Instance().GetPlayerName(), transform,SYSInfoSystem.Instance().GetZhanliLevel());
            }

            m_iOldZhanliLevel = SYSInfoSystem.Instance().GetZhanliLevel();
            m_iDirtyFlag = curDirtyFlag;
        }
    }

    // post-update player postion and rotation...
    private void UpdatePlayer()
    {
        // The agent is paused while a scene loads and resumed every other frame.
        bool bIsLoading = Game.Instance().IsLoadingScene();
        if (bIsLoading)
        {
            m_kNavAgent.Stop();
        }
        else
        {
            m_kNavAgent.Resume();
        }

        if (m_bMoving)
        {
            // Horizontal distance only, so a height difference between agent and destination
            // cannot stop arrival from being detected.
            float distance = CityHelper.GetHorizontalDistance(transform.position, m_kNavAgent.destination);
            if (distance < CityHelper.m_fValidDestinaionDistance)
            {
                StopNavigation();
                if (m_iTargetNpcId != 0)
                {
                    // m_iTargetNpcId is cleared after use so later plain moves do not turn the
                    // player toward the old NPC.
                    CityHelper.AdjustPlayerOrientationToNpc(gameObject.transform, m_iTargetNpcId);
                    m_iTargetNpcId = 0;
                }
            }
        }

        // touch-input
        bool bMouseDown = Input.GetMouseButtonDown(0);
        if (bMouseDown)
        {
            m_bMouseDown = true;
        }

        if (m_bMouseDown)
        {
            m_fMouseInputTick += Time.deltaTime;
            // While the button is held, picking repeats every 0.2 s, so dragging steers the player
            // without a re-path each frame.
            if (m_fMouseInputTick > 0.2f)
            {
                ProcessPlayerControl();
                m_fMouseInputTick = 0.0f;
            }
        }

        bool bMouseUp = Input.GetMouseButtonUp(0);
        if (bMouseUp)
        {
            m_bMouseDown = false;
            m_fMouseInputTick = 0.0f;
        }
    }

    private void initTrigers()
    {
        // Trigger points in world space, in the same order as the ids 3, 2 and 4 below.
        List<Vector3> positionList = new List<Vector3>()
        {
            new Vector3( -17.10652f, -1.200076f, 76.04991f ),
            new Vector3( 26.16307f, 0.01306486f, 3.222747f ),
            new Vector3( 26.39655f, 0.5004077f, 5.257499f ),
        };

        RegionLanguage lang = Singleton<SdkInterface>.Instance().Data.Language;
        switch (lang)
        {
            case RegionLanguage.CR_Japanese:
                // The Japanese region uses a different layout for the first trigger's scene.
                positionList[0] = new Vector3(27.4f, 3.7f, 95.2f);
                break;
        }

        SimpleTriger triger = new SimpleTriger(3, positionList[0], SimpleTriger.eTrigerType.TT_TUITU, this);
        m_kTrigerList.Add(triger);
        triger = new SimpleTriger(2, positionList[1], SimpleTriger.eTrigerType.TT_TUITU, this);
        m_kTrigerList.Add(triger);
        triger = new SimpleTriger(4, positionList[2], SimpleTriger.eTrigerType.TT_TUITU, this);
        m_kTrigerList.Add(triger);
    }

    private void updateTrigers()
    {
        // Triggers are checked only once at least one card has been collected.
        if (Singleton<SYSCardSystem>.Instance().CollectCount() > 0)
        {
            foreach (SimpleTriger item in m_kTrigerList)
            {
                item.Update(this.gameObject.transform.position);
            }
        }
    }

    /// <summary>
    /// Re-arms all triggers so that standing inside one fires it again on the next update.
    /// </summary>
    private void refreshTrigers()
    {
        foreach (SimpleTriger item in m_kTrigerList)
        {
            item.m_bPreInTriger = false;
        }
    }


    public void Goto(CSVNPC.Item kNPC)
    {
        if (kNPC == null) return;
        // Going again to the same map re-arms the triggers.
        if (kNPC.iMapID == m_kDestMapID)
        {
            refreshTrigers();
        }

        SYSAreaPathSystem.Instance().m_kGotoDestMapID = m_kDestMapID = kNPC.iMapID;
        // The map and NPC ids stay in SYSAreaPathSystem so _setInitPlayerPos can resume the walk
        // after a scene loads.
        SYSAreaPathSystem.Instance().m_iGotoDestNpcId = kNPC.id;
        int iCurMapID = (int)Game.Instance().GetCurScene();
        Vector3 kDestPos = Vector3.zero;
        // For another map, walk to that map's entry point.
        if (iCurMapID != m_kDestMapID)
        {
            kDestPos = SYSAreaPathSystem.Instance().GetEnterPos(iCurMapID, m_kDestMapID);
            SetDestination(kDestPos);
        }
        else
        {
            CityHelper.GetRandomPositionAroundNpc(kNPC.id, out kDestPos);
            SetDestination(kDestPos, kNPC.id);
        }
    }

    void UpdateConversation()
    {
        // -1 means no conversation is pending.
        if (m_nCurConvNpcId == -1) return;

        float distance = CityHelper.GetHorizontalDistance(Singleton<GameGlobalData>.Instance().GetPlayerPos(), m_kPickNpcPos);
        // The dialogue opens once the player comes within interact distance of the tapped point,
        // not on arrival at the walk destination.
        if (distance < CityHelper.m_fValidNpcInteractDistance)
        {
            UIScript ui = Singleton<UIManager>.Instance().ShowConversationUI().GetComponent<UIScript>();
            if (ui != null)
            {
                ui.CallMethod("SetParam", m_nCurConvNpcId);    
            }
            else
            {                
                Singleton<UIManager>.Instance().CloseConversationUI();                
            }
                        
            // Cleared in both branches so the dialogue is tried only once per tap.
            m_nCurConvNpcId = -1;
            m_kPickNpcPos = Vector3.zero;
        }
    }

    private void ProcessPlayerControl()
    {
        // Taps are ignored under any full-screen UI or while a dialogue is open.
        if( Singleton<UIManager>.Instance().AnyFullSceenUIOpen() )
            return;

        if (Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_Dialog))
        {
            return;
        }

        // normal
        Singleton<GameGlobalData>.Instance().SetFindPathState(false);

        GameObject goColObj;
        Vector3 kPick;

        if (getPickByNpc(out kPick, out goColObj))
        {
            int nextNpc = Singleton<SYSTaskSystem>.Instance().GetNextNPCID();
            int nCurMouseNpc = goColObj.GetComponent<CP_ConversationNpc>().m_nNpcId;
            Vector3 kDestPos = Vector3.zero;
            // The next NPC in the task chain does not get a pending conversation here; a tap on
            // any other NPC queues its dialogue.
            if (nextNpc != nCurMouseNpc)
            {
                m_nCurConvNpcId = nCurMouseNpc;
                m_kPickNpcPos = kPick;
            }
            m_kDestMapID = (int)Game.Instance().GetCurScene();
            // A tap cancels any cross-map route that is still pending.
            SYSAreaPathSystem.Instance().m_kGotoDestMapID = 0;
            CityHelper.GetRandomPositionAroundNpc(nCurMouseNpc, out kDestPos);
            SetDestination(kDestPos, nCurMouseNpc);
        }
        else if (getPickByNavMesh(out kPick) || getPickByPlane(out kPick))
        {
            m_nCurConvNpcId = -1;
            SetDestination(kPick);
            int iCurMap = (int)Game.Instance().GetCurScene();
            m_kDestMapID = iCurMap;
            SYSAreaPathSystem.Instance().m_kGotoDestMapID = 0;

            _showPickEffect(kPick);
        }
    }

    private void _showPickEffect(Vector3 kPos)
    {
        m_kPickEffectObj.SetActive(true);
        // Lifted 0.1 so the effect is not hidden in the ground.
        kPos.y += 0.1f;
        m_kPickEffectObj.transform.position = kPos;
        ResourceMgr.ReplayAnimation(m_kPickEffectObj);
    }

    private bool getPickByNpc(out Vector3 kPick, out GameObject kNpc)
    {
        if (Camera.main == null)
        {
            kPick = Vector3.zero;
            kNpc = null;
            return false;
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Layer 12 only, within 100 units.
        int layermaskNpc = (1 << 12);
        RaycastHit rayHitInfo;
        if (Physics.Raycast(ray, out rayHitInfo, 100, layermaskNpc))
        {
            kPick = rayHitInfo.point;
            kNpc = rayHitInfo.collider.gameObject;
            return true;
        }
        kPick = Vector3.zero;
        kNpc = null;
        return false;
    }

    private bool getPickByNavMesh(out Vector3 kPick)
    {
        if (Camera.main == null)
        {
            kPick = Vector3.zero;
            return false;
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // Layer 9 only, within 100 units.
        int layermaskTerrain = (1 << 9);
        RaycastHit rayHitInfo;
        if (Physics.Raycast(ray, out rayHitInfo, 100, layermaskTerrain))
        {
            kPick = rayHitInfo.point;
            return true;
        }
        kPick = Vector3.zero;
        return false;
    }

    private bool getPickByPlane(out Vector3 kPick)
    {
        if (Camera.main == null)
        {
            kPick = Vector3.zero;
            return false;
        }

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        float distance = 0.0f;
        // Horizontal plane at the player's current height, so a tap that misses all colliders
        // still gives a point, unless the ray is parallel to the plane or points away from it.
        Plane plane = new Plane(Vector3.up, new Vector3(0.0f, this.transform.position.y, 0.0f));
        if (plane.Raycast(ray, out distance))
        {
            kPick = ray.origin + ray.direction * distance;
            return true;
        }
        kPick = Vector3.zero;
        return false;
    }

    public void PositionTriger(SimpleTriger.eTrigerType eType)
    {
        if (eType == SimpleTriger.eTrigerType.TT_TUITU)
        {
            // The request is kept in m_bTuituOpen so it can be shown later, when only the main
            // screen is left and OnUIChange runs.
            m_bTuituOpen = true;
            CheckTuituUIOpen();
        }
    }

    private void CheckTuituUIOpen()
    {
        FULLSCREENUI eTop = Singleton<UIManager>.Instance().GetStackTopUIType();
        if ((eTop == FULLSCREENUI.UI_NONE || eTop == FULLSCREENUI.UI_MAIN) && m_bTuituOpen)
        {
            Singleton<UIManager>.Instance().ShowTuituUI();
            m_bTuituOpen = false;
        }
    }

    void OnUIChange(FULLSCREENUI eUI)
    {
        CheckTuituUIOpen();
    }

    #region ugui event
    void OnClick()
    {
        ProcessPlayerControl();
    }
    #endregion

    #region 协议-相关
    private void sendMyMovement(float fDelta, bool bCheckTime)
    {
        int nMapID = (int)Game.Instance().GetCurScene();
        SceneType eSceneType = Singleton<SYSSceneHelp>.Instance().GetPlayerSceneType(nMapID);
        // Positions are reported only in scene type ST_NONE.
        if (eSceneType != SceneType.ST_NONE)
        {
            return;
        }

        if (bCheckTime)
        {
            m_fSendMoveTick += fDelta;
            // The tick keeps growing while idle, so the first move after a long idle is reported
            // on the next frame.
            if (m_fSendMoveTick < 3.0f || !m_bMoved)
            {
                return;
            }
            m_fSendMoveTick = 0.0f;
        }

        m_bMoved = false;

        sanguoprotocol.CSMove kMsg = new sanguoprotocol.CSMove();

        // Sent both as the current position and as the agent destination, so the server knows
        // where the player is walking to.
        kMsg.prototype = 4;
        kMsg.posx = this.transform.position.x;
        kMsg.posz = this.transform.position.z;
        kMsg.destposx = m_kNavAgent.destination.x;
        kMsg.destposz = m_kNavAgent.destination.z;
        kMsg.mapid = (int)Game.Instance().GetCurScene();

        Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_MOVE);
    }
    #endregion

    private void OnMSGJoystickDrag(Vector2 kPos)
    {
        // A dead zone of 0.01 ignores tiny stick noise.
        if (kPos.magnitude > 0.01f)
        {
            Vector3 kDir = new Vector3(kPos.x, 0.0f, kPos.y);
            kDir *= m_kNavAgent.speed;
            // Aims half a second of travel ahead; at speed 4.5 and full tilt that is 2.25 units,
            // which is past the re-path threshold.
            SetDestination(transform.position + (kDir * 0.5f), 0);

            int iCurMap = (int)Game.Instance().GetCurScene();
            m_kDestMapID = iCurMap;
            SYSAreaPathSystem.Instance().m_kGotoDestMapID = 0;
        }
    }

    private void _setInitPlayerPos()
    {
        int nMapId = (int)Game.Instance().GetCurScene();
        SceneType eScencType = Singleton<SYSSceneHelp>.Instance().GetPlayerSceneType(nMapId);
        // Outside city scenes, any pending route is discarded.
        if (eScencType != SceneType.ST_NONE)
        {
            SYSAreaPathSystem.Instance().m_iGotoDestNpcId = 0;
            SYSAreaPathSystem.Instance().m_kGotoDestMapID = 0;
            return;
        }
        Singleton<GameGlobalData>.Instance().SetLastCityMapID(nMapId);

        // The previous map id must be read before SetLastMapID overwrites it.
        int nLastMapID = Singleton<GameGlobalData>.Instance().GetLastMapID();
        Singleton<GameGlobalData>.Instance().SetLastMapID(nMapId);
        SceneType eLevelType = Singleton<SYSSceneHelp>.Instance().GetPlayerSceneType(nLastMapID);

        Vector3 kDestPos = Vector3.zero;
        // 不同的地图，设置初始位置
        if (eLevelType == SceneType.ST_NONE || eLevelType == SceneType.ST_OTHER)
        {
            switch (nMapId)
            {
                case 3:
                    {
                        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
                        {
                            if (nLastMapID == 4)
                                kDestPos = new Vector3(0, 0, 2);
                            else if (nLastMapID == 2)
                                kDestPos = new Vector3(24, 1.8f, 58);
                        }
                        else
                            kDestPos = new Vector3(0, 0, 2);
                    }
                    break;
                case 2:
                    kDestPos = new Vector3(-10.99676f, 0.1040978f, -21.36185f);
                    break;
                case 4:
                    kDestPos = new Vector3(1.668088f, 0.5970812f, -16.43353f);
                    break;
                default:
                    break;
            }
        }
        // battlefield可以在任何位置回来,怕npc传送后有刷新
        else if (eLevelType == SceneType.ST_BATTLEFIELD || eLevelType == SceneType.ST_Guild)
        {
            switch (nMapId)
            {
                case 3:
                    kDestPos = new Vector3(-2.615967f, 0.2348689f, 59.85204f);
                    break;
                case 2:
                    kDestPos = new Vector3(13.75452f, 0.1040978f, 4.241956f);
                    break;
                case 4:
                    kDestPos = new Vector3(12.48252f, 0.5970812f, -3.663398f);
                    break;
                default:
                    break;
            }
        }
        else
        {
            Debug.LogError("The last level type error!");
        }
        // Vector3.zero means no spawn point was chosen, and the scene's own placement is kept.
        if (kDestPos != Vector3.zero)
        {
            transform.localPosition = kDestPos;
        }

        // A pending route resumes on first entry, or after a map change that did not come from a
        // battlefield.
        if ((nLastMapID <= 0) || ((nMapId != nLastMapID) && (eLevelType != SceneType.ST_BATTLEFIELD)))
        {
            int nAreaMapID = SYSAreaPathSystem.Instance().m_kGotoDestMapID;
            if (nAreaMapID <= 0)
            {
                return;
            }

            if (nAreaMapID != nMapId)
            {
                Vector3 vEnterPos = SYSAreaPathSystem.Instance().GetEnterPos((int)Game.Instance().GetCurScene(), nAreaMapID);
                SetDestination(vEnterPos);
                Singleton<GameGlobalData>.Instance().SetFindPathState(true);
            }
            else //所前往的目的地是npc...从战场回来寻路去npc or npc场景内寻路
            {
                SceneType uESceneType = Singleton<SYSSceneHelp>.Instance().GetPlayerSceneType(nAreaMapID);
                if (uESceneType == SceneType.ST_NONE)
                {
                    Vector3 vTargetPos = Vector3.zero;
                    CityHelper.GetRandomPositionAroundNpc(SYSAreaPathSystem.Instance().m_iGotoDestNpcId, out vTargetPos);
                    SetDestination(vTargetPos, SYSAreaPathSystem.Instance().m_iGotoDestNpcId);
                    Singleton<GameGlobalData>.Instance().SetFindPathState(true);
                }
            }
            // An immediate report, not throttled, so the server learns the new map position at
            // once.
            sendMyMovement(Time.deltaTime, false);
        }
    }

    NavMeshAgent m_kNavAgent;
    BoxCollider m_kCollider;
    Rigidbody m_kRigidbody;
    int m_kDestMapID = 0;

    #region send-move msg
    float   m_fSendMoveTick    = 0.0f;
    float   m_fMouseInputTick  = 0.0f;
    bool    m_bMouseDown       = false;
    bool    m_bMoved           = false;
    #endregion

    int m_iOldZhanliLevel = -1;

    int m_iDirtyFlag = 0;

    GameObject m_kPickEffectObj;

    UIPlayerNameBarItem m_kNameItem;

    #region fix bug. oc造成轻微阅兵, 会随机传送一次, 加以下代码避免这种情况
    int m_iTargetNpcId = 0;

    bool m_bMoving = false;
    #endregion

    bool m_bTuituOpen = false;

    int         m_nCurConvNpcId = -1;
    List<SimpleTriger> m_kTrigerList = new List<SimpleTriger>();
    Vector3     m_kPickNpcPos = Vector3.zero;
}
