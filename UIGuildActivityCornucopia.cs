/*
 * Cornucopia panel of the guild activity window. Enabling it requests fresh activity data, and
 * Update redraws whenever either the guild activity flag or the cornucopia dirty flag changes.
 * RefreshUI lists the news lines, then picks a description, texture and effect from the member
 * count. It then fills in the count, the extra rewards and the members still needed for the next
 * reward tier. The use and reward buttons only send requests through SYSGuild.
 */
using UnityEngine;

public class UIGuildActivityCornucopia : MonoBehaviour 
{
	public GameObject m_kBtnUse;
	public GameObject m_kBtnReward;
	public GameObject m_kBtnClose;
	public GameObject m_kHelp;
	public GameObject[] m_kFx;

	public UILabel m_kDesc;
	public UILabel m_kNews;
	public UITexture m_kTexActivity;

	string [] strTexName = new string[]
	{
		"UI/Guild/Cornucopia01_Tex",
		"UI/Guild/Cornucopia02_Tex",
		"UI/Guild/Cornucopia03_Tex"
	};
	/// <summary>
	/// Both flags are read at construction; a later change from either value triggers one redraw.
	/// </summary>
	int m_nSGuildActivityFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildActivity);
	int m_nGuildCornucopiaFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildCornucopia);

	void Start()
	{
		UIEventListener.Get(m_kBtnClose).onClick += OnClose;
		UIEventListener.Get(m_kBtnUse).onClick += OnBtnUse;
        UIEventListener.Get(m_kBtnReward).onClick += OnBtnReward;
        UIEventListener.Get(m_kHelp).onClick += OnHelp;
	}

	void OnEnable()
	{
		Singleton<SYSGuild>.Instance().OnReqGuildActivity();
	}

	void Update()
	{
		int nActivityFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildActivity);

		if(nActivityFlag != m_nSGuildActivityFlag)
		{
			RefreshUI();
			m_nSGuildActivityFlag = nActivityFlag;
		}

		int nGuildCornucopiaFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildCornucopia);
		if(nGuildCornucopiaFlag != m_nGuildCornucopiaFlag)
		{
			RefreshUI();
			m_nGuildCornucopiaFlag = nGuildCornucopiaFlag;
		}

	}

	void RefreshUI()
	{
		sanguoprotocol.SCGuildActivityInfo hInfo = Singleton<SYSGuild>.Instance().GetGuildActivity();
		if(hInfo == null)
			return;

		string strList = string.Empty;

		if(hInfo.jubaopen_news != null)
		{
			for(int i=0;i< hInfo.jubaopen_news.Count;++i)
			{
				// Each news entry is formatted into its own line; a null list clears the label.
				strList += (string.Format(ConstString.UI_GuildActivityNews , hInfo.jubaopen_news[i]) +"\n" );
			}

			m_kNews.text = strList;
		}
		else
		{
			m_kNews.text = string.Empty;
		}

		int nNum = (int)hInfo.jubaopen_member_count;
		int nNextNum = 0;
		string strDesc = GetActivityDesc(nNum);

		// Takes the first table row, in the table's iteration order, that needs more members than
		// there are now. For example, with 7 members and a row for 10, nNextNum is 3. If no row
		// exceeds the count, it stays 0.
		foreach(var item in CSVGuildJubaopenExtraReward.Instance().m_kItems)
		{
			CSVGuildJubaopenExtraReward.Item data = item.Value;

			if(data.nMemCount >nNum)
			{
				nNextNum = data.nMemCount - nNum;
				break;
			}
		}

		// The description string takes the member count, extra rewards and members still needed as
		// format arguments 0, 1 and 2.
		m_kDesc.text = string.Format(strDesc , nNum , hInfo.extra_rewards , nNextNum);
	}

	string GetActivityDesc(int nNum)
	{
		// Counts from 1 to 10 use the second texture and first effect; 11 and up use the third
		// texture and second effect; 0 uses the first texture with no effect. A negative count
		// leaves the description empty and the texture as it was.
		HideAllFx();

		string strDesc = string.Empty;
		if(nNum >= 11)
		{
			strDesc = ConstString.UI_GuildActivityDesc05;
			RenderUtility.LoadUITexture(m_kTexActivity,strTexName[2], RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

			m_kFx[1].SetActive(true);
		}
		else if(nNum < 11 && nNum >0)
		{
			strDesc = ConstString.UI_GuildActivityDesc04;
			RenderUtility.LoadUITexture(m_kTexActivity,strTexName[1], RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

			m_kFx[0].SetActive(true);
		}
		else if(nNum == 0)
		{
			strDesc = ConstString.UI_GuildActivityDesc03;
			RenderUtility.LoadUITexture(m_kTexActivity,strTexName[0], RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

		}

		return strDesc;

	}

	void HideAllFx()
	{
		for(int i=0;i<m_kFx.Length;++i)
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

    void OnHelp(GameObject kGo)
    {
        GameObject objHelp = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildCornucopia);
        if (objHelp != null)
        {
            objHelp.transform.localPosition += new Vector3(0f, 0f, -1f);
        }
    }

}
