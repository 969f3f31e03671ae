/*
 * Drives the detail panel for one contested building, reading the battle system's building data
 * through GetBuildingData(-1). Update refreshes the static text and the fighter list only when the
 * shared m_nBattleDirty counter changes, but recomputes the conquest bar and countdown every frame
 * from the last snapshot. OnEnable shows the one map name that matches the current city, and the
 * quit button switches the battle system back to its normal view. The enter coroutine refreshes
 * first and re-enables colliders once its clip ends, while the close coroutine leaves them off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIGuildWarDetail : MonoBehaviour 
{
    public GameObject   m_kBtnQuit = null;

    public UISprite     m_kSlideBar = null;
    public UILabel      m_kGuildNameR = null;
    public UILabel      m_kGuildNameB = null;

    public UILabel      m_kLeftTime = null;
    public UILabel      m_kDefenceTroopCount = null;
    public UILabel      m_kBelong = null;
    public UILabel      m_kPoint = null;

    //地图上的名字−与CityID做个映射
    public GameObject[] m_kNames = null;

    public UT_UIDragPanel m_kDragPanel = null;

    public Animation m_kPanelAnimation;
    private UIPanelSwitch m_kPanelSwitch;
    /// <summary>
    /// Names of the first two animation states of m_kPanelAnimation, filled in Awake; element 0 is
    /// played on open and element 1 on close.
    /// </summary>
    private string[] m_kEnterAni = new string[2];

    private int m_iDirty = -1;
    /// <summary>
    /// Maps a city ID to a one-based name index; only IDs 1 to 12 are filled and element 0 is never
    /// set.
    /// </summary>
    private int[] m_nName = new int[13];

    /// <summary>
    /// Several cities share a name index, e.g. cities 4, 5, 8 and 9 all map to 3, so they show the
    /// same name object.
    /// </summary>
    private void InitNameMap()
    {
        m_nName[1] = 1;
        m_nName[2] = 2;
        m_nName[3] = 4;
        m_nName[4] = 3;
        m_nName[5] = 3;
        m_nName[6] = 5;
        m_nName[7] = 5;
        m_nName[8] = 3;
        m_nName[9] = 3;
        m_nName[10] = 4;
        m_nName[11] = 2;
        m_nName[12] = 1;
    }

    void Awake()
    {
        InitNameMap();
        m_kPanelSwitch = base.GetComponent<UIPanelSwitch>();

        int i = 0;
        // Enumerating an Animation yields its AnimationStates; the loop stops after two, so
        // m_kEnterAni cannot overflow, and with fewer than two clips the remaining names stay
        // null.
        foreach (AnimationState state in m_kPanelAnimation)
        {
            m_kEnterAni[i++] = state.name;
            if (i == m_kEnterAni.Length)
            {
                break;
            }
        }
    }

	void Start () 
	{
        m_kGuildNameR.text = Singleton<SYSGuildBattleSystem>.Instance().m_strNameRed;
        m_kGuildNameB.text = Singleton<SYSGuildBattleSystem>.Instance().m_strNameBlue;
        UIEventListener.Get(m_kBtnQuit).onClick += OnQuit;
	}
	

	void Update () 
	{
	    // The list and labels are rebuilt only when the battle system's dirty counter changes, not
	    // every frame.
	    if (m_iDirty != Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty)
	    {
	        m_iDirty = Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty;
            _refreshUI();
	    }

        GuildBattleBuildingData data = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(-1);
        if (data != null && data.m_iState == 2)
        {
            // Linear extrapolation from the snapshot: e.g. 0.5 left with speed 0.05 per second
            // gives 0.3 after four seconds.
            float fLeftPercent = data.m_fConquereLeftPercent - (Time.time - data.m_fConquereTime) * data.m_fConquerePercentSpeed;

            //剩余时间
            int iConquereLeftTime = (int)(fLeftPercent / data.m_fConquerePercentSpeed);

            // The seconds above were taken from the unclamped share, e.g. 0.3 at 0.05 per second
            // gives 6, which is why the countdown gets its own clamp below.
            if (fLeftPercent < 0)
            {
                fLeftPercent = 0.0f;
            }

            //红色在下 初始位置是左边
            if (data.m_iOwnerID != data.m_iGuildIDRed)
            {
                fLeftPercent = 1 - fLeftPercent;
            }

            m_kSlideBar.fillAmount = fLeftPercent;

            // With zero speed the seconds from the division are not used and the countdown label
            // is hidden.
            if (data.m_fConquerePercentSpeed != 0)
            {
                if (iConquereLeftTime < 0)
                {
                    iConquereLeftTime = 0;
                }
                m_kLeftTime.text = string.Format(ConstString.UI_ConquereTime, iConquereLeftTime);

                m_kLeftTime.gameObject.SetActive(true);
            }
            else
            {
                m_kLeftTime.gameObject.SetActive(false);
            }
        }
        else
        {
            if (data != null)
            {
                // Outside the in-progress state the bar is full when red owns the building and
                // empty otherwise, matching the mirrored fill used during the conquest.
                m_kSlideBar.fillAmount = (data.m_iOwnerID != data.m_iGuildIDRed) ? 0 : 1;
            }

            m_kLeftTime.gameObject.SetActive(false);
        }
	}
	
    /// <summary>
    /// Fills the defender count, score and owner name, then builds the drag panel list: one entry
    /// per battle pair, followed by one entry per player not claimed by any pair.
    /// </summary>
    private void _refreshUI()
    {
        GuildBattleBuildingData kData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData(-1);
        if (kData != null)
        {
            // Counts the defending side: blue's players when blue owns the building, otherwise
            // red's.
            if (kData.m_iOwnerID == kData.m_iGuildIDBlue)
            {
                m_kDefenceTroopCount.text = ConstString.UI_GuildWar_DefenceCount + kData.m_iGuildPlayerCountBlue.ToString();
            }
            else
            {
                m_kDefenceTroopCount.text = ConstString.UI_GuildWar_DefenceCount + kData.m_iGuildPlayerCountRed.ToString();
            }

            CSVGuildWarBuildings.Item kItem = CSVGuildWarBuildings.Instance().GetItem((int)kData.m_iID);
            if (kItem != null)
            {
                m_kPoint.text = ConstString.UI_GuildWar_BuildingPoint + kItem.nScore;
            }

            if (kData.m_iOwnerID == kData.m_iGuildIDRed)
            {
                // Uses the guild name label text that Start already filled from the battle system.
                m_kBelong.text = ConstString.UI_GuildWar_BelongTo + m_kGuildNameR.text;
            }
            else
            {
                m_kBelong.text = ConstString.UI_GuildWar_BelongTo + m_kGuildNameB.text;
            }

            //战斗人员
            if (kData.all_players != null)
            {
                List<object> kBattleList = new List<object>();
                // Player IDs are keyed in a dictionary so each pair can claim its two players; a
                // duplicate ID is logged and only the first node is kept.
                Dictionary<uint, sanguoprotocol.BuildingPlayerNode> kPlayersDic = new Dictionary<uint, sanguoprotocol.BuildingPlayerNode>();

                foreach (var player in kData.all_players)
                {
                    if (kPlayersDic.ContainsKey(player.player_id))
                    {
                        Debug.LogError("The Same Key BuildingPlayerNode " + player.player_id);
                        continue;
                    }
                    kPlayersDic.Add(player.player_id, player);
                }
                if (kData.battle_pairs != null)
                {
                    foreach (var battle in kData.battle_pairs)
                    {
                        sanguoprotocol.BuildingPlayerNode Player_A = null;
                        sanguoprotocol.BuildingPlayerNode Player_B = null;
                        UIGuildWarriorPair.UIData kBattleData = new UIGuildWarriorPair.UIData();
                        // Player A always fills the red slot and player B the blue slot; removing
                        // claimed players keeps them out of the leftover loop, and an ID that is
                        // not found leaves its slot null.
                        if (kPlayersDic.TryGetValue(battle.player_id_A, out Player_A))
                        {
                            kBattleData.red = Player_A;
                            kPlayersDic.Remove(battle.player_id_A);
                        }
                        if (kPlayersDic.TryGetValue(battle.player_id_B, out Player_B))
                        {
                            kBattleData.blue = Player_B;
                            kPlayersDic.Remove(battle.player_id_B);
                        }
                        kBattleData.winner_id = battle.winner_id;
                        kBattleData.battle = battle.battle_id;
                        kBattleList.Add(kBattleData);
                    }
                }

                // Remaining players get single-sided entries, placed red when their guild matches
                // the red guild and blue otherwise.
                foreach (sanguoprotocol.BuildingPlayerNode player in kPlayersDic.Values)
                {
                    UIGuildWarriorPair.UIData kBattleData = new UIGuildWarriorPair.UIData();
                    if (player.guild_id == kData.m_iGuildIDRed)
                    {
                        kBattleData.red = player;
                    }
                    else
                    {
                        kBattleData.blue = player;
                    }
                    kBattleList.Add(kBattleData);
                }

                m_kDragPanel.SetData(kBattleList);
            }
            else
            {
                // Without a player list the panel is given null.
                m_kDragPanel.SetData(null);
            }
        }
    }

    private void OnEnable()
    {
        foreach (GameObject obj in m_kNames)
        {
            obj.SetActive(false);
        }
        // With city ID 6, m_nName[6] is 5, so m_kNames[4] is the only name left active; the city
        // ID must be 1 to 12.
        m_kNames[m_nName[Singleton<SYSGuildBattleSystem>.Instance().m_iCityID] - 1].SetActive(true);
    }

    private void OnQuit(GameObject obj)
    {
        Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView = EViewType.EVT_Normal;
    }

    #region animation

    private void OnClose()
    {
        base.StartCoroutine(close());
    }

    private IEnumerator close()
    {
        // Colliders stay disabled after closing; only the enter coroutine turns them back on.
        m_kPanelAnimation.Play(m_kEnterAni[1]);
        m_kPanelSwitch.SetCollider(false);

        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
            continue;
        }
    }

    private void OnOpen()
    {
        base.StartCoroutine(enter());
    }

    private IEnumerator enter()
    {
        // Refreshes before the clip plays so the panel content is current when it appears.
        _refreshUI();
        m_kPanelAnimation.Play(m_kEnterAni[0]);
        m_kPanelSwitch.SetCollider(false);

        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
            continue;
        }

        // Colliders come back only after the clip finishes, so clicks are ignored during the open
        // animation.
        m_kPanelSwitch.SetCollider(true);
    }

    private void DisableColldier()
    {
        m_kPanelSwitch.SetCollider(false);
    }

    private void EnableColldier()
    {
        m_kPanelSwitch.SetCollider(true);
    }
    #endregion
}
