/*
 * Positions and fills a floating label for one guild-war building, identified by m_iID, in one of
 * two layouts chosen by SetData. The normal layout projects per-side world anchors into the UI and
 * shows troop counts and a conquest bar; the global layout shows a red-versus-blue player count.
 * SetData must run before Update relies on it, since it sets m_iViewRed and m_bNormal, which
 * Update reads each frame to index the per-side arrays. Update reads the battle system's building
 * data every frame but rebuilds the troop text only when the shared m_nBattleDirty counter
 * changes.
 */
using UnityEngine;

public class UIGuildWarCityNameItem : MonoBehaviour 
{
    public int          m_iID = 0;

    /// <summary>
    /// Only element 0 is read, as the name node's local position in the global layout.
    /// </summary>
    public Vector3[]    m_kGloblePos = null;
    /// <summary>
    /// World-space anchor for each viewing side, indexed by m_iViewRed (0 or 1), so it needs at
    /// least two entries; SetData projects it into UI space.
    /// </summary>
    public Vector3[] m_kNormalPos = null;

    public Vector3 m_kScaleGloble = Vector3.zero;
    public Vector3 m_kScaleNormal = Vector3.zero;

    public GameObject   m_kNameNode = null;
    public GameObject   m_kSliderNode = null;

    /// <summary>
    /// Per-side world anchor for the slider node, indexed by m_iViewRed like m_kNormalPos.
    /// </summary>
    public Vector3[] m_kBarNormalPos = null;

    //状态改变时出现如下控件

    //普通状态
    public GameObject   m_kDescNode;
    public UILabel      m_kLabDesc;

    //全局状态
    public UILabel      m_kLabGlobeDesc;

    public UILabel      m_kArrow;

    public GameObject   m_kHeadNode;
    public UITexture    m_kTexHead;

    public UISprite     m_kSlideBar;

    //描点张大大的范围
    public float[]    m_kRangeZ1;
    /// <summary>
    /// Per-side camera z bounds indexed by m_iViewRed; the name node shows only while the camera z
    /// lies strictly between Z1 and Z2, whichever of them is larger.
    /// </summary>
    public float[]    m_kRangeZ2;

    /// <summary>
    /// True for the normal layout; set only by SetData and read by Update every frame.
    /// </summary>
    bool m_bNormal = false;

    /// <summary>
    /// Last m_nBattleDirty value seen; starting at -1 makes the first comparison differ unless the
    /// counter itself is -1.
    /// </summary>
    private int m_iDirty = -1;
    private bool m_bMySide = false;
    /// <summary>
    /// 1 when the local player's side is blue, otherwise 0; selects which element of the per-side
    /// position and range arrays applies.
    /// </summary>
    private int m_iViewRed;

    private UIRoot m_kRoot = null;
    /// <summary>
    /// Walks up the parents to the nearest one with a UIRoot component and caches it; if no
    /// ancestor has one, m_kRoot stays null.
    /// </summary>
    private void InitRoot()
    {
        Transform parent = transform.parent;
        while (parent != null)
        {
            m_kRoot = parent.GetComponent<UIRoot>();
            if (m_kRoot == null)
            {
                parent = parent.parent;
            }
            else
            {
                break;
            }
        }
    }
	#region protected method

    public void SetData(bool bNormol)
    {
        m_iViewRed = (Singleton<SYSGuildBattleSystem>.Instance().GetMySide() == EGuildType.EGT_BLUE) ? 1 : 0; 
        m_bNormal = bNormol;

        if (m_bNormal)
        {
            // The root is looked up lazily, only the first time the normal layout is applied.
            if (m_kRoot == null)
            {
                InitRoot();
            }

            // Projects the world anchor through the main camera into UI coordinates, then drops z
            // so the label sits on the UI plane.
            Vector3 pos = m_kRoot.TransformToUIPos(Camera.main, m_kNormalPos[m_iViewRed]);
            pos.z = 0;
            m_kNameNode.transform.localPosition = pos;

            pos = m_kRoot.TransformToUIPos(Camera.main, m_kBarNormalPos[m_iViewRed]);
            pos.z = 0;
            m_kSliderNode.transform.localPosition = (m_kRoot.TransformToUIPos(Camera.main, m_kBarNormalPos[m_iViewRed]));
            m_kNameNode.transform.localScale = m_kScaleNormal;

            m_kDescNode.SetActive(true);
        }
        else
        {
            // The global layout uses a fixed local position instead of a camera projection, and
            // forces the name node on because Update only toggles it by camera distance in the
            // normal layout.
            m_kNameNode.transform.localPosition = m_kGloblePos[0];
            m_kNameNode.transform.localScale = m_kScaleGloble;

            m_kDescNode.SetActive(false);
            m_kNameNode.SetActive(true);
        }
    }
    #endregion

