using UnityEngine;

/// <summary>
/// The help page: shows the title and text of a help topic from the help table (CSVHelp, id =
/// the topic's value). It is shown over the screen without hiding it, and closes the same way.
/// </summary>
public class UIHelp : MonoBehaviour
{
    /// <summary>
    /// Help topics; UI_HELP_MS_COMMERCIAL is the first of the market topics, one a market.
    /// </summary>
    public enum HelpItem
    {
        HI_AdvanceStarSelect = 1,
        HI_Arena,
        HI_BuZhen,
        HI_CardSmriti,
        HI_Challenge,
        HI_CharInfo,
        HI_Chouka,
        HI_Competitor,
        HI_CupTeamWar,
        HI_GuildCornucopia,
        HI_GuildInfo,
        HI_GuildList,
        HI_GuildMember,
        HI_GuildTech,
        HI_GuildWarBattle,
        HI_GuildWarJoin,
        HI_GuildWarRole,
        HI_PrivacyPolicy,
        HI_SettlementLaw,
        HI_ShopLaw,
        HI_Store,
        HI_Upgrade,
        HI_WeaponRecast,
        HI_WeaponSmriti,
        HI_WeaponUpgrade,
        HI_YellowBattle,
        UI_HELP_MS_COMMERCIAL
    }

    public UILabel m_kLabelTitle;
    public UILabel m_kLabelContent;
    public GameObject m_kBtnClose;

    void Start()
    {
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    public void ReceiveHelpItem(HelpItem eItem)
    {
        CSVHelp.Item kItem = CSVHelp.Instance().GetItem((int)eItem);
        if (kItem == null)
        {
            Debug.LogWarning("no help item: " + eItem);
            return;
        }
        m_kLabelTitle.text = kItem.strTitle;
        m_kLabelContent.text = kItem.strContent;
    }

    void OnClose(GameObject go)
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_HELP, false);
    }
}
