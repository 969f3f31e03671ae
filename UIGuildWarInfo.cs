/*
 * Shows the guild war info panel: a score bar, digit-sprite scores, alive troop counts and a text
 * feed of battle events, read from the SYSGuildBattleSystem singleton. Update polls two change
 * counters on that singleton and rebuilds the feed or the score block only when its counter
 * differs from the value last seen. The feed is rebuilt whole from GetBattleFeed each time, with
 * _GetWarInfoText turning each recognised entry into one timestamped, colored line. Opening and
 * closing play the panel's first and second animation clips while the panel switch's collider is
 * turned off.
 */
using UnityEngine;
using System.Collections;
using sanguoprotocol;

/// <summary>
/// Info panel with the score summary and a battle feed rebuilt from the server feed.
/// </summary>
public class UIGuildWarInfo : MonoBehaviour 
{
    public GameObject       m_kBtnClose = null;

    public Animation        m_kPanelAnimation;
    private UIPanelSwitch   m_kPanelSwitch;
    /// <summary>
    /// The close button does not animate this panel itself; it hands hiding back to this owner
    /// through ShowInfoView(false).
    /// </summary>
    public UIGuildWar       m_kGuildWar;

    public UISprite     m_kSlideBar = null;
    public UILabel      m_kGuildNameR = null;
    public UILabel      m_kGuildNameB = null;
    public UIAtlasTypography m_kGuildScoreR = null;
    public UIAtlasTypography m_kGuildScoreB = null;
    public UILabel      m_kGuildTroopR = null;
    public UILabel      m_kGuildTroopB = null;

    public UILabel      m_kContent = null;

    /// <summary>
    /// Holds the names of the first two animation states: index 0 is played by enter() and index 1
    /// by close(). If the animation has fewer than two states, the missing slots stay null.
    /// </summary>
    private string[]    m_kEnterAni = new string[2];

    /// <summary>
    /// There are separate counters for the feed and the battle state, so each part is rebuilt only
    /// when its own data changes.
    /// </summary>
    private int m_nFeedDirty = -1;
    private int m_nBattleDirty = -1;

    void Awake()
    {
        UIEventListener.Get(m_kBtnClose).onClick += OnBtnClose;

        m_kPanelSwitch = base.GetComponent<UIPanelSwitch>();

        int i = 0;
        // Enumerating an Animation yields its AnimationState entries; the loop stops once both
        // slots are filled.
        foreach (AnimationState state in m_kPanelAnimation)
        {
            m_kEnterAni[i++] = state.name;
            if (i == m_kEnterAni.Length)
            {
                break;
            }
        }

        // The labels start blank, and the -1 counters make the first Update fill them unless the
        // system's own counters are also -1.
        m_kContent.text = string.Empty;
        m_kGuildNameR.text = string.Empty;
        m_kGuildNameB.text = string.Empty;
        m_kGuildTroopR.text = string.Empty;
        m_kGuildTroopB.text = string.Empty;
    }

