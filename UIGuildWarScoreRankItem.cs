/*
 * Fills one guild war ranking row from either a guild's score or a player's score; both setters
 * show the row, and a guild row leaves the guild column empty because the name label already holds
 * the guild's name.
 */
using UnityEngine;
using sanguoprotocol;

/// <summary>
/// A row of the guild war ranking: rank, name, (guild of the player,) rounds won.
/// </summary>
public class UIGuildWarScoreRankItem : MonoBehaviour
{
    public UILabel m_kLabRank;
    public UILabel m_kLabName;
    public UILabel m_kLabGuild;
    public UILabel m_kLabRoundWin;

    public void SetGuildData(GuildWarGuildScore kScore)
    {
        // Filling the row also makes it visible; no method here hides it again.
        gameObject.SetActive(true);
        m_kLabRank.text = kScore.rank.ToString();
        m_kLabName.text = kScore.guild_name;
        m_kLabGuild.text = string.Empty;
        m_kLabRoundWin.text = kScore.round_win.ToString();
    }

    public void SetMemberData(GuildWarPlayerScore kScore)
    {
        gameObject.SetActive(true);
        m_kLabRank.text = kScore.rank.ToString();
        m_kLabName.text = kScore.player_name;
        m_kLabGuild.text = kScore.guild_name;
        m_kLabRoundWin.text = kScore.round_win.ToString();
    }
}
