/*
 * Guild donation panel. It shows guild level, member and tech limits for this level and the next,
 * and an experience bar that animates after a donation. Opening the panel requests guild and
 * member info. Update watches three dirty flags: guild info resets level and experience, member
 * info enables or greys the donate buttons, and a donation result sets an animation target. Update
 * then moves m_nCurExp toward m_nTargetExp frame by frame, and SetExp rolls the bar over into the
 * next level when experience passes the level maximum. A donation goes through a condition check
 * and a confirmation dialog before the request is sent.
 */
using UnityEngine;
using ProtoBuf;


public class UIGuildContrible : MonoBehaviour
{
    #region Fields
    public UISprite m_kSprlevel1;
    public UISprite m_kSprlevel2;

    public UILabel m_kCurMember;
    public UILabel m_kCurTechlv;
    public UILabel m_kNextMember;
    public UILabel m_kNextTechlv;

    public UISprite m_kExp;
    public UILabel m_kCurExpNum;
    public UILabel m_kMaxExpNum;

    public UILabel m_kCurContributeNum;
    public UILabel[] m_kArrContribute;
    public UILabel[] m_kArrGetRes;

    public GameObject[] m_kArrBtnContribute;

    public GameObject m_kClose;

    int m_nSGuildInfoFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildInfo);
    int m_nSMemberInfoFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMemberInfo);
    int m_nSDonationFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildDonation);

    /// <summary>
    /// Index 0 to 2 of the donate button last pressed; the request sends it plus one.
    /// </summary>
    int m_nConType = -1;

    /// <summary>
    /// Experience currently drawn on the bar. It moves toward m_nTargetExp by fSpeed each frame.
    /// </summary>
    float m_nCurExp = 0.0f;
    int m_nCurLevel = 0;
    /// <summary>
    /// Experience needed for m_nCurLevel, set by SetLevel from the level table.
    /// </summary>
    int m_nMaxExp = 0;

    float m_nTargetExp = 0.0f;
    int m_nTargetLv = 0;
    /// <summary>
    /// Experience inside the new level after a level-up donation; SetExp uses it as the new target
    /// when the bar rolls over.
    /// </summary>
    float ftmpExp = 0.0f;
    float fSpeed = 0.0f;

    /// <summary>
    /// Set by InitContribute; OnContribute refuses any donation while it is false.
    /// </summary>
    bool fDonationFlag = false;
    enum EDonatFlag
    { 
        EDF_No = 0,
        EDF_Yes = 1
    } ;
    #endregion


    #region Logic interface
    void OnEnable()
    {
        // 协议
        Singleton<SYSGuild>.Instance().OnReqGuildBaseInfo();
        Singleton<SYSGuild>.Instance().OnReqMemberInfo();
    }

    void Start()
    {
        for (int i = 0; i < m_kArrBtnContribute.Length; i++)
        {
            UIEventListener.Get(m_kArrBtnContribute[i]).onClick += OnContribute;
        }

        UIEventListener.Get(m_kClose).onClick += OnClose;

        OnGetContributeInfo(); 
    }

    void Update()
     {
        int nSGuildInfoFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildInfo);
        if (nSGuildInfoFlag != m_nSGuildInfoFlag)
        {
            InitUI();
            m_nSGuildInfoFlag = nSGuildInfoFlag;
        }

        int nSMemberInfoFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildMemberInfo);
        if (nSMemberInfoFlag != m_nSMemberInfoFlag)
        {
            InitContribute();
            m_nSMemberInfoFlag = nSMemberInfoFlag;
        }

        int nSDonationFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildDonation);
        if (nSDonationFlag != m_nSDonationFlag)
        {
            RefreshDonation();
            m_nSDonationFlag = nSDonationFlag;
        }

        // Animates the bar. Before a level-up, m_nCurExp can already exceed the target, so the
        // snap waits until the level also matches; the snap makes the float values equal and stops
        // the animation.
        if (m_nCurExp != m_nTargetExp)
        {
            m_nCurExp += fSpeed;
            SetExp(m_nCurExp);
            if (m_nCurExp >= m_nTargetExp && m_nCurLevel == m_nTargetLv)
            {
                m_nCurExp = m_nTargetExp;
            }
        }
     
     }    

    void InitUI()
    {
        sanguoprotocol.SCGuildBaseInfo kInfo = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo();

        // With no guild data or a non-positive id, the guild info UI is closed instead.
        if (kInfo == null || kInfo.guild_info == null || kInfo.guild_info.id <= 0)
        {
            Singleton<UIManager>.Instance().CloseGuildInfo();
            return;
        }

        InitLevelNum((int)kInfo.guild_info.level);
        //  Current Exp
        m_nCurLevel = (int)kInfo.guild_info.level;
        m_nCurExp = (int)kInfo.guild_info.exp;
        m_nCurLevel = (int)kInfo.guild_info.level;

        // SetLevel runs first so SetExp divides by this level's maximum.
        SetLevel(m_nCurLevel);
        SetExp(m_nCurExp);

        // Target equals current, so a guild-info refresh redraws the bar without animating it.
        m_nTargetExp = m_nCurExp;
        m_nTargetLv = m_nCurLevel;
    }

    void InitLevelNum(int nLevel)
    {
        // Levels 1 to 9 use one digit sprite. All others, including 0, use two sprites: for
        // example, 23 shows tens 2 and ones 3.
        if (nLevel < 10 && nLevel > 0)
        {
            string strLevelImg1 = SYSInfoSystem.Instance().GetNum6SprString(nLevel);
            m_kSprlevel1.spriteName = strLevelImg1;

            m_kSprlevel1.gameObject.SetActive(true);
            m_kSprlevel2.gameObject.SetActive(false);
            m_kSprlevel1.MakePixelPerfect();
        }
        else
        {
            string strLevelImg1 = SYSInfoSystem.Instance().GetNum6SprString(nLevel / 10);
            string strLevelImg2 = SYSInfoSystem.Instance().GetNum6SprString(nLevel % 10);
            m_kSprlevel1.spriteName = strLevelImg1;
            m_kSprlevel2.spriteName = strLevelImg2;

            m_kSprlevel1.gameObject.SetActive(true);
            m_kSprlevel2.gameObject.SetActive(true);
            m_kSprlevel1.MakePixelPerfect();
            m_kSprlevel2.MakePixelPerfect();
        }
    }

    void SetExp(float nCurExp)
    {
        m_kCurExpNum.text = ConstString.UI_Guild_CurExp + ": " + (int)nCurExp;

        // Rollover: the bar restarts at 0 in the next level, the target becomes the experience
        // carried into that level, and the recursive call redraws the bar with the new maximum.
        if (nCurExp > m_nMaxExp)
        {
            m_nCurExp = 0;
            m_nTargetExp = ftmpExp;
            m_kExp.transform.localScale = new Vector3(0, m_kExp.transform.localScale.y, m_kExp.transform.localScale.z);

            m_nCurLevel += 1;
            SetLevel(m_nCurLevel);
            SetExp(m_nCurExp);
        }
        else
        {
            float nPercent = 0.0f;
            // A zero maximum is drawn as a full bar rather than dividing by zero.
            if (m_nMaxExp == 0)
            {    
                nPercent = 1f;
            }
            else
            {
                nPercent = (float)nCurExp / (float)m_nMaxExp;
            }
            // The bar is 485 units wide when full; for example, 250 of 1000 gives 121.25.
            m_kExp.transform.localScale = new Vector3(485f * nPercent, m_kExp.transform.localScale.y, m_kExp.transform.localScale.z);
        }
    }

    void SetLevel(int nlevel)
    {
        CSVGuildLevel.Item kLevelInfo = CSVGuildLevel.Instance().GetItem(nlevel);
        if (kLevelInfo == null)
        {
            // For an unknown level, the labels and m_nMaxExp are left as they were.
            return;
        }

        InitLevelNum(nlevel);

        // The [fedc6f] and [-] parts are NGUI colour tags around the caption.
        m_kCurMember.text = "[fedc6f]" + ConstString.UI_Guild_LimitMember + ": [-]" + kLevelInfo.nMemCount;
        m_kCurTechlv.text = "[fedc6f]" + ConstString.UI_Guild_LimitTech + ": [-]" + kLevelInfo.nTechLevel;

        m_nMaxExp = kLevelInfo.nExp;
        // A non-positive requirement is shown as "Max"; the current number is hidden and the label
        // is moved to fill its place.
        if (m_nMaxExp <= 0)
        {
            m_kMaxExpNum.text = "Max";
            m_kMaxExpNum.transform.localPosition = new Vector3(-97f, 13f, -36f);
            m_kCurExpNum.gameObject.SetActive(false);
        }
        else
        {
            m_kMaxExpNum.text = "/" + m_nMaxExp;
            m_kMaxExpNum.transform.localPosition = new Vector3(-85f, 13f, -36f);
            m_kCurExpNum.gameObject.SetActive(true);
        }

        CSVGuildLevel.Item kNextInfo = CSVGuildLevel.Instance().GetItem(nlevel + 1);
        // With no row for the next level, both next-level labels show the top-level text.
        if (kNextInfo == null)
        {
            m_kNextMember.text = "[fedc6f]" + ConstString.UI_Guild_LevelTop;
            m_kNextTechlv.text = "[fedc6f]" + ConstString.UI_Guild_LevelTop;
        }
        else
        {
            m_kNextMember.text = "[fedc6f]" + ConstString.UI_Guild_LimitMember + ": [-]" + kNextInfo.nMemCount;
            m_kNextTechlv.text = "[fedc6f]" + ConstString.UI_Guild_LimitTech + ": [-]" + kNextInfo.nTechLevel;
        }
    }

    void InitContribute()
    {
        sanguoprotocol.SCGuildMemberInfo kInfo = Singleton<SYSGuild>.Instance().GetMemberInfo();
        m_kCurContributeNum.text = ConstString.UI_Guild_TotalContribute + ": " + kInfo.member_self.total_contribution;

        // When last_donate_time is 0, every donate button is greyed and donations are refused; any
        // other value allows them.
        if (kInfo.member_self.last_donate_time == 0)
        {
            for (int i = 0; i < m_kArrBtnContribute.Length; i++)
            {
                m_kArrBtnContribute[i].GetComponentInChildren<UITexture>().color = new Color(0.7f, 0.7f, 0.7f, 0.5f);
                m_kArrBtnContribute[i].GetComponentInChildren<UILabel>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
                fDonationFlag = false;
            }
            return;
        }

        fDonationFlag = true;
    }

    void RefreshDonation()
    {
        // Member info is requested again so the contribution total and button state follow the
        // donation; the total below uses the cached copy.
        Singleton<SYSGuild>.Instance().OnReqMemberInfo();

        sanguoprotocol.SCDonateToGuild kInfo = Singleton<SYSGuild>.Instance().GetDonateResult();
        sanguoprotocol.SCGuildMemberInfo kMemberInfo = Singleton<SYSGuild>.Instance().GetMemberInfo();

        m_kCurContributeNum.text = ConstString.UI_Guild_TotalContribute + ": " + kMemberInfo.member_self.total_contribution;
        // Same level: the bar covers the gap in 90 update steps. For example, 300 to 480 moves 2
        // per frame.
        if ((int)kInfo.guild_level == m_nCurLevel)
        {
            m_nTargetLv = (int)kInfo.guild_level;
            m_nTargetExp = (int)kInfo.guild_exp;

            fSpeed = (m_nTargetExp - m_nCurExp) / 90;
        }
        else
        {
            m_nTargetLv = (int)kInfo.guild_level;
            m_nTargetExp = (int)kInfo.guild_exp;
            ftmpExp = (int)kInfo.guild_exp;
            // Level-up: the path runs to this level's maximum and then into the new level. For
            // example, max 1000, current 900 and new exp 200 give (100 + 200) / 90, about 3.33 per
            // frame, with the rollover happening in SetExp.
            fSpeed = (m_nMaxExp - m_nCurExp + ftmpExp) / 90;
        }
    }
    #endregion



    #region Logic implements

    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
    }

    void OnGetContributeInfo()
    {
        // Rows with ids 1 to 3 fill labels at index id - 1; the first entry with an id above 3
        // ends the whole loop, so entries enumerated after it are skipped.
        foreach (var v in CSVGuildDonation.Instance().m_kItems)
        {
            CSVGuildDonation.Item kInfo = v.Value;
            if (kInfo.id > 3)
            {
                return;
            }
            string strResName = SYSInfoSystem.Instance().GetResourceName((ERewardType)kInfo.nDonationType);
            int nDonatCount = kInfo.nDonationCount;
            int nDonatRes = kInfo.nDonationValue;
            int nDonatExp = kInfo.nDonationExp;

            m_kArrContribute[kInfo.id - 1].text = string.Format(ConstString.UI_Guild_CostDonation, nDonatCount, strResName);
            m_kArrGetRes[kInfo.id - 1].text = string.Format(ConstString.UI_Guild_GetDonation, nDonatExp, nDonatRes);
            
        }
    }

    void OnContribute(GameObject kGo)
    {
        if (!fDonationFlag)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_HasDonationErr01);
            return;
        }
        
        if(kGo == m_kArrBtnContribute[0])
        {
            m_nConType = 0;
        }
        else if(kGo == m_kArrBtnContribute[1])
        {
            m_nConType = 1;
        }
        else if (kGo == m_kArrBtnContribute[2])
        {
            m_nConType = 2;
        }
        else
        {
            return;
        }

        // Presses are ignored while the bar is still animating a previous donation.
        if(m_nCurExp != m_nTargetExp)
        {
            return;
        }

        // An empty string means the donation is allowed; any other text is shown as the error.
        string strErr = Singleton<SYSGuild>.Instance().CheckContributeCondition(m_nConType);
        if(strErr != string.Empty)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strErr);
            return;
        }
        

        GameObject kAskUI = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Guild_ConfirmDonation);
        kAskUI.transform.localPosition += new Vector3(0, 0, -1);

        kAskUI.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnContributeConfirm;
        kAskUI.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
    }

    void OnContributeConfirm()
    {
        // The request uses 1 to 3, matching the donation table ids shown in OnGetContributeInfo.
        Singleton<SYSGuild>.Instance().OnReqContribute(m_nConType + 1);
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }
    #endregion


}
