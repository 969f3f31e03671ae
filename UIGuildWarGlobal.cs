/*
 * Drives the whole-battle overview panel: a score bar and digit-sprite scores for both guilds,
 * alive-over-total troop counts, and a ticker for the latest group chat message. Update redraws
 * the scores only when the battle system's shared m_nBattleDirty counter changes but polls the
 * chat system every frame. Buttons open chat on the group channel, switch the battle system to the
 * normal view, or ask for confirmation before leaving for the guild scene. The open and close
 * coroutines play the first or second animation state and disable the panel's colliders while it
 * runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIGuildWarGlobal : MonoBehaviour
{
    public GameObject m_kBtnNormal;
    public GameObject m_kBtnQuit;
    public UISprite m_kSlideBar;
    public UILabel m_kGuildNameR;
    public UILabel m_kGuildNameB;
    public UIAtlasTypography m_kGuildScoreR;
    public UIAtlasTypography m_kGuildScoreB;
    public UILabel m_kGuildTroopR;
    public UILabel m_kGuildTroopB;

    public Animation m_kPanelAnimation;

    public GameObject m_kBtnChat;
    public UILabel m_kNewWorldMsg;
    public GameObject m_kChatBg;
    /// <summary>
    /// Last chat message shown; it is compared by reference, so each message is displayed once.
    /// </summary>
    private sanguoprotocol.ChatMsg m_ChatMsg;

    private UIPanelSwitch m_kPanelSwitch;
    /// <summary>
    /// First two animation state names, filled in Awake: element 0 is played on open and element 1
    /// on close.
    /// </summary>
    private string[] m_kEnterAni = new string[2];

    /// <summary>
    /// Last m_nBattleDirty value seen; -1 forces a refresh on the first Update unless the counter
    /// itself is -1.
    /// </summary>
    private int m_nDirty = -1;

    void Awake()
    {
        m_kPanelSwitch = base.GetComponent<UIPanelSwitch>();

        int i = 0;
        foreach (AnimationState state in m_kPanelAnimation)
        {
            m_kEnterAni[i++] = state.name;
            if (i == m_kEnterAni.Length)
            {
                break;
            }
        }
    }

    void Start()
    {
        m_kGuildNameR.text = Singleton<SYSGuildBattleSystem>.Instance().m_strNameRed;
        m_kGuildNameB.text = Singleton<SYSGuildBattleSystem>.Instance().m_strNameBlue;
        // The chat button is shown only when GetJoin reports true.
        m_kBtnChat.SetActive(Singleton<SYSGuildBattleSystem>.Instance().GetJoin());
        UIEventListener.Get(m_kBtnChat).onClick += OnBtnChat;
        UIEventListener.Get(m_kBtnNormal).onClick += OnBtnNormal;
        UIEventListener.Get(m_kBtnQuit).onClick += OnBtnQuit;
    }

    void Update()
    {
        if (m_nDirty != Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty)
        {
            m_nDirty = Singleton<SYSGuildBattleSystem>.Instance().m_nBattleDirty;
            _refreshUI();
        }

        updateNewWorldMsg();
    }

    private void _refreshUI()
    {
        // Red's share of the total score. When both scores are 0 the bar is split evenly.
        int iPointTotal = Singleton<SYSGuildBattleSystem>.Instance().m_iPointRed +
                                            Singleton<SYSGuildBattleSystem>.Instance().m_iPointBlue;
        // Example: red 30 and blue 10 give a fill of 0.75.
        m_kSlideBar.fillAmount = iPointTotal == 0 ? 0.5f :
                                            (float)Singleton<SYSGuildBattleSystem>.Instance().m_iPointRed / iPointTotal;

        // Builds sprite names from the least significant digit up, then reverses them, e.g. 305
        // gives D5, D0, D3, then D3, D0, D5; a score of 0 yields an empty list.
        List<string> strList = new List<string>();
        int iPointRed = Singleton<SYSGuildBattleSystem>.Instance().m_iPointRed;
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

        // Each troop label reads alive count over total members for that side.
        m_kGuildTroopR.text = ConstString.UI_GuildWar_Troops_Count + Singleton<SYSGuildBattleSystem>.Instance().GetAliveCount(EGuildType.EGT_RED).ToString()
                                            + "/" + Singleton<SYSGuildBattleSystem>.Instance().m_iTotalMemberRed;

        m_kGuildTroopB.text = ConstString.UI_GuildWar_Troops_Count + Singleton<SYSGuildBattleSystem>.Instance().GetAliveCount(EGuildType.EGT_BLUE).ToString()
                                          + "/" + Singleton<SYSGuildBattleSystem>.Instance().m_iTotalMemberBlue;
    }

    private void updateNewWorldMsg()
    {
        sanguoprotocol.ChatMsg data = Singleton<SYSChat>.Instance().GetNewGroupMsg();
        // A new non-null message restarts the hide timer, so each message stays up for 10 seconds
        // from its arrival.
        if (null != data && data != m_ChatMsg)
        {
            StopCoroutine("clock");

            m_ChatMsg = data;

            string strSrcName = "[FFDD33][" + data.strSrcName + "][-]";
            string strChannelName = Singleton<SYSChat>.Instance().GetChannelName(1);
            strChannelName = "[3366FF][" + strChannelName + "][-]";
            string szContextText = strChannelName + strSrcName + data.strContent;
            // Newlines are stripped so the message fits the single ticker line.
            szContextText = szContextText.Replace("\n", string.Empty);
            m_kNewWorldMsg.text = szContextText;
            m_kChatBg.gameObject.SetActive(true);

            StartCoroutine("clock");
        }
    }

    /// <summary>
    /// Clears and hides the ticker 10 seconds after it starts.
    /// </summary>
    IEnumerator clock()
    {
        yield return new WaitForSeconds(10);
        m_kNewWorldMsg.text = string.Empty;
        m_kChatBg.SetActive(false);
    }

    void OnEnable()
    {
        // Deactivating the GameObject stops its coroutines, so a message still on screen gets a
        // fresh 10-second timer when the panel is re-enabled.
        if (m_kNewWorldMsg.text.Length > 0)
        {
            StopCoroutine("clock");
            StartCoroutine("clock");
        }
    }

    private void OnBtnChat(GameObject obj)
    {
        // The object returned by ShowUI is checked for a UIChat component, and if one is found it
        // is switched to the group channel.
        GameObject go = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_CHAT);
        UIChat kUIChat = go.GetComponent<UIChat>();
        if (kUIChat != null)
        {
            kUIChat.SetDefaultChannel(EChatMsgType.CMT_Group);
        }
    }

    private void OnBtnNormal(GameObject obj)
    {
        Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView = EViewType.EVT_Normal;
    }

    private void OnBtnQuit(GameObject obj)
    {
        // Quit runs only if the player confirms; the null argument is passed for the other choice.
        Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_GuildWar_Quit, Quit, null);
    }

    /// <summary>
    /// Closes the battle UI, enters the guild scene, then resets the view to none, in that order.
    /// </summary>
    private void Quit()
    {
        Singleton<UIManager>.Instance().CloseGuildWarBattle();
        Singleton<SYSGuild>.Instance().EnterGuildScene(true);
        Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView = EViewType.EVT_None;
    }

    private void OnClose()
    {
        StartCoroutine(close());
    }

    private IEnumerator close()
    {
        // Colliders stay disabled after closing; only enter restores them.
        m_kPanelAnimation.Play(m_kEnterAni[1]);
        m_kPanelSwitch.SetCollider(false);

        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
            continue;
        }
    }

    private void OnOpen()
    {
        base.StartCoroutine(enter());
    }

    private IEnumerator enter()
    {
        // Colliders come back only after the open clip finishes.
        m_kPanelAnimation.Play(m_kEnterAni[0]);
        m_kPanelSwitch.SetCollider(false);

        while (m_kPanelAnimation.isPlaying)
        {
            yield return null;
            continue;
        }

        m_kPanelSwitch.SetCollider(true);
    }

    private void DisableColldier()
    {
        m_kPanelSwitch.SetCollider(false);
    }

    private void EnableColldier()
    {
        m_kPanelSwitch.SetCollider(true);
    }
}
