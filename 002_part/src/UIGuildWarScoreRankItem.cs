using UnityEngine;
using sanguoprotocol;

/// <summary>
/// A row of the guild war ranking: rank, name, (guild of the player,) rounds won and battles won
/// of all fought.
/// </summary>
public class UIGuildWarScoreRankItem : MonoBehaviour
{
    public UILabel m_kLabRank;
    public UILabel m_kLabName;
    public UILabel m_kLabGuild;
    public UILabel m_kLabRoundWin;
    public UILabel m_kLabWinCount;

    public void SetGuildData(GuildWarGuildScore kScore)
    {
        gameObject.SetActive(true);
        m_kLabRank.text = kScore.rank.ToString();
        m_kLabName.text = kScore.guild_name;
        m_kLabGuild.text = string.Empty;
        m_kLabRoundWin.text = kScore.round_win.ToString();
        m_kLabWinCount.text = kScore.win_count + "/" + kScore.battle_count;
    }

    public void SetMemberData(GuildWarPlayerScore kScore)
    {
        gameObject.SetActive(true);
        m_kLabRank.text = kScore.rank.ToString();
        m_kLabName.text = kScore.player_name;
        m_kLabGuild.text = kScore.guild_name;
        m_kLabRoundWin.text = kScore.round_win.ToString();
        m_kLabWinCount.text = kScore.win_count + "/" + kScore.battle_count;
    }
}
