/*
 * Drives the guild war entry widget: a title carrying the server date, a stage line, and join and
 * enter-battle buttons whose visibility follows the war stage. Start hides both buttons, requests
 * the war state and fills the title. Update polls the war-state dirty flag, turns the stage reply
 * into an EGuildWarState and a round, and hands both to SetState. SetState sets the labels and
 * buttons for that stage and starts or stops a repeating ShowFx call that replays the button
 * effect. The two buttons open the join screen and the competition screen.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuildWarItem : MonoBehaviour 
{
    public UILabel m_kLabTitle;
    public UILabel m_kLabState;
    public GameObject m_kBtnEnterBattle;
    public GameObject m_kBtnJoin;
    public UILabel m_kLabJoin;
    public GameObject m_kFxBtn;

    private Vector3[] m_kVecPos = new Vector3[2] 
        { 
            new Vector3(97, 42, 0), 
            new Vector3(252, 42, 0) 
        };

    /// <summary>
    /// Read at construction, so the first SetState call happens only after the flag changes from
    /// this value.
    /// </summary>
    private int m_nGuildWarStateFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarState);

	void Update () 
    {
        int nTempFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarState);
        if (nTempFlag != m_nGuildWarStateFlag)
        {
            EGuildWarState eState;
            SCNotifyGuildWarStage kSeasonInfo = Singleton<SYSGuildBattleSystem>.Instance().GetGuildWarStage();
            int nTempRound = 0;

            // No reply, no season info, or an in_guild_war of 0 all count as peace. Otherwise the
            // server stage index is cast straight to the enum, so a stage_idx with no matching
            // case falls to default in SetState and leaves the stage label empty.
            if (null == kSeasonInfo || kSeasonInfo.season_info == null)
                eState = EGuildWarState.ES_Peace;
            else if (kSeasonInfo.season_info.in_guild_war == 0)
                eState = EGuildWarState.ES_Peace;
            else
            {
                eState = (EGuildWarState)kSeasonInfo.season_info.stage_idx;
                nTempRound = (int)kSeasonInfo.season_info.round_idx;
            }
            
            SetState(eState, nTempRound);

            m_nGuildWarStateFlag = nTempFlag;
        }
	}

    void ShowFx()
    {
        // Switching the effect off and on again restarts it from the beginning on each call.
        m_kFxBtn.SetActive(false);
        m_kFxBtn.SetActive(true);
    }

    void Start()
    {
        UIEventListener.Get(m_kBtnJoin).onClick += OnJoin;
        UIEventListener.Get(m_kBtnEnterBattle).onClick += OnEnterBattle;

        // Both buttons stay hidden until the first state refresh decides which ones to show.
        m_kBtnEnterBattle.SetActive(false);
        m_kBtnJoin.SetActive(false);

        Singleton<SYSGuildBattleSystem>.Instance().OnReqGuildWarState();

        string strText = string.Empty;
        // The title text is looked up for the date of the current server time and then placed into
        // the title format string.
        Singleton<SYSGuildBattleSystem>.Instance().GetTextInfo(EGWTextType.EGWTT_Title, UT_TimeSystem.CTimeToDate(Singleton<UT_TimeSystem>.Instance().GetServerTime()), 0, out strText);
        m_kLabTitle.text = string.Format(ConstString.UI_GuildWar_Title, strText);
    }

    void SetState(EGuildWarState eState, int nRound)
    {
        string strText = string.Empty;
        switch (eState)
        {
            case EGuildWarState.ES_Bid:
                {
                    m_kLabJoin.text = ConstString.UI_GuildWar_ConfirmBtn;
                    strText = string.Format(ConstString.UI_GuildWar_State,ConstString.UI_GuildWar_State04);
                    SCGuildBaseInfo sGuildBaseInfo = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo();
                    if (sGuildBaseInfo != null && sGuildBaseInfo.guild_info != null)
                    {
                        // During bidding, Join appears only if the guild passes CheckCondition;
                        // when the guild base info is missing, both buttons keep whatever state
                        // they had.
                        m_kBtnJoin.SetActive(CheckCondition((int)sGuildBaseInfo.guild_info.level, (int)sGuildBaseInfo.guild_info.mem_count));
                        m_kBtnEnterBattle.SetActive(false);
                        this.CancelInvoke("ShowFx");
                    }
                }
                break;
            case EGuildWarState.ES_Deploy:
                {
                    m_kLabJoin.text = ConstString.UI_GuildWar_ConfirmBtn01;
                    strText = string.Format(ConstString.UI_GuildWar_State,ConstString.UI_GuildWar_State01);
                    m_kBtnJoin.SetActive(true);
                    m_kBtnEnterBattle.SetActive(true);
                    // The first replay comes 2 seconds after this call, then one every 4 seconds
                    // until CancelInvoke runs in the bid, idle-with-no-round or peace case.
                    this.InvokeRepeating("ShowFx", 2.0f, 4.0f);
                }
                break;
            case EGuildWarState.ES_Battle:
                {
                    m_kLabJoin.text = ConstString.UI_GuildWar_ConfirmBtn01;
                    strText = string.Format(ConstString.UI_GuildWar_State, ConstString.UI_GuildWar_State02);
                    m_kBtnJoin.SetActive(true);
                    m_kBtnEnterBattle.SetActive(true);
                    this.InvokeRepeating("ShowFx", 2.0f, 4.0f);
                }
                break;
            case EGuildWarState.ES_Idle:
                {
                    m_kLabJoin.text = ConstString.UI_GuildWar_ConfirmBtn;
                    // Idle with a round above 0 keeps both buttons and the effect like deploy and
                    // battle; round 0 hides both buttons and stops the replay.
                    if (nRound > 0)
                    {
                        m_kBtnJoin.SetActive(true);
                        m_kBtnEnterBattle.SetActive(true);
                        this.InvokeRepeating("ShowFx", 2.0f, 4.0f);
                    }
                    else
                    {
                        m_kBtnJoin.SetActive(false);
                        m_kBtnEnterBattle.SetActive(false);
                        this.CancelInvoke("ShowFx");
                    }
                    strText = string.Format(ConstString.UI_GuildWar_State, ConstString.UI_GuildWar_State03);
                }
                break;
            case EGuildWarState.ES_Peace:
                {
                    m_kBtnJoin.SetActive(false);
                    m_kBtnEnterBattle.SetActive(false);
                    // Peace also hides the effect object itself, which the other stop paths leave
                    // as it is.
                    m_kFxBtn.SetActive(false);
                    this.CancelInvoke("ShowFx");
                    strText = string.Format(ConstString.UI_GuildWar_State, ConstString.UI_GuildWar_Notice01);
                }
                break;
            default:
                break;
        }

        m_kLabState.text = strText;
        // English text gets a fixed label width of 153; other languages keep the width already set
        // on the label.
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.English)
        {
            m_kLabState.lineWidth = 153;
        }

    }

    void SetBtnPosition()
    {
        System.Collections.Generic.List<GameObject> listObj = new System.Collections.Generic.List<GameObject>();
        listObj.Add(m_kBtnJoin);
        listObj.Add(m_kBtnEnterBattle);

        for (int i = 0; i < listObj.Count; i++)
        {
            if (listObj[i].activeSelf)
            { }
        }
    }

    void OnJoin(GameObject kGo)
    {
        GameObject go = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Guild_War_Join);
        if (go != null)
            go.transform.localPosition += new Vector3(0.0f, 0.0f, -1.0f);    
    }

    void OnEnterBattle(GameObject kGo)
    {
        GameObject go = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Guild_War_Compition);
        if (go != null)
            go.transform.localPosition += new Vector3(0.0f, 0.0f, -1.0f);  
    }

    private bool CheckCondition(int nLevel, int nNum)
    {
        // Entry rules come from row 1 of CSVGuildWar, and a missing row fails the check. With a
        // minimum level of 3 and a minimum count of 10, a level 3 guild with 9 members fails and
        // one with 10 members passes.
        CSVGuildWar.Item kWarInfo = CSVGuildWar.Instance().GetItem(1);
        if (kWarInfo == null)
            return false;
        int nMinLv = kWarInfo.nMinlevel;
        int nMinCount = kWarInfo.nMincount;
        if (nLevel < nMinLv || nNum < nMinCount)
            return false;
        return true;
    }
}