	void Update () 
	{
	    if (m_nFeedDirty != Singleton<SYSGuildBattleSystem>.Instance().m_nFeedDirty)
	    {
	        m_nFeedDirty = Singleton<SYSGuildBattleSystem>.Instance().m_nFeedDirty;

            SCGuildWarBattleFeed data = Singleton<SYSGuildBattleSystem>.Instance().GetBattleFeed();
            // The whole feed is rebuilt from scratch, so entries removed on the server side also
            // vanish here.
            string strInfo = string.Empty;

            // A null reply or null feed list leaves strInfo empty, which clears any earlier feed
            // text.
            if (data != null && data.feeds != null)
            {
                foreach (var info in data.feeds)
                {
                    strInfo += _GetWarInfoText(info);
                }
            }

            m_kContent.text = strInfo;
	    }

        if (m_nBattleDirty != Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty)
        {
            m_nBattleDirty = Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty;

            // Same as the overview: red's share of the total, shown as an even split when both scores
            // are 0.
            int iPointTotal = Singleton<SYSGuildBattleSystem>.Instance().m_iPointRed +
                                                Singleton<SYSGuildBattleSystem>.Instance().m_iPointBlue;
            // Example: red 30 and blue 10 give 30 / 40 = 0.75 of the bar filled.
            m_kSlideBar.fillAmount = iPointTotal == 0 ? 0.5f : (float)Singleton<SYSGuildBattleSystem>.Instance().m_iPointRed /
                                                iPointTotal;

            m_kGuildNameR.text = Singleton<SYSGuildBattleSystem>.Instance().m_strNameRed;
            m_kGuildNameB.text = Singleton<SYSGuildBattleSystem>.Instance().m_strNameBlue;

            System.Collections.Generic.List<string> strList = new System.Collections.Generic.List<string>();
            int iPointRed = Singleton<SYSGuildBattleSystem>.Instance().m_iPointRed;
            // Digits come out lowest first and are reversed for display, so 42 gives "D2","D4" and
            // then "D4","D2"; a score of 0 passes an empty list to Show.
            for (; iPointRed != 0; iPointRed /= 10)
            {
                strList.Add("D" + iPointRed % 10);
            }
            strList.Reverse();
            m_kGuildScoreR.Show(strList);

            strList.Clear();
            int iPointBlue = Singleton<SYSGuildBattleSystem>.Instance().m_iPointBlue;
            for (; iPointBlue != 0; iPointBlue /= 10)
            {
                strList.Add("D" + iPointBlue % 10);
            }
            strList.Reverse();
            m_kGuildScoreB.Show(strList);

            // Produces the prefix followed by alive/total, for example 12/20 when 12 of 20 red
            // members are alive.
            m_kGuildTroopR.text = ConstString.UI_GuildWar_Troops_Count + Singleton<SYSGuildBattleSystem>.Instance().GetAliveCount(EGuildType.EGT_RED).ToString()
                                               + "/" + Singleton<SYSGuildBattleSystem>.Instance().m_iTotalMemberRed;

            m_kGuildTroopB.text = ConstString.UI_GuildWar_Troops_Count + Singleton<SYSGuildBattleSystem>.Instance().GetAliveCount(EGuildType.EGT_BLUE).ToString()
                                              + "/" + Singleton<SYSGuildBattleSystem>.Instance().m_iTotalMemberBlue;
        }
	}

    private void OnBtnClose(GameObject obj)
    {
        // Hiding goes through the owner view rather than calling OnClose here.
        m_kGuildWar.ShowInfoView(false);
    }

    private void OnClose()
    {
        StartCoroutine(close());
    }

    /// <summary>
    /// Asks the server for the round feed between the two current guilds. The reply is expected to
    /// bump m_nFeedDirty.
    /// </summary>
    private void OnRefreshFeed(GameObject obj)
    {
        CSReqGuildWarBattleFeed req = new CSReqGuildWarBattleFeed();
        // The red guild's id is always sent as guild_id_a and the blue guild's as guild_id_b.
        req.guild_id_a = Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed;
        req.guild_id_b = Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDBlue;
        Game.Instance().GetNetMsgSender().Send(req, sanguoprotocol.ProtocolType.CS_REQ_GUILD_WAR_ROUND_BATTLE_FEED);
    }

