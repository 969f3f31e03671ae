/*
 * Runs the bidding tab of the guild war join screen. It shows the bidding guilds, the guild's own
 * bid total as digit sprites, a countdown to the end of bidding and a feed of bids, and it has a
 * stepper for choosing how many tickets to bid. Start requests the bid info and wires the buttons.
 * Update rebuilds everything through RefreshUI when the bid-info dirty flag changes, then redraws
 * the countdown and the clamped ticket count every frame. Confirm opens a confirm box, and its OK
 * sends the chosen count through DoBid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using sanguoprotocol;

public class UIGuildWarJoinApply : MonoBehaviour 
{
    public UIGrid m_kGrid;
    public UIGuildWarJoinApplyItem m_kItem;
    private SCGetAllGuildWarBidInfo m_bidInfoData;
    public UILabel m_kLabLeftTime;
    public UILabel m_kLabCurCount;
    public UILabel m_kLabBidCount;
    public UILabel m_kLabFeedInfo;
    public UILabel m_kLabOperationNum;
    public GameObject m_kBtnConfirm;
    public GameObject m_kBtnAddOne;
    public GameObject m_kBtnAddTen;
    public GameObject m_kBtnReduceOne;
    public GameObject m_kBtnReduceTen;
    public GameObject m_kBtnHelp;
    public GameObject m_kBtnInfo;
    public GameObject m_kFxNumChange;
    public GameObject m_kOperationObj;
    /// <summary>
    /// Copied from bid_left_time on each refresh and compared with server time as an absolute end
    /// time; a value of 0 means no countdown.
    /// </summary>
    private uint m_nEndTime;

    private List<UIGuildWarJoinApplyItem> m_kItemList = new List<UIGuildWarJoinApplyItem>();
    public List<UISprite> m_kListSpriteNum = new List<UISprite>();
    /// <summary>
    /// Stays -1 until the first refresh, which lets RefreshUI tell the first fill, shown without
    /// the change effect, apart from later ones.
    /// </summary>
    private int m_nCurTicketNum = -1;
    /// <summary>
    /// Tickets the player is about to bid; Update keeps it between 0 and guild_money, and each
    /// refresh resets it to 0.
    /// </summary>
    private int m_nTicketNum = 1;

    private int m_nBidInfoFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildBidInfo);

	void Start () 
    {
        Singleton<SYSGuildBattleSystem>.Instance().OnReqGuildWarBidInfo();

        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kBtnAddOne).onClick += OnChangeNum;
        UIEventListener.Get(m_kBtnAddTen).onClick += OnChangeNum;
        UIEventListener.Get(m_kBtnReduceOne).onClick += OnChangeNum;
        UIEventListener.Get(m_kBtnReduceTen).onClick += OnChangeNum;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
        UIEventListener.Get(m_kBtnInfo).onClick += OnInfo;
	}

    void OnChangeNum(GameObject kGo)
    {
        if (kGo == m_kBtnAddOne)
        {
            // Adding one past the guild's money is ignored, while adding ten clamps instead: with
            // 25 money and 20 chosen, +10 gives 25.
            if (m_nTicketNum + 1 > (long)m_bidInfoData.guild_money)
                return;
            else
                m_nTicketNum += 1;
        }
        else if (kGo == m_kBtnAddTen)
        {
            if (m_nTicketNum + 10 > (long)m_bidInfoData.guild_money)
            {
                m_nTicketNum = (int)m_bidInfoData.guild_money;
                return;
            } 
            else
                m_nTicketNum += 10;
        }
        else if (kGo == m_kBtnReduceOne)
        {
            // Taking one below zero is ignored, while taking ten clamps instead, so 4 minus ten
            // gives 0.
            if (m_nTicketNum - 1 < 0)
                return;
            else
                m_nTicketNum -= 1;
        }
        else if (kGo == m_kBtnReduceTen)
        {
            if (m_nTicketNum - 10 < 0)
            {
                m_nTicketNum = 0;
                return;
            }
            else
                m_nTicketNum -= 10;
        }

    }

    void OnConfirm(GameObject kGo)
    {
        // A count of 0 sends nothing and opens no dialog.
        if (m_nTicketNum <= 0)
            return;

        GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_GuildWar_DoBid_Confirm);
        go.transform.localPosition += new Vector3(0, 0, -1);
        // DoBid runs only from the confirm event and reads m_nTicketNum when OK is pressed, not
        // when the dialog opened.
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += DoBid;
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
    }

    void DoBid()
    {
        Singleton<SYSGuildBattleSystem>.Instance().OnReqGuildWarDoBid(m_nTicketNum);
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    void Update()
    {
        int nTempFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildBidInfo);
        if (nTempFlag != m_nBidInfoFlag)
        {
            RefreshUI();
            m_nBidInfoFlag = nTempFlag;
        }
        // These run every frame, even before any bid info arrives; the ticket update simply
        // returns while the data is null.
        OnUpdateFightTime();
        OnUpdateTicketOperationNum();
    }

    private void OnUpdateTicketOperationNum()
    {
        if (m_bidInfoData == null)
            return;

        // Clamps against the latest guild_money, so a chosen count above a newly reported balance
        // drops to that balance.
        if (m_nTicketNum > (long)m_bidInfoData.guild_money)
            m_nTicketNum = (int)m_bidInfoData.guild_money;
        else if (m_nTicketNum < 0)
            m_nTicketNum = 0;

        m_kLabOperationNum.text = m_nTicketNum.ToString();
    }

    private void RefreshUI()             
    {
        m_bidInfoData = Singleton<SYSGuildBattleSystem>.Instance().GetGuildWarBidInfo();
        if (m_bidInfoData == null)
            return;

        int nBidCount = m_bidInfoData.all_bid_guilds == null ? 0 : m_bidInfoData.all_bid_guilds.Count;
        // Rows are only ever added: the list grows to the largest guild count seen, and rows
        // beyond the current count are hidden below.
        int nAddCount = nBidCount - m_kItemList.Count;
        // The template stays hidden; each clone is switched on by its SetData call.
        m_kItem.gameObject.SetActive(false);
        m_nEndTime = m_bidInfoData.bid_left_time;

        if (nAddCount > 0)
        {
            for (int i = 0; i < nAddCount; i++)
            {
                GameObject go = NGUITools.AddChild(m_kGrid.gameObject, m_kItem.gameObject);
                UIGuildWarJoinApplyItem kItem = go.GetComponent<UIGuildWarJoinApplyItem>();
                m_kItemList.Add(kItem);
            }
        }

        // Stays true only while no listed guild has a non-zero bid_count, that is, while no bid
        // amounts are shown.
        bool bShowNum = true;
        for (int i = 0; i < m_kItemList.Count; i++)
        {
            if (i < m_bidInfoData.all_bid_guilds.Count)
            {
                m_kItemList[i].SetData(m_bidInfoData.all_bid_guilds[i], i);
                if (m_bidInfoData.all_bid_guilds[i].bid_count != 0)
                    bShowNum = false;
            }
            else
                m_kItemList[i].gameObject.SetActive(false);
        }
        m_kGrid.repositionNow = true;

        int nTitle = (int)m_bidInfoData.guild_title;
        // The operation controls are shown only for a guild_title above 0 while no bid amount is
        // shown; this method never hides them again.
        if (nTitle > 0)
        {
            if (bShowNum)
                m_kOperationObj.SetActive(true);
        }

        // Read before m_nCurTicketNum is overwritten, so it is false only on the first refresh.
        bool bShow = m_nCurTicketNum < 0 ? false : true;

        m_nCurTicketNum = (int)m_bidInfoData.guild_bid_count;
        // Capped at four digits: 123 becomes sprites for 1, 2 and 3 with the other sprites hidden,
        // and 12345 is shown as 9999.
        if (m_nCurTicketNum > 9999)
            m_nCurTicketNum = 9999;
        char[] nums = m_nCurTicketNum.ToString().ToCharArray();
        for (int i = 0; i < m_kListSpriteNum.Count; i++)
        {
            if (i >= nums.Length)
                m_kListSpriteNum[i].gameObject.SetActive(false);
            else
            {
                int nNum = int.Parse(nums[i].ToString());
                m_kListSpriteNum[i].spriteName = SYSInfoSystem.Instance().GetNumSet02Atlas(nNum);
                m_kListSpriteNum[i].gameObject.SetActive(true);
            }
        }

        // Later refreshes restart the change effect by turning it off and on, play the sound, and
        // hide the effect again after 3 seconds.
        if (bShow)
        {
            m_kFxNumChange.SetActive(false);
            m_kFxNumChange.SetActive(true);

            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_GuildWar, "UIAudio/GuildWar01", false, 1.0f, null);
            this.Invoke("HideFx", 3.0f);
        }
        else
            m_kFxNumChange.SetActive(false);

        m_kLabCurCount.text = ConstString.UI_GuildWar_Notice04 + m_bidInfoData.guild_money.ToString();

        // bidfeed
        string strTemp = string.Empty;
        int nFeedCount = m_bidInfoData.all_bid_feeds == null ? 0 : m_bidInfoData.all_bid_feeds.Count;
        // Feeds are appended from the last entry to the first, each starting on a new line, so the
        // text opens with a line break.
        for (int i = nFeedCount - 1; i >= 0; i--)
        {
            strTemp += "\n";
            strTemp += string.Format(ConstString.UI_GuildWar_Notice06, m_bidInfoData.all_bid_feeds[i].name, m_bidInfoData.all_bid_feeds[i].bid_count);
        }
        m_kLabFeedInfo.text = strTemp;

        // Any count chosen before this refresh is dropped.
        m_nTicketNum = 0;
    }

    private void HideFx()
    {
        m_kFxNumChange.SetActive(false);
    }

    private void OnUpdateFightTime()
    {
        if (m_nEndTime <= 0)
        {
            m_kLabLeftTime.text = string.Empty;
            return;
        }

        // With an end time of 1000 and a server time of 940, the label shows the notice followed
        // by 60 seconds formatted; once server time passes the end, it shows the bid-ended text.
        if (m_nEndTime >= Singleton<UT_TimeSystem>.Instance().GetServerTime())
        {
            ulong left = m_nEndTime - Singleton<UT_TimeSystem>.Instance().GetServerTime();
            m_kLabLeftTime.text = ConstString.UI_GuildWar_Notice03 + UT_TimeSystem.GetFormatTime(left);
        }
        else
            m_kLabLeftTime.text = ConstString.UI_GuildWar_EndBid;
    }

    private void OnHelp(GameObject kGo)
    {
        GameObject go = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildWarJoin);
        if (go == null)
            return;
        go.transform.localPosition += new Vector3(0, 0, -1);
    }

    private void OnInfo(GameObject kGo)
    {

        GameObject go = Singleton<UIManager>.Instance().ShowTip();

        if (go == null)
            return;

        // The tip is parented to the info button and placed at a fixed offset from it, so it moves
        // with the button.
        go.transform.parent = kGo.transform;
        go.transform.localPosition = new Vector3(-190, 70, -5);
        UITip kTip = go.GetComponent<UITip>();
        if (kTip == null)
            return;
        kTip.SetItem(100, -1);

    }
}
