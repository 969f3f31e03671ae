/*
 * Fills one kill-ranking row. Top ranks get a badge texture and the others a number, and the
 * player, guild and round_win labels are prefixed with one of two NGUI color tags chosen by
 * bRedFlag.
 */
using UnityEngine;

public class UIGuildWarPlayerRankItem : MonoBehaviour
{
    public UILabel m_kLabRank;
    public UITexture m_kTexRank;

    public UILabel m_kLabPlayerName;

    public UILabel m_kLabGuildName;

    public UILabel m_kLabKillNum;

    public void SetData(sanguoprotocol.GuildWarPlayerScore data, bool bRedFlag)
    {
        // Both rank widgets start hidden, so only the one chosen below is visible on a reused row.
        m_kTexRank.gameObject.SetActive(false);
        m_kLabRank.gameObject.SetActive(false);

        int nRank = (int)data.rank;
        // Ranks of 3 or below load a badge path built by appending the rank, so rank 2 gives
        // "UI/Ranking/Badge_12".
        if (nRank <= 3)
        {
            m_kTexRank.gameObject.SetActive(true);
            RenderUtility.LoadUITexture(m_kTexRank, "UI/Ranking/Badge_1" + nRank, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        }
        else
        {
            m_kLabRank.gameObject.SetActive(true);
            m_kLabRank.text = nRank.ToString();
        }

        m_kLabPlayerName.text = data.player_name;

        m_kLabGuildName.text = data.guild_name;

        m_kLabKillNum.text = data.round_win.ToString();
        

        // The color tag goes in front of the text already set, so the whole label takes that
        // color.
        if (bRedFlag)
        {
            m_kLabPlayerName.text = "[f68357]" + m_kLabPlayerName.text;
            m_kLabGuildName.text = "[f68357]" + m_kLabGuildName.text;
            m_kLabKillNum.text = "[f68357]" + m_kLabKillNum.text;
        }
        else
        {
            m_kLabPlayerName.text = "[66c5fc]" + m_kLabPlayerName.text;
            m_kLabGuildName.text = "[66c5fc]" + m_kLabGuildName.text;
            m_kLabKillNum.text = "[66c5fc]" + m_kLabKillNum.text;
        }

        gameObject.SetActive(true);
    }
}
