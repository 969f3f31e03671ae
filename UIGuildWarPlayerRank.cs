/*
 * Shows the kill ranking for one guild war pairing. SetData records the first guild's id, requests
 * the ranking for both guilds and the round, and opens the panel. Update then calls RefreshUI once
 * the kill-rank dirty flag moves. RefreshUI reuses a pool of rows cloned from a template, grows it
 * when the ranking is longer, and flags rows that belong to the first guild.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGuildWarPlayerRank : MonoBehaviour
{
    public UIGrid m_kGrid;
    public UIGuildWarPlayerRankItem m_kItem;

    public UILabel m_kLabMyRank;

    public GameObject m_kBtClose;

    private List<UIGuildWarPlayerRankItem> m_kListItem = new List<UIGuildWarPlayerRankItem>();

    /// <summary>
    /// Rows whose player's guild_id equals this id are passed bRedFlag true.
    /// </summary>
    private uint m_nGuildIdRed = 0;

    private int m_nPlayerRankFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarKillRank);

    public void SetData(uint nGuildIdA, uint nGuildIdB, uint nRound)
    {
        m_nGuildIdRed = nGuildIdA;

        Singleton<SYSGuildBattleSystem>.Instance().OnReqKillList(nGuildIdA, nGuildIdB, nRound);

        gameObject.SetActive(true);
    }

    void Start()
    {
        UIEventListener.Get(m_kBtClose).onClick += OnClose;
    }

    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
    }

    void Update()
    {
        int dataflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarKillRank);
        if (dataflag != m_nPlayerRankFlag)
        {
            RefreshUI();
            m_nPlayerRankFlag = dataflag;
        }
    }

    void RefreshUI()
    {
        // Every pooled row is hidden first, so rows left over from a longer earlier ranking do not
        // stay visible.
        if (m_kListItem != null)
        {
            for (int i = 0; i < m_kListItem.Count; i++)
            {
                m_kListItem[i].gameObject.SetActive(false);
            }
        }

        m_kLabMyRank.text = string.Empty;

        sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking data = Singleton<SYSGuildBattleSystem>.Instance().GetKillRank();
        if (data == null || data.PlayerScores == null)
        {
            return;
        }

        int nCount = data.PlayerScores.Count;

        // The pool only grows. For example, 8 rows and 12 scores adds 4 clones, while 12 rows and
        // 8 scores keeps 12 rows and hides the last 4 below.
        if (nCount > m_kListItem.Count)
        {
            int nAddCount = nCount - m_kListItem.Count;
            for (int i = 0; i < nAddCount; i++)
            {
                GameObject kAdd = NGUITools.AddChild(m_kGrid.gameObject, m_kItem.gameObject);
                UIGuildWarPlayerRankItem script = kAdd.GetComponent<UIGuildWarPlayerRankItem>();
                m_kListItem.Add(script);
            }
        }

        int nMyRank = 0;

        for (int i = 0; i < m_kListItem.Count; i++)
        {
            if (i < data.PlayerScores.Count)
            {
                m_kListItem[i].SetData(data.PlayerScores[i], data.PlayerScores[i].guild_id == m_nGuildIdRed);
                // The player's own entry is found by matching the player_id sent with the ranking,
                // and its rank field, not its list position, is shown.
                if (data.PlayerScores[i].player_id == data.player_id)
                {
                    nMyRank = (int)data.PlayerScores[i].rank;
                }
            }
            else
            {
                m_kListItem[i].gameObject.SetActive(false);
            }
        }

        // A rank of 0 means no entry matched, and the label stays empty.
        if (nMyRank != 0)
        {
            m_kLabMyRank.text = ConstString.ArenaInRank + " " + nMyRank;
        }
        else
        {
            m_kLabMyRank.text = string.Empty;
        }

        // Asks the grid to lay out the rows again after the show and hide changes.
        m_kGrid.repositionNow = true;
    }
}
