/*
 * Shows the guild cornucopia activity panel and sends its use and reward requests. Opening the
 * panel asks SYSGuild for activity data. Update then redraws whenever either of two PlayerData
 * dirty flags changes. RefreshUI reads the cached activity info and fills the news and description
 * labels. GetActivityDesc picks a texture, an effect and a description text from the member count.
 * The buttons only send requests or hide the panel; the effects of those requests come back
 * through the same dirty flags.
 */
using UnityEngine;
using ProtoBuf;

public class UIGuildActivityItem : MonoBehaviour
{
    public GameObject m_kBtnUse = null;
    public GameObject m_kBtnReward = null;
    public GameObject m_kBtnClose = null;
    public GameObject m_kHelp = null;

    public GameObject[] m_kFx = null;
    
    public UILabel m_kDesc = null;
    public UILabel m_kNews = null;

    public UITexture m_kTexActivity = null;

    /// <summary>
    /// Texture paths by tier: index 0 for no members, 1 for 1 to 10 members, 2 for 11 or more,
    /// chosen in GetActivityDesc.
    /// </summary>
    string[] strTexName = { "UI/Guild/Cornucopia01_Tex", "UI/Guild/Cornucopia02_Tex", "UI/Guild/Cornucopia03_Tex" };

    /// <summary>
    /// The flag is captured when the component is created, so only changes after that point make
    /// Update refresh.
    /// </summary>
    int m_nSGuildActivityFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildActivity);
    int m_nGuildCornucopiaFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildCornucopia);

    void Start()
    {
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
        UIEventListener.Get(m_kBtnUse).onClick += OnBtnUse;
        UIEventListener.Get(m_kBtnReward).onClick += OnBtnReward;
    }

    void OnEnable()
    {
        // Asks for fresh data each time the panel is shown; the reply is expected to bump the
        // flags that Update watches.
        Singleton<SYSGuild>.Instance().OnReqGuildActivity();
    }

    void Update()
    {
        int nSGuildActivityFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildActivity);
        if (nSGuildActivityFlag != m_nSGuildActivityFlag)
        {
            // Both flags lead to the same full redraw, so if both change in one frame RefreshUI
            // runs twice.
            RefreshUI();
            m_nSGuildActivityFlag = nSGuildActivityFlag;
        }

        int nGuildCornucopiaFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildCornucopia);
        if (nGuildCornucopiaFlag != m_nGuildCornucopiaFlag)
        {
            RefreshUI();
            m_nGuildCornucopiaFlag = nGuildCornucopiaFlag;
        }
    }

    void RefreshUI()
    {
        sanguoprotocol.SCGuildActivityInfo kGuildInfos = Singleton<SYSGuild>.Instance().GetGuildActivity();
        // With no cached activity info the labels keep whatever they showed before.
        if (kGuildInfos == null)
        {
            return;
        }
        string strNews = string.Empty;
        if (kGuildInfos.jubaopen_news != null)
        {
            for (int i = 0; i < kGuildInfos.jubaopen_news.Count; i++)
            {
                // Each news entry is formatted separately and gets its own trailing newline, so
                // the label ends with a blank line.
                strNews += string.Format(ConstString.UI_GuildActivityNews, kGuildInfos.jubaopen_news[i]) + "\n";
            }
            m_kNews.text = strNews;
        }
        else
        {            
            m_kNews.text = string.Empty;
        }
        
        int nNum = (int)kGuildInfos.jubaopen_member_count;
        string strDesc = GetActivityDesc(nNum);
        // The description text receives the member count as argument 0 and the extra rewards as
        // argument 1.
        m_kDesc.text = string.Format(strDesc, nNum, kGuildInfos.extra_rewards);
    }

    string GetActivityDesc(int nNum)
    {
        // Every effect is hidden first, so at most one effect stays visible after a tier is
        // chosen.
        HideAllFx();
        string strDesc = string.Empty;
        // Example: a count of 7 picks Desc04, the second texture and m_kFx[0]. A negative count
        // matches no branch, so the result is empty and the texture is left unchanged.
        if (nNum >= 11)
        {
            strDesc = ConstString.UI_GuildActivityDesc05;
            RenderUtility.LoadUITexture(m_kTexActivity, strTexName[2]);
            m_kFx[1].SetActive(true);
        }
        else if (nNum < 11 && nNum > 0)
        {
            strDesc = ConstString.UI_GuildActivityDesc04;
            RenderUtility.LoadUITexture(m_kTexActivity, strTexName[1]);
            m_kFx[0].SetActive(true);
        }
        else if(nNum == 0)
        {
            strDesc = ConstString.UI_GuildActivityDesc03;
            RenderUtility.LoadUITexture(m_kTexActivity, strTexName[0]);
        }
        return strDesc;
    }

    void HideAllFx()
    {
        for (int i = 0; i < m_kFx.Length; i++)
        {
            m_kFx[i].SetActive(false);
        }
    }

    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
    }

    void OnBtnUse(GameObject kGo)
    {
        Singleton<SYSGuild>.Instance().OnReqUseOrder();
    }

    void OnBtnReward(GameObject kGo)
    {
        Singleton<SYSGuild>.Instance().OnReqReward();
    }
}
