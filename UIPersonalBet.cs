/*
 * Lists the local player's past bets in a fixed set of item widgets. Awake hides every item and
 * caches the MyBet data version. Update rebuilds the list from SYSTeamBattleSystem whenever that
 * version changes.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

public class UIPersonalBet : MonoBehaviour
{
    public GameObject m_kPrompt;
    public GameObject m_kClose;
    public UIBetItem[] m_kItems;

    int m_nVersion = -1;

	void Awake () 
    {
        // Because the version is cached here, items are first filled only when the bet data
        // changes after Awake.
        m_nVersion = GetDataVersion();

        foreach(UIBetItem item in m_kItems)
            item.gameObject.SetActive(false);
	}
	
	void Update () 
    {
        if (m_nVersion != GetDataVersion())
        {
            m_nVersion = GetDataVersion();
            Refresh();
        }
	}

    void Refresh()
    {
        List<SYSTeamBattleSystem.OwnBet> bets = Singleton<SYSTeamBattleSystem>.Instance().GetOwnHistoryBets();
        // With no bets the prompt shows and the return leaves the items as they were.
        if (bets == null || bets.Count == 0)
        {
            m_kPrompt.SetActive(true);
            return;
        }

        m_kPrompt.SetActive(false);

        int i = 0;
        // Fills the first min(bet count, item count) items; extra bets are not shown.
        for(; i < bets.Count && i < m_kItems.Length; i++)
        {
            m_kItems[i].Fill(bets[i]);
            m_kItems[i].gameObject.SetActive(true);
        }

        for (; i < m_kItems.Length; i++)
        {
            m_kItems[i].gameObject.SetActive(false);
        }
    }

    int GetDataVersion()
    {
        return Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.MyBet);
    }
}