    /// <summary>
    /// Loads the local player's avatar head into m_kTexHead from the Players resource path; Update
    /// shows the head node only on the player's own city.
    /// </summary>
    void Awake()
    {
        int iHeadID = PlayerData.Instance().GetCharAvatarID();
        string strSprite = SYSInfoSystem.Instance().GetHeadSprite(iHeadID);
        RenderUtility.LoadUITexture(m_kTexHead, "Players/" + strSprite, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
    }

	void Update () 
	{
        if (m_bNormal)
        {
            m_kLabGlobeDesc.gameObject.SetActive(false);
            //只有特定距离的时候bar才会激活
            float z = Camera.main.transform.localPosition.z;
            // Example: with Z1 = -10 and Z2 = -30, z = -20 passes the second test, while z exactly
            // -10 or -30 fails both.
            m_kNameNode.SetActive((z > m_kRangeZ1[m_iViewRed] && z < m_kRangeZ2[m_iViewRed]) || 
                (z < m_kRangeZ1[m_iViewRed] && z > m_kRangeZ2[m_iViewRed]));

            GuildBattleBuildingData kData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(m_iID);
            if (kData != null)
            {
                // Text and head icon are rebuilt only when the battle system's dirty counter
                // changes, while the conquest bar below is recomputed every frame.
                if (m_iDirty != Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty)
                {
                    m_iDirty = Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty;

                    int iTroopCount = 0;

                    // Shows the defending side's count: blue's when blue owns the building,
                    // otherwise red's.
                    if (kData.m_iOwnerID == kData.m_iGuildIDBlue)
                    {
                        iTroopCount = kData.m_iGuildPlayerCountBlue;
                    }
                    else
                    {
                        iTroopCount = kData.m_iGuildPlayerCountRed;
                    }

                    // Only when the stage is 1 and the building has a CSV row is its member count
                    // appended, e.g. 3 troops and nMemCount 10 give "3/10".
                    if (Singleton<SYSGuildBattleSystem>.Instance().m_iStage == 1)
                    {
                        CSVGuildWarBuildings.Item kItem = CSVGuildWarBuildings.Instance().GetItem(m_iID);
                        if (kItem != null)
                        {
                            m_kLabDesc.text = iTroopCount.ToString() + "/" + kItem.nMemCount;
                        }
                        else
                        {
                            m_kLabDesc.text = iTroopCount.ToString();
                        }
                    }
                    else
                    {
                        m_kLabDesc.text = iTroopCount.ToString();
                    }
                    m_kLabDesc.effectStyle = UILabel.Effect.Outline;

                    // The head icon marks only the city whose ID matches m_iMyCityID.
                    m_kHeadNode.SetActive(Singleton<SYSGuildBattleSystem>.Instance().m_iMyCityID == m_iID);
                }

                //是否在战斗中
                if (kData.m_iState == 2)
                {
                    // Extrapolates the remaining share linearly from the last snapshot: e.g. 0.8
                    // left at m_fConquereTime with speed 0.05 per second gives 0.6 four seconds
                    // later; results below 0 are clamped to 0.
                    float fLeftPercent = kData.m_fConquereLeftPercent - (Time.time - kData.m_fConquereTime) * kData.m_fConquerePercentSpeed;
                    if (fLeftPercent < 0)
                    {
                        fLeftPercent = 0.0f;
                    }

                    m_kArrow.text = "<<<";

                    //红色在下 初始位置是左边
                    if (kData.m_iOwnerID != kData.m_iGuildIDRed)
                    {
                        // When red does not own the building the fill is mirrored and the arrow
                        // flips, so 0.6 left becomes a fill of 0.4.
                        fLeftPercent = 1 - fLeftPercent;
                        m_kArrow.text = ">>>";
                    }

                    m_kSlideBar.fillAmount = fLeftPercent;

                    m_kSliderNode.SetActive(true);
                }
                else
                {
                    m_kSliderNode.SetActive(false);
                }
            }
            else
            {
                // Without building data both the bar and the troop text are hidden.
                m_kSliderNode.SetActive(false);
                m_kDescNode.SetActive(false);
            }
        }
        else
        {
            m_kLabGlobeDesc.gameObject.SetActive(true);
            GuildBattleBuildingData kData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(m_iID);

            if (kData != null)
            {
                // Shows the red count then the blue count, each wrapped in NGUI colour tags; when
                // both counts are zero the label is cleared and hidden instead.
                m_kLabGlobeDesc.text = string.Format("[f64848]{0}[-]vs[3c9fff]{1}[-]", kData.m_iGuildPlayerCountRed, kData.m_iGuildPlayerCountBlue);
                m_kLabGlobeDesc.gameObject.SetActive(true);
                if (kData.m_iGuildPlayerCountRed == 0 && kData.m_iGuildPlayerCountBlue == 0)
                {
                    m_kLabGlobeDesc.text = string.Empty;
                    m_kLabGlobeDesc.gameObject.SetActive(false);
                }
                m_kLabGlobeDesc.effectStyle = UILabel.Effect.Shadow; 
            }

            // The conquest bar is never shown in the global layout.
            m_kSliderNode.SetActive(false);
        }
	}
}
