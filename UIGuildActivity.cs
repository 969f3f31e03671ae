/*
 * Guild activity window. It requests activity data on Start and redraws when the shared
 * guild-activity dirty flag changes. InitUI takes the first open type 5 activity found in the
 * activity table and passes it, with its member count, to the first activity item. It also shows
 * the join count, and the join button opens the cornucopia panel.
 */
using UnityEngine;

public class UIGuildActivity : MonoBehaviour 
{
	public GameObject m_kBtnClose;
	public GameObject[] m_kActivityItem;
	public GameObject m_kBtnJoin;
	public UILabel m_kLabJoinNum;
	public GameObject m_kGrid;
	public GameObject m_kPanelCornucopia;

	private enum EGuildActivityType
	{
		EGAT_Yellow,
		EGAT_JBP,
		EGAT_GW,
	}

	float[] fInitPos = new float[]{0f,-180f,-360f};

	/// <summary>
	/// Captured when the component is constructed, so Update redraws only after the flag moves away
	/// from this value.
	/// </summary>
	int m_nSGuildActivityFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildActivity);

    void Start()
    {
		Singleton<SYSGuild>.Instance().OnReqGuildActivity();

		UIEventListener.Get(m_kBtnClose).onClick += OnClose;
		UIEventListener.Get(m_kBtnJoin).onClick += JoinActivity;
    }

	void Update()
	{
		int nFalg = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildActivity);

		if(nFalg !=m_nSGuildActivityFlag)
		{
			InitUI();
			m_nSGuildActivityFlag = nFalg;
		}
	}

	void OnClose(GameObject kGo)
	{
		Singleton<UIManager>.Instance().CloseGuildActivity();
	}

	private void InitUI()
	{
		SYSActivityYellowBattle Yellow = null;
		foreach (var item in CSVActivity.Instance().m_kItems)
		{
			CSVActivity.Item data = item.Value;
			SYSAcivityBase Sys = Singleton<SYSActivitySystem>.Instance().GetAcivity(data.id);
			// An activity row that lacks a system is skipped.
			if(Sys == null)
				continue;
			if (data.nType == 5 && Sys.IsOpen())
			{
				// If no type 5 activity is open, Yellow stays null and is passed to SetData as
				// null.
				Yellow = Singleton<SYSActivitySystem>.Instance().GetAcivity(data.id) as SYSActivityYellowBattle;
				break;
			}
		}

		sanguoprotocol.SCGuildActivityInfo data2 = Singleton<SYSGuild>.Instance().GetGuildActivity();
		// Without activity data, the UI is left unchanged.
		if(data2 == null)
			return;

		m_kLabJoinNum.text = ConstString.UI_GuildJoinNum + ": " + data2.jubaopen_member_count;

		m_kActivityItem[(int)EGuildActivityType.EGAT_Yellow].GetComponent<UIGuildYellowBattleItem>().SetData(Yellow,(int)data2.huangjin_member_count);
	}

	void JoinActivity(GameObject kGo)
	{
		m_kPanelCornucopia.SetActive(true);
	}
}
