/*
 * Fills one team summary card for a given round and team from the team-battle system. It shows
 * name, server, power, head image, a lost mark and a value. The ids are stored only when the team
 * exists, so a failed fill leaves the earlier ids for callers such as a refreshing parent.
 */
using UnityEngine;

public class UITeamAbstract : MonoBehaviour {

    public int m_nTeamid { get; private set; }
    public int m_nRound { get; private set; }

    const string TeamHeadPath = "UI/CupTeam/CupTeam1_Tex";

    public UILabel m_kTeamName;
    public UILabel m_kServerName;
    public UILabel m_kZhanli;
    public UITexture m_kHead;
    public UILabel m_kPrice;
    public GameObject m_kLose;

    string getHeadPath(int i)
    {
        // Team ids are zero-based while the head images start at 1. Team 0 loads
        // UI/CupTeam/CupTeam1_Tex.
        return "UI/CupTeam/CupTeam" + i.ToString() + "_Tex";
    }

    public void FillTeam(int round, int teamid)
    {
        SYSTeamBattleSystem.Team team = Singleton<SYSTeamBattleSystem>.Instance().GetTeamInfo(teamid);
        if (team == null) return;

        m_nTeamid = teamid;
        m_nRound = round;
        if (m_kTeamName != null)
        {
            m_kTeamName.text = team.teamname;
        }
        if (m_kServerName != null)
        {
            m_kServerName.text = ConstString.ServerBelong + team.servername;
        }
        if (m_kZhanli != null)
        {
            m_kZhanli.text = ConstString.YellowBattleTotalZhanli + team.zhanli.ToString();
        }

        if (m_kHead != null)
        {
            RenderUtility.LoadUITexture(m_kHead, getHeadPath(teamid+1), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        }

        if (m_kLose != null)
        {
            // The lost mark shows when the system reports the team as not alive in that round.
            m_kLose.SetActive(!Singleton<SYSTeamBattleSystem>.Instance().GetTeamAlive(round, teamid));
        }

        if (m_kPrice != null)
        {
            // The stored price is scaled by 10000 for display, so a price of 3 shows as 30000.
            int price = Singleton<SYSTeamBattleSystem>.Instance().GetTeamPrice(round, teamid)*10000;
            m_kPrice.text = ConstString.Worth + price.ToString();
        }
    }
}
