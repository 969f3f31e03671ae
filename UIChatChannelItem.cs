/*
 * Represents one chat channel tab: it keeps the channel's record, shows the channel name, a close
 * button and on/new markers, and passes clicks back to the owning UIChat. SetData must run before
 * the getters or OnClick, since they all read the stored record.
 */
using UnityEngine;

public class UIChatChannelItem : MonoBehaviour 
{
	public UILabel m_kNameLabel;
	public GameObject m_kBtnItemClose;
	public UISprite m_kTextureOn;
    public UISprite m_kTextureNew;
	public UIChat m_kPanel;
	
    private ChatRecords kInfo;
	private int m_iIndex = 0;

    public void Start()
	{
		UIEventListener.Get(m_kBtnItemClose).onClick += OnItemClose;
	}

    public void SetData( ChatRecords rInfo )
    {
        kInfo = rInfo;

        // World and guild tabs cannot be closed; every other channel type gets a close button.
        if (rInfo.channelType == (int)EChatChannelType.CCT_World)
        {
            m_kBtnItemClose.gameObject.SetActive(false);
        }
        else if (rInfo.channelType == (int)EChatChannelType.CCT_Guild)
        {
            m_kBtnItemClose.gameObject.SetActive(false);
        }
        else
        {
            m_kBtnItemClose.gameObject.SetActive(true);
        }

        m_kNameLabel.text = rInfo.channelName;
    }

    /// <summary>
    /// 设置频道的选中状态
    /// </summary>
    /// <param name="nState"></param>
    public void SetState(int nState)
    {
        // Any value other than On, New or Off leaves both markers as they are.
        if (nState == (int)ChatTopItemState.CTIS_On)
        {
            m_kTextureOn.gameObject.SetActive(true);
            m_kTextureNew.gameObject.SetActive(false);
        }
        else if (nState == (int)ChatTopItemState.CTIS_New)
        {
            m_kTextureOn.gameObject.SetActive(false);
            m_kTextureNew.gameObject.SetActive(true);
        }
        else if (nState == (int)ChatTopItemState.CTIS_Off)
        {
            m_kTextureOn.gameObject.SetActive(false);
            m_kTextureNew.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 返回频道ID
    /// </summary>
    /// <returns></returns>
    public int GetChannelID()
    {
        return kInfo.channelID;
    }

    /// <summary>
    /// 返回频道的类型
    /// </summary>
    /// <returns></returns>
    public int GetChannelType()
    {
        return kInfo.channelType;
    }

    /// <summary>
    /// 获取该频道的更新状态
    /// </summary>
    /// <returns></returns>
    public bool GetChannelReadState()
    {
        return kInfo.beRead;
    }

    /// <summary>
    /// 获取频道记录信息
    /// </summary>
    public ChatRecords GetChatRecord()
    {
        return kInfo;
    }


	/// <summary>
	/// NGUI calls this on click. The record is marked read before the guild checks, so a refused
	/// guild tab still stops showing as new. Guild tabs need the guild function opened and a
	/// nonzero guild ID.
	/// </summary>
	public void OnClick()
	{
        kInfo.beRead = true;

        if (kInfo.channelType == (int)EChatChannelType.CCT_Guild)
        {
            if (!SYSInfoSystem.Instance().IsOpened(GameFunctionID.GFID_GUILD))
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_Limit);
                return;
            }
            sanguoprotocol.SCGuildBaseInfo guildInfo = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo();
            if (guildInfo.guild_info.id == 0)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_NotJoin);
                return;
            }
        }
        
        m_kPanel.SelectChannel(kInfo.channelType, kInfo.channelID);
	}
	
	public void OnItemClose( GameObject kGo )
	{
        // UIChat.DeleteChannel destroys this tab and removes its record, so the tab is gone by the
        // end of the frame.
        m_kPanel.DeleteChannel(kInfo);
	}
}
