/*
 * Shows the guild-war kill ranking panel. Enabling the panel asks SYSGuildBattleSystem for the
 * kill list of the current red and blue guilds and round. Update polls the kill-rank dirty flag in
 * PlayerData and rebuilds the rows through RefreshUI when the flag changes. Awake wires the close
 * button and records the names of the panel animation's first two clips, which the open and close
 * coroutines play.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;



public class UIGuildWarRank : MonoBehaviour

{

    public GameObject m_kBtnClose;

    public Animation m_kPanelAnimation;

    public UIGuildWar m_kGuildWar;

    public UT_UIDragPanel m_kDragPanel;



    private UIPanelSwitch m_kPanelSwitch;



    /// <summary>
    /// Holds the first two animation state names in enumeration order: index 0 plays on open and
    /// index 1 on close. If there are fewer clips, the remaining entries stay null.
    /// </summary>
    private string[] m_kEnterAni = new string[2];

    void Awake()

    {

        UIEventListener.Get(m_kBtnClose).onClick      += this.OnBtnClose;



        m_kPanelSwitch = GetComponent<UIPanelSwitch>();

        int index = 0;

        foreach (AnimationState state in m_kPanelAnimation )

        {

            m_kEnterAni[index++] = state.name;

            if (index == m_kEnterAni.Length)

                break;

        }

    }



    /// <summary>
    /// Set from the flag when the component is created. Rows are rebuilt only once the flag differs
    /// from this value, and it is updated after each rebuild.
    /// </summary>
    private int m_nPlayerRankFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarKillRank);

    void OnEnable()

    {

        Singleton<SYSGuildBattleSystem>.Instance().OnReqKillList(Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed, Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDBlue, Singleton<SYSGuildBattleSystem>.Instance().m_iRoundID);

    }



    void Update()

    {

        int flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarKillRank);

        if (flag != m_nPlayerRankFlag)

        {

            RefreshUI();

            m_nPlayerRankFlag = flag;

        }

    }



    void RefreshUI()

    {

        // Missing ranking data, or missing scores, returns early and leaves the previous rows on
        // screen.
        sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking rankdata = Singleton<SYSGuildBattleSystem>.Instance().GetKillRank();

        if (rankdata == null || rankdata.PlayerScores == null)

            return;



        int count = rankdata.PlayerScores.Count;

        List<object> listData = new List<object>();

        for (int i = 0; i < count; ++i)
        {
            var player_score = rankdata.PlayerScores[i];
            var rankItem = new UIRankingItemFiller.UIData();
            rankItem.rank = (int)player_score.rank;
            rankItem.color = Color.white;

            string szColorCode = string.Empty;
            string szColorEnd = "[-]";
            // Rows whose guild_id equals the red guild's ID get one colour code, and every other
            // guild gets the second. The colour wraps the name, guild and round_win labels but not
            // the rank.
            if (player_score.guild_id == Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed)
            {
                szColorCode = "[f03424]";
            }
            else
            {
                szColorCode = "[66c5fc]";
            }

            rankItem.labels = new List<string>();
            rankItem.labels.Add(player_score.rank.ToString());
            rankItem.labels.Add(szColorCode + player_score.player_name + szColorEnd);
            rankItem.labels.Add(szColorCode + player_score.guild_name + szColorEnd);
            rankItem.labels.Add(szColorCode + player_score.round_win.ToString() + szColorEnd);

            listData.Add(rankItem);
        }

        // Each row holds four labels in column order: rank, player name, guild name and round
        // wins.
        m_kDragPanel.SetData(listData);
    }



    void OnBtnClose(GameObject go)

    {

        m_kGuildWar.ShowRankView(false);

    }



    void OnClose()

    {

        StartCoroutine(close());

    }



    IEnumerator close()

    {

        // Unlike enter, close leaves the panel collider disabled after the animation ends.
        m_kPanelAnimation.Play(m_kEnterAni[1]);

        m_kPanelSwitch.SetCollider(false);

        while (m_kPanelAnimation.isPlaying)

        {

            yield return null;

        }

    }



    void OnOpen()

    {

        StartCoroutine(enter());

    }

    /// <summary>
    /// The panel collider is disabled while the opening animation plays, so input is blocked, and
    /// it is re-enabled when the animation stops.
    /// </summary>
    IEnumerator enter()

    {

        m_kPanelAnimation.Play(m_kEnterAni[0]);

        m_kPanelSwitch.SetCollider(false);

        while (m_kPanelAnimation.isPlaying)

        {

            yield return null;

        }

        m_kPanelSwitch.SetCollider(true);

    }

}
