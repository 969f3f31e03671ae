/*
 * Drives another player's avatar in the city. Start fills in a name and power level if none were
 * set, adds a collider, nav agent and shadow, takes a name bar and places the avatar at a random
 * entry of the current map. Robots choose a new random destination each time their stay runs out
 * after arriving. Other avatars move only when SetDestination or SetPosition is called on them.
 * UpdatePlayer detects arrival by horizontal distance, turns the avatar toward its target NPC and
 * stops the agent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RemoteCityPlayer : MonoBehaviour
{
    void Start()
    {
        // Init runs first so that m_kName and m_nZhanLvl are filled before the name bar below is
        // set.
        Init();

        // 尸体
        this.gameObject.layer = 15; // For 'DeadBodyObject'
        CapsuleCollider c = this.gameObject.AddComponent<CapsuleCollider>();
        c.radius = 0.5f;
        c.height = 1.7f;
        c.center = new Vector3(0.0f, 0.9f, 0.0f);

        // The agent is added before GetRandomPosItem runs, because that method reads
        // m_kNavAgent.destination.
        m_kNavAgent = this.gameObject.AddComponent<NavMeshAgent>();
        m_kNavAgent.angularSpeed = 360.0f;
        m_kNavAgent.radius = 0.01f;
        m_kNavAgent.autoRepath = true;
        m_kNavAgent.acceleration = 20.0f;
        m_kNavAgent.speed = 4.5f;
        m_kNavAgent.baseOffset = 0.0041f;

        // 玩家影子
        FakeShadow fs = this.gameObject.AddComponent<FakeShadow>();
        fs.m_eShadowType = ShadowPool.SHADOWTYPE.ST_ATTACH_FEET;


        if (m_kUIName == null)
        {
            m_kUIName = UIPlayerNameBarMgr.Instance.GetFreeNameBar();
        }
        if (m_kUIName != null)
        {
            m_kUIName.SetName(m_kName, this.transform, m_nZhanLvl);
        }

        // m_nCurMap must be set before GetRandomPosItem, which looks up this map's entries by it.
        m_nCurMap = (int)Game.Instance().GetCurScene();
        CSVMovePosition.Item kItem = GetRandomPosItem();
        if(kItem == null)
        {
            return;
        }
        // The height is fixed at 0, and SetPosition ignores the move if the avatar is already near
        // the point.
        SetPosition(new Vector3(kItem.fX, 0f, kItem.fZ));
    }

    void OnDestroy()
    {
        if (m_kUIName)
        {
            UIPlayerNameBarMgr.Instance.Release(m_kUIName);
        }
    }

    private string GetFreeName(int avatar)
    {
        return SYSNameSystem.Instance().GetRandomName(avatar);
    }

    /// <summary>
    /// Picks a random level near the local player's. Above 20 it becomes 10; for example, with
    /// level 10 and an iRange of 3 the bounds are 7 and 13, so the result is 7 to 12.
    /// </summary>
    private int GetZhanliLevel()
    {
        int Level = SYSInfoSystem.Instance().GetZhanliLevel();
        if (Level > 20)
        {
            Level = 10;
        }
        int iRange = 5;
        // Random.Range with ints excludes the maximum, so this gives 1 to 4, and iRange becomes 1,
        // 3, 5 or 7.
        iRange = UnityEngine.Random.Range(1, iRange) * 2 - 1;
        int minVallue = 0;
        int maxVallue = 36;
        if (Level > iRange)
        {
            minVallue = Level - iRange;
        }
        if (Level < maxVallue - iRange)
        {
            maxVallue = Level + iRange;
        }
        return UnityEngine.Random.Range(minVallue, maxVallue);
    }

    /// <summary>
    /// Points within the valid distance of the current position leave the avatar where it is.
    /// </summary>
    public void SetPosition(Vector3 kPos)
    {
        float fDist = CityHelper.GetHorizontalDistance(kPos, this.transform.position);
        if (fDist > CityHelper.m_fValidDestinaionDistance)
        {
            this.transform.position = kPos;
        }
    }

    void Update()
    {
        if (m_kUIName == null)
        {
            Debug.LogError("every remote player should have a UIName");
        }
        // Only robots choose their own destinations, but every avatar runs the arrival check
        // below.
        if (m_bRobot)
        {
            ProduceRandomDestination();
        }
        UpdatePlayer();
    }


    /// <summary>
    /// Retries until an entry differs from the last choice; the loop never ends if every entry is
    /// rejected, and a null item ends it. The only entry of a map is never rejected.
    /// </summary>
    private CSVMovePosition.Item GetRandomPosItem()
    {
        if (!CityHelper.GetMovingMap().ContainsKey(m_nCurMap))
        {
            Debug.LogError(string.Format("mapId {0} is not contained in CSVMovingMap", m_nCurMap));
            return null;
        }

        int randomPosItemID = 0;
        List<int> PosItemIDList = CityHelper.GetMovingMap()[m_nCurMap];
        float dis = 0;
        CSVMovePosition.Item kItem = null;
        bool bRetry = false;
        do
        {
            bRetry = false;
            // The index runs from 0 to Count - 1, because the integer Range excludes Count.
            randomPosItemID = (int)UnityEngine.Random.Range(0, PosItemIDList.Count);
            kItem = CSVMovePosition.Instance().GetItem(PosItemIDList[randomPosItemID]);
            if (kItem == null)
            {
                Debug.LogError(string.Format("item {0} is not contained in CSVMovePosition items list", randomPosItemID));
            }
            else if ((int)kItem.fX == 1000)
            {
                // Picking the same NPC as the last pick is retried when the map has more than one
                // entry.
                if ((int)kItem.fZ == m_iPreviousNpcId && PosItemIDList.Count > 1)
                {
                    bRetry = true;
                }
                m_iPreviousNpcId = (int)kItem.fZ;
            }
            else
            {
                dis = CityHelper.GetHorizontalDistance(new Vector3(kItem.fX, 0, kItem.fZ), m_kNavAgent.destination);
                m_iPreviousNpcId = 0;
                // Point entries near the current destination are rejected, so the bot always moves
                // on, unless the map has no other entry.
                if (dis < CityHelper.m_fValidDestinaionDistance && PosItemIDList.Count > 1)
                {
                    bRetry = true;
                }
            }
        }
        while (bRetry);
        return kItem;
    }

    private void ProduceRandomDestination()
    {
        // While walking, no new destination is chosen; the stay starts only when UpdatePlayer
        // records the arrival.
        if (GetMoving())
        {
            return;
        }

        if (Time.time - m_fArrivedTime > m_fMaxStayTime)
        {
            CSVMovePosition.Item kItem = GetRandomPosItem();
            if (kItem == null)
            {
                return;
            }
            // If SetDestination ignores this pick, m_bMoving stays false, and a new pick can be
            // made on the next frame.
            m_fArrivedTime = 0.0f;
            // For example, an fMaxTime of 10 gives a stay of 6 to 10 seconds after the next
            // arrival.
            m_fMaxStayTime = kItem.fMaxTime - UnityEngine.Random.Range(0f, 4f);

            #region npc周围随机点加到任意点的可能
            Vector3 kDestPos = Vector3.zero;
            if ((int)kItem.fX == 1000)//x为1000的点为npc点, z为npc id
            {
                int iNpcId = (int)kItem.fZ;

                #region 一次生成一个点
                CityHelper.GetRandomPositionAroundNpc(iNpcId, out kDestPos);
                #endregion

                SetDestination(kDestPos, iNpcId);
            }
            else
            {
                // For a point entry, the destination lies on a circle of radius 1 around the
                // listed point, at height 0.
                float mindis = 1;

                float dir = UnityEngine.Random.Range(0, 360.0f);
                kDestPos = new Vector3(kItem.fX + mindis * Mathf.Cos(dir), 0, kItem.fZ + mindis * Mathf.Sin(dir));

                SetDestination(kDestPos);
            }
            #endregion 
        }
        else if (Time.time - m_fArrivedTime < 0)
        {
            Debug.LogError("Time.time - m_fArrivedTime < 0");
        }
    }

    // post-update player postion and rotation...
    private void UpdatePlayer()
    {
        if (GetMoving())
        {
            float distance = CityHelper.GetHorizontalDistance(transform.position, m_kNavAgent.destination);
            if (distance < CityHelper.m_fValidDestinaionDistance)
            {
                if (m_bRobot)
                {
                    // Only robots record the arrival time, because only they choose their next
                    // destination from it.
                    m_fArrivedTime = Time.time;
                }
                #region 当前寻路到面向npc的位置附近向npc移动后，调整npc方向
                if (m_iTargetNpcId != 0)
                {
                    CityHelper.AdjustPlayerOrientationToNpc(gameObject.transform, m_iTargetNpcId);
                    m_iTargetNpcId = 0;
                }
                #endregion
                StopNavigation();
            }
        }
    }

    public void SetDestination(Vector3 dest, int npcId = 0)
    {
        // Requests within the valid distance of the current destination are ignored, and m_bMoving
        // stays as it was.
        float fDist = CityHelper.GetHorizontalDistance(dest, m_kNavAgent.destination);
        if (fDist > CityHelper.m_fValidDestinaionDistance)
        {
            #region 当传入目标点的npcid为0，则推测最近的npcid,并通过npcid来设置调整方向
            if (npcId == 0)
            {
                CityHelper.GetNearbyNPC(dest, ref npcId);
            }
            #endregion
            #region 保存对方行走的目标为预计行走的目标
            m_kNavAgent.destination = dest;
            m_iTargetNpcId = npcId;
            #endregion
            m_bMoving = true;

            this.transform.animation.CrossFade("run");
        }
    }

    private void StopNavigation()
    {
        // Clearing m_bMoving stops the arrival check and lets a robot's stay timer run.
        m_bMoving = false;
        this.transform.animation.CrossFade("idle0");
        m_kNavAgent.Stop();
    }

    private bool GetMoving()
    {
        return m_bMoving;
    }

    /// <summary>
    /// Stays at -1 until Start reads the current scene.
    /// </summary>
    int m_nCurMap = -1;

    /// <summary>
    /// Holds the Time.time of the last arrival; 0 before the first arrival and right after each new
    /// pick.
    /// </summary>
    float       m_fArrivedTime = 0.0f;
    float       m_fMaxStayTime    = 0.0f;
    bool        m_bMoving = false;
    #region 寻路设置方向调整所需的目标点对应的npcId
    int m_iPreviousNpcId = 0;
    int m_iTargetNpcId = 0;
    #endregion
    NavMeshAgent m_kNavAgent;

    UIPlayerNameBarItem m_kUIName;

    #region player name & zhanli
    string m_kName ;
    int m_nZhanLvl ;
    #endregion

    /// <summary>
    /// For a real player: it is not marked as a robot, so the avatar moves only when told to.
    /// Because m_bInit is set, Init keeps these values if this is called before Start.
    /// </summary>
    public void SetPlayerInfo(int nZhanliLevel, string strName)
    {
        m_nZhanLvl = nZhanliLevel;
        m_kName = strName;
        m_bRobot = false;
        m_bInit = true;
    }
    #region avatarID for robot
    /// <summary>
    /// For a robot: the name comes from the avatar id and the level is randomised near the local
    /// player's.
    /// </summary>
    public void SetPlayerInfo(int avatarID)
    {
        m_nZhanLvl = GetZhanliLevel();
        m_kName = GetFreeName(avatarID);
        m_bRobot = true;
        m_bInit = true;
    }
    #endregion
    #region change name & zhanli
    /// <summary>
    /// Runs only if no SetPlayerInfo came before Start. The avatar is then a robot with a random
    /// avatar id from 0 to 4.
    /// </summary>
    private void Init()
    {
        if( m_bInit )
        {
            return;
        }

        m_nZhanLvl = GetZhanliLevel();
        m_kName = GetFreeName((int)UnityEngine.Random.Range(0, 5));
        m_bRobot = true;
        m_bInit = true;
    }
    #endregion

    private bool m_bInit  = false;
    private bool m_bRobot = false;
}
