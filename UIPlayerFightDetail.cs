/*
 * Shows another guild-war player's details: name, zhanli title, head and warrior portraits, with a
 * kick action. Fill sets the labels at once and builds the portraits from the guild battle
 * system's PlayerInfo when it exists. Otherwise it sets a loading flag, and Update polls until the
 * info arrives. OnEnable decides whether the kick button shows, and a confirmed kick sends two
 * guild-war requests and closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

public class UIPlayerFightDetail : MonoBehaviour {

    public UILabel m_kName;
    public UILabel m_kLevel;
    public UILabel m_kZhanli;
    public UITexture m_kHead;
    public GameObject m_kClose;
    public GameObject[] m_kWarriors;
    public GameObject m_kKick;

    /// <summary>
    /// Set while the player's info is still missing, so Update keeps polling the guild battle
    /// system until it returns non-null.
    /// </summary>
    bool m_bLoading;//准备数据

    public int m_nPlayerID { get; private set; }

    private List<UIPortraitById> m_kPortraits = new List<UIPortraitById>();

    void Start()
    {
        UIEventListener.Get(m_kClose).onClick += OnCloseClick;
        UIEventListener.Get(m_kKick).onClick += OnKick;
    }

    void OnEnable()
    {
        // The check runs on each activation and uses the m_nPlayerID held at that moment, so it
        // depends on Fill having run before the panel is shown.
        if (Singleton<SYSGuildBattleSystem>.Instance().m_iGuildTitle != 0
            && Singleton<SYSGuildBattleSystem>.Instance().m_iStage == 1
            && Singleton<SYSGuildBattleSystem>.Instance().m_iCityID != 1
            && Singleton<SYSGuildBattleSystem>.Instance().m_iCityID != 12
            && PlayerData.Instance().GetPlayerID() != this.m_nPlayerID)
        {
            m_kKick.SetActive(true); 
        }
        else
        {
            m_kKick.SetActive(false);  
        }
    }

    void Update()
    {
        // Once the info is found, the portraits are built and polling stops.
        if (m_bLoading)
        {
            PlayerInfo info = Singleton<SYSGuildBattleSystem>.Instance().GetPlayer(m_nPlayerID);
            if (info != null)
            {
                RefreshHeads(info.csvids);
                m_bLoading = false;
            }
        }
    }

    void OnCloseClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    void KickPlayer()
    {
        //kick player
        CSReqGuildWarAct act = new CSReqGuildWarAct();
        // The first request names the target player, the act type and the current city.
        act.player_id = (uint)this.m_nPlayerID;
        act.act_type = 3u;
        act.building_id = (uint)Singleton<SYSGuildBattleSystem>.Instance().m_iCityID; //cityid
        Game.Instance().GetNetMsgSender().Send(act, ProtocolType.CS_REQ_GUILD_WAR_ACT);

        //enter city
        CSReqGuildWarAct act1 = new CSReqGuildWarAct();
        // The second request is sent after the first, with the current city and the guild id and
        // server id held in the Red fields.
        act1.act_type = 0u;
        act1.building_id = (uint)Singleton<SYSGuildBattleSystem>.Instance().m_iCityID; //cityid
        act1.guild_id = Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed;
        act1.server_id = Singleton<SYSGuildBattleSystem>.Instance().m_iServerIDRed;
        Game.Instance().GetNetMsgSender().Send(act1, ProtocolType.CS_REQ_GUILD_WAR_ACT);

        // The panel closes after both requests are sent.
        this.gameObject.SetActive(false);
    }

    void OnKick(GameObject go)
    {
        // Kicking the local player is refused, even when the button is visible.
        if (PlayerData.Instance().GetPlayerID() == this.m_nPlayerID)
            return;

        // The confirmation text is formatted with the name shown in the label; KickPlayer runs
        // only on confirm.
        Singleton<UIManager>.Instance().ShowConfirmAskUI(string.Format(ConstString.UI_GuildWar_MoveToHome,m_kName.text),
            new UIMessageBoxConfirm.OnConfirm(KickPlayer),
            null);

    }

    void RefreshHeads(List<int> csvids)
    {
        //fill up warriors
        if (csvids != null)
        {
            // Portraits are created once, one per warrior slot, and reused; a null csvids list
            // leaves them unchanged.
            if (m_kPortraits.Count == 0)
            {
                for (int i = 0; i < m_kWarriors.Length; i++)
                {
                    UIPortraitById port = UICardFactory.GetUIPortraitById();
                    m_kPortraits.Add(port);
                    UIManager.AddChild(m_kWarriors[i], port.gameObject);
                }
            }

            foreach (var port in m_kPortraits)
            {
                port.gameObject.SetActive(false);
            }

            // Shows min(slot count, id count) portraits; with 5 slots and 2 ids, only slots 0 and
            // 1 appear.
            for (int i = 0; i < m_kWarriors.Length && i < csvids.Count; i++)
            {
                m_kPortraits[i].SetId(csvids[i]);
                m_kPortraits[i].gameObject.SetActive(true);
            }
        }
    }

    public void Fill(int pid,string name,int zhanli,int avatar)
    {
        this.m_nPlayerID = pid;
       
        m_kName.text = name;

        m_kZhanli.text = ConstString.CharInfContent15 + zhanli.ToString();

        string title = string.Empty;
        CSVZhanliLevel.Instance().GetTitle(SYSInfoSystem.Instance().GetZhanliLevel(zhanli), out title);
        m_kLevel.text = ConstString.UI_Arena_Adv_BattalLevel_Title + title;

        if (m_kHead != null)
        {
            RenderUtility.LoadUITexture(m_kHead, CSVUtility.GetHeadPath(avatar), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "UITexture/card_list/whosmall");
        }

        // If the info is already cached, the portraits are filled now; otherwise Update takes
        // over.
        PlayerInfo info = Singleton<SYSGuildBattleSystem>.Instance().GetPlayer(pid);
        if (info != null)
        {
            RefreshHeads(info.csvids);
            m_bLoading = false;
        }
        else
            m_bLoading = true;
    }
}