    private IEnumerator close()
    {
        // close() turns the collider off and never turns it back on; only enter() restores it once
        // its own animation has finished.
        m_kPanelAnimation.Play(m_kEnterAni[1]);
        m_kPanelSwitch.SetCollider(false);

        // Yields one frame at a time until the clip stops, so the coroutine ends only after the
        // animation has finished.
        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
            continue;
        }
    }

    private void OnOpen()
    {
        StartCoroutine(enter());
    }

    private IEnumerator enter()
    {
        m_kPanelAnimation.Play(m_kEnterAni[0]);
        m_kPanelSwitch.SetCollider(false);

        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
            continue;
        }

        // Input comes back only after the enter animation ends, so clicks made while it plays are
        // blocked.
        m_kPanelSwitch.SetCollider(true);
    }

    /// <summary>
    /// Turns one feed entry into a colored line with a [HH:MM:SS] prefix. Unknown op types give an
    /// empty string and so add no line.
    /// </summary>
    private string _GetWarInfoText(GuildWarBattleFeed date)
    {
        string szInfo = string.Empty;

        // A null entry returns early and so adds nothing to the feed.
        if (date == null)
        {
            return string.Empty;
        }

        string redName = string.Empty;
        string blueName = string.Empty;
        string tempColorR = "[ff0000]";
        string tempColorB = "[7a96ff]";
        // The colors follow guild_id_1 rather than name_1's real side. When guild_id_1 is not red,
        // the names and colors are swapped so name_1 still takes the first color.
        if (Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed == date.guild_id_1)
        {
            redName = Singleton<SYSGuildBattleSystem>.Instance().m_strNameRed;
            blueName = Singleton<SYSGuildBattleSystem>.Instance().m_strNameBlue;
        }
        else
        {
            redName = Singleton<SYSGuildBattleSystem>.Instance().m_strNameBlue;
            blueName = Singleton<SYSGuildBattleSystem>.Instance().m_strNameRed;
            tempColorR = "[7a96ff]";
            tempColorB = "[ff0000]";
        }

        if (date.op_type == (uint)EBATTLE_OP_TYPE.BTOP_WIN)
        {
            // For a win, extra_data is formatted as a plain number for the third placeholder.
            szInfo = string.Format(ConstString.UI_GuildWar_Info_1, tempColorR + date.name_1 + "[-]", tempColorB + date.name_2 + "[-]", date.extra_data.ToString());
        }
        else if (date.op_type == (uint)EBATTLE_OP_TYPE.BTOP_ROUND_WIN)
        {
            // The round-win text passes name_2 in the second color for both the second and third
            // placeholders.
            szInfo = string.Format(ConstString.UI_GuildWar_Info_2, tempColorR + date.name_1 + "[-]", tempColorB + date.name_2 + "[-]", tempColorB + date.name_2 + "[-]");
        }
        else if (date.op_type == (uint)EBATTLE_OP_TYPE.BTOP_OWNER_STOLEN)
        {
            // In the city and castle cases, extra_data is a city id that GetCityName resolves to a
            // display name.
            string name = Singleton<SYSGuildBattleSystem>.Instance().GetCityName(date.extra_data);

            szInfo = string.Format(ConstString.UI_GuildWar_Info_3, tempColorR + date.name_1 + "[-]", tempColorB + date.name_2 + "[-]", tempColorB + name + "[-]");
        }
        else if (date.op_type == (uint)EBATTLE_OP_TYPE.BTOP_CITY_LOST)
        {
            string name = Singleton<SYSGuildBattleSystem>.Instance().GetCityName(date.extra_data);

            // The city-lost text names only the second guild, and both of its arguments use the
            // second color.
            szInfo = string.Format(ConstString.UI_GuildWar_Info_4, tempColorB + date.name_2 + "[-]", tempColorB + name + "[-]");
        }
        else if (date.op_type == (uint)EBATTLE_OP_TYPE.BTOP_CASTLE_WIN)
        {
            string name = Singleton<SYSGuildBattleSystem>.Instance().GetCityName(date.extra_data);

            // Both castle cases color the guild name and the city with the first color.
            szInfo = string.Format(ConstString.UI_GuildWar_Info_5, tempColorR + date.name_1 + "[-]", tempColorR + name + "[-]");
        }
        else if (date.op_type == (uint)EBATTLE_OP_TYPE.BTOP_CASTLE_LOST)
        {

            string name = Singleton<SYSGuildBattleSystem>.Instance().GetCityName(date.extra_data);

            szInfo = string.Format(ConstString.UI_GuildWar_Info_6, tempColorR + date.name_1 + "[-]", tempColorR + name + "[-]");
        }

        // The timestamp and newline are added only for recognised entries, so unknown ones leave
        // no blank lines.
        if (szInfo != string.Empty)
        {
            // date.time is converted with UT_TimeSystem.CTimeToDate; the D2 format pads each part
            // to two digits, so 9:05:03 prints as 【09:05:03】.
            System.DateTime dt = UT_TimeSystem.CTimeToDate(date.time);
            string time = string.Format("【{0:D2}:{1:D2}:{2:D2}】", dt.Hour, dt.Minute, dt.Second);
            szInfo = time + szInfo + '\n';
        }

        return szInfo;
    }
}
