/*
 * Given a pair info message, searches the pairs of the first group for the one that contains the
 * message's own guild id. It fills both guild labels and both scores from that pair and remembers
 * which side is ours. Enter is shown only when such a pair was found. Pressing Enter requests that
 * guild's battle data by server and guild id, then re-enters the war. Back hands control to the
 * list view.
 */
using UnityEngine;
using sanguoprotocol;

/// <summary>
/// Guild war situation of one guild: its pair of the first group (the two guilds, their scores),
/// a button that enters that battle and one that goes back to the list.
/// </summary>
public class UIGuildWarStart : MonoBehaviour
{
    public UIGuildWarList m_kGuildWarList;
    public UILabel m_kLabNameA;
    public UILabel m_kLabNameB;
    public UILabel m_kLabScoreA;
    public UILabel m_kLabScoreB;
    public GameObject m_kBtnEnter;
    public GameObject m_kBtnBack;

    private GuildWarGuildSimpleInfo m_kMyGuild;

    void Start()
    {
        UIEventListener.Get(m_kBtnEnter).onClick += OnEnter;
        UIEventListener.Get(m_kBtnBack).onClick += OnBack;
    }

    public void SetData(SCGuildWarPairInfo kData)
    {
        gameObject.SetActive(true);
        // Cleared first, so a message that does not contain our guild cannot leave Enter pointing
        // at an earlier guild.
        m_kMyGuild = null;
        if (kData.pairs == null || kData.pairs.Count < 1 || kData.pairs[0].pairs == null)
        {
            return;
        }
        // Only the first group is searched; pairs in later groups are never looked at.
        foreach (GuildWarPairNode kPair in kData.pairs[0].pairs)
        {
            if (kPair.guild_info_a.guild_id != kData.guild_id && kPair.guild_info_b.guild_id != kData.guild_id)
            {
                continue;
            }
            // Our side is A when A's id matches and B otherwise, while the labels keep A on the
            // left and B on the right either way.
            m_kMyGuild = (kPair.guild_info_a.guild_id == kData.guild_id) ? kPair.guild_info_a : kPair.guild_info_b;
            m_kLabNameA.text = Singleton<SYSGuildBattleSystem>.Instance().GetServerName(kPair.guild_info_a.server_id) + " " + kPair.guild_info_a.guild_name;
            // B's label puts the server name after the guild name, mirroring A's label, where it
            // comes first.
            m_kLabNameB.text = kPair.guild_info_b.guild_name + " " + Singleton<SYSGuildBattleSystem>.Instance().GetServerName(kPair.guild_info_b.server_id);
            m_kLabScoreA.text = kPair.battle_score_a.ToString();
            m_kLabScoreB.text = kPair.battle_score_b.ToString();
            // The first matching pair wins; any later pair holding the same guild is ignored.
            break;
        }
        m_kBtnEnter.SetActive(m_kMyGuild != null);
    }

    void OnEnter(GameObject go)
    {
        if (m_kMyGuild == null)
        {
            return;
        }
        // Both calls go to the same system instance: first the battle data request with our side's
        // server and guild ids, then the re-entry.
        Singleton<SYSGuildBattleSystem>.Instance().GetBattleData(m_kMyGuild.server_id, m_kMyGuild.guild_id);
        Singleton<SYSGuildBattleSystem>.Instance().ReEntryWar();
    }

    void OnBack(GameObject go)
    {
        m_kGuildWarList.ShowMainList();
    }
}
