/*
 * Drives the guild battle screen by polling the SYSGuildBattleSystem singleton in Update. When a
 * winner first appears it shows win or lose once with a sound. When the stage changes from 1 to 2
 * it stops the music and shows the countdown. It also cycles title notices. Sub-views in
 * m_kOpenUIgos, indexed by EOpenUI, open and close through the Open coroutine, which sends them
 * OnOpen and OnClose. DisplayBattle plays an encounter effect, then shows the target panel, runs a
 * five-second countdown and fetches the battle summary to fill up to five warrior slots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIGuildWar : MonoBehaviour
{
	/// <summary>
	/// The values are indexes into m_kOpenUIgos, so the array order must match Info, Rank, Normal,
	/// Bird, Detail.
	/// </summary>
	enum EOpenUI : int
	{
		Info,
		Rank,
		Normal,
		Bird,
		Detail,
	}

	/// <summary>
	/// SetNamePos loops over this many entries, so m_kCityName must hold at least this many slots.
	/// </summary>
	public static int m_siCityCount = 12;

	public UIBroadcastEx m_kNotice;
	public UIGuildWarCityNameItem[] m_kCityName = new UIGuildWarCityNameItem[m_siCityCount];
	public GameObject[] m_kOpenUIgos;

	/// <summary>
	/// m_kLabWuJiang, m_kHeadItems and m_kWujiangItems are parallel by slot index.
	/// </summary>
	public UILabel[] m_kLabWuJiang = new UILabel[5];
	UIPortraitById[] m_kHeadItems = new UIPortraitById[5];

	public GameObject m_kPanelFindTarget;
	public UILabel m_kTargetName;
	public UILabel m_kTargetZhanliLevel;
	public UILabel m_kTargetTired;
	public UILabel m_kCountdown;
	public GameObject m_kBtnFinish;
	public GameObject m_kWin;
	public GameObject m_kLose;

	const int ms_nMaxWJCount = 5;
	public GameObject[] m_kWujiangItems = new GameObject[ms_nMaxWJCount];

	float m_fFightTime = 0f;
	public GameObject m_kNoticeTitle;
	public UILabel m_kNoticeTitleText;
	/// <summary>
	/// A first-in, first-out queue that m_kNotice drains through PopMsg.
	/// </summary>
	List<string> m_Msgs = new List<string>();

	List<int> m_lTargetWarriors = new List<int>();

	/// <summary>
	/// The last stage this view has seen; Update compares it with the system's stage to detect a
	/// change.
	/// </summary>
	public uint m_iStage = 111;

	/// <summary>
	/// Loaded and hidden in Start, reused for each encounter and destroyed in OnDestroy.
	/// </summary>
	GameObject m_kOBJMeetEnemyFX = null;

	float delta = 0;
	/// <summary>
	/// Set once when a winner is known, so the result is shown only once; m_fWinTime stays 0 until
	/// then.
	/// </summary>
	private bool m_bPromptWin = false;
	private float m_fWinTime = 0f;

	void Start()
	{
		// Caching the stage here stops Update from seeing a stage change on its first frame.
		m_iStage = Singleton<SYSGuildBattleSystem>.Instance().m_iStage;
		m_kNoticeTitleText.effectStyle = UILabel.Effect.Outline;

		m_kNotice.m_kPopMessage = PopMsg;

		if (m_kNoticeTitle != null)
		{
			m_kNoticeTitle.SetActive(false); 
		}

		// Stage 1 plays the prepare music and every other stage plays the fight music.
		if (Singleton<SYSGuildBattleSystem>.Instance().m_iStage == 1)
		{
			AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_Guild, "GuildWar/GuildWar_prepare", true, 1f);
		}
		else
		{
			AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_Guild, "GuildWar/GuildWar_fight", true, 1f);
		}

		UIEventListener.Get(m_kBtnFinish).onClick += OnBtnFinish;
		m_kWin.SetActive(false);
		m_kLose.SetActive(false);

		if (m_kOBJMeetEnemyFX == null)
		{		
			m_kOBJMeetEnemyFX = ResourceMgr.LoadUIResources("Effect/Ghz/Fx_yudi_001");
			m_kOBJMeetEnemyFX.SetActive(false);
		}
	}

	/// <summary>
	/// Returns the oldest message, or an empty string when the queue is empty.
	/// </summary>
	private string PopMsg()
	{
		if (m_Msgs.Count > 0)
		{
			string ret = m_Msgs[0];
			m_Msgs.RemoveAt(0);
			return ret;
		}
		return string.Empty;
	}

	void Update()
	{
		// A non-zero winning guild id means the battle is decided; on that frame the else-if below
		// is skipped, so a stage change is picked up one frame later.
		if (!m_bPromptWin && Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDWin != 0)
		{
			m_fWinTime = Time.time;
			m_bPromptWin = true;
			m_kBtnFinish.SetActive(true);
			// A player who joined sees the result for their own guild; anyone else sees it from
			// the red guild's side.
			if (Singleton<SYSGuildBattleSystem>.Instance().GetJoin() == true)
			{
				if (Singleton<SYSGuildBattleSystem>.Instance().m_iMyGuildID == Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDWin)
				{
					m_kWin.SetActive(true);
					AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Win");				
				}
				else
				{
					m_kLose.SetActive(true);
					AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Lose");
				}
			}
			else
			{
              if (Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed == Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDWin)
				{
					m_kWin.SetActive(true);
					AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Win");
				}
				else
				{
					m_kLose.SetActive(true);
					AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/Lose");
				}
			}
		}
		else if (m_iStage != Singleton<SYSGuildBattleSystem>.Instance().m_iStage)
		{
			// Only a change from 1 to 2 stops the music and starts the countdown; any other change
			// just records the new stage.
			if (m_iStage == 1 && Singleton<SYSGuildBattleSystem>.Instance().m_iStage == 2)
			{
				AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Guild);

				ShowCoolDown(5);
			}

			m_iStage = Singleton<SYSGuildBattleSystem>.Instance().m_iStage;
		}

		// Time.time is constant within a frame, so this holds only on the frame the result
		// appears, and notices are skipped just then.
		if (m_bPromptWin && m_fWinTime == Time.time)
		{
			return;
		}

		_UpdateTitleNotice();
	}

	void OnBtnFinish(GameObject go)
	{
		// Ignores clicks for 1.5 s after the result appears; for example, result at 30.0 and click
		// at 31.0 gives 1.0, so the click is ignored. Before any result m_fWinTime is 0, so clicks
		// pass.
		if (m_fWinTime > 0 && Time.time - m_fWinTime < 1.5f)
		{
			return;
		}
		Singleton<UIManager>.Instance().CloseGuildWarBattle();
		Singleton<SYSGuild>.Instance().EnterGuildScene(true);
		Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView = EViewType.EVT_None;
	}

	void OnDestroy()
	{
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Guild);

		if (m_kOBJMeetEnemyFX != null)
		{
			DestroyObject(m_kOBJMeetEnemyFX);
		}
		m_kOBJMeetEnemyFX = null;
	}

	/// <summary>
	/// _bDeployStart and _bDeploy let each stage-1 notice show once for the life of this component;
	/// _bShowTitleNotice marks a notice shown in a later stage.
	/// </summary>
	bool _bShowTitleNotice = false;
	bool _bDeploy = false;
	bool _bDeployStart = false;
	float _fShowTitleNoticeTime = 0f;

	void _UpdateTitleNotice()
	{
		// In stage 1 nothing happens while m_bMove is set. The deploy-start notice shows until
		// m_bStageDeploy is set, and the game-begin notice after it; each lasts 7 s.
		if (Singleton<SYSGuildBattleSystem>.Instance().m_iStage == 1)
		{
			if (Singleton<SYSGuildBattleSystem>.Instance().m_bMove)
				return;

			if (!Singleton<SYSGuildBattleSystem>.Instance().m_bStageDeploy)
			{
				if (!_bDeployStart)
				{
					StartCoroutine(ShowTitleNotice(ConstString.UI_GuildWar_Deploy_Start, 7));
					_bDeployStart = true;
				}
			}
			else if (!_bDeploy)
			{
				StartCoroutine(ShowTitleNotice(ConstString.UI_GuildWar_Game_Begin_Time, 7));
				_bDeploy = true;
			}
		}
		else
		{
			// Also hides a notice 5 s after it was shown, in addition to the hide done by its own
			// coroutine.
			if (m_kNoticeTitle.gameObject.activeSelf && (Time.time - _fShowTitleNoticeTime) > 5.0f)
			{
				m_kNoticeTitle.SetActive(false);
				_bShowTitleNotice = false;
			}

			// New notices appear only while the Normal or Bird view is open.
			if (!m_kOpenUIgos[(int)EOpenUI.Normal].activeSelf && !m_kOpenUIgos[(int)EOpenUI.Bird].activeSelf)
				return;

			if (_bShowTitleNotice)
				return;

			string sNotice = Singleton<SYSGuildBattleSystem>.Instance().GetTitleNotice();
			if (sNotice == string.Empty)
			{
				return;
			}

			_fShowTitleNoticeTime = Time.time;
			StartCoroutine(ShowTitleNotice(sNotice));

			_bShowTitleNotice = true;
		}
	}

	/// <summary>
	/// Shows the text with a sound, hides it after fLastTime seconds and clears _bShowTitleNotice.
	/// </summary>
	IEnumerator ShowTitleNotice(string strNotice, float fLastTime = 4.0f)
	{
		m_kNoticeTitleText.text = strNotice;
		m_kNoticeTitle.SetActive(true);

		//notice title animation sound
		AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Use_Once, "GuildWar/GuildWar_notice");
		yield return new WaitForSeconds(fLastTime);
		m_kNoticeTitle.SetActive(false);

		_bShowTitleNotice = false;
	}

	
	/// <summary>
	/// Opening activates the view before sending OnOpen. Closing sends OnClose and waits 0.3 s
	/// before deactivating the view. The broadcast notice then follows the open state, so closing
	/// any view hides it.
	/// </summary>
	IEnumerator Open(int id, bool open)
	{
		if (open)
		{
			m_kOpenUIgos[id].SetActive(true);
			m_kOpenUIgos[id].SendMessage ("OnOpen");
				
			yield return null;
		}
		else
		{
			m_kOpenUIgos[id].SendMessage ("OnClose");
			yield return new WaitForSeconds (0.3f);
			m_kOpenUIgos[id].SetActive(false);
		}
		m_kNotice.gameObject.SetActive (open);
	}

	void ShowCoolDown(int iSec)
	{
		// If the Normal view is not current, it switches to it and shows the countdown after 2 s;
		// otherwise it shows the countdown at once.
		if (Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView != EViewType.EVT_Normal)
		{
			Singleton<SYSGuildBattleSystem>.Instance().m_eCurrentView = EViewType.EVT_Normal;
			StartCoroutine(_showCoolDown());
		}
		else
		{
			m_kOpenUIgos[(int)EOpenUI.Normal].SetActive(true);
			m_kOpenUIgos[(int)EOpenUI.Normal].SendMessage("ShowCoolDown");
		}
	}

	IEnumerator _showCoolDown()
	{
		yield return new WaitForSeconds(2.0f);

		m_kOpenUIgos[(int)EOpenUI.Normal].SetActive(true);
		m_kOpenUIgos[(int)EOpenUI.Normal].SendMessage("ShowCoolDown");
	}

	public void ShowNormalView(bool bShow)
	{
		StartCoroutine (Open((int)EOpenUI.Normal, bShow));
	}

	public void ShowGlobalView(bool bShow)
	{
		StartCoroutine (Open((int)EOpenUI.Bird, bShow));
	}

	public void ShowRankView(bool bShow)
	{
		StartCoroutine (Open((int)EOpenUI.Rank, bShow));
	}

	public void ShowInfoView(bool bShow)
	{
		StartCoroutine (Open((int)EOpenUI.Info, bShow));
	}

	public void ShowDetailView(bool bShow)
	{
		StartCoroutine (Open((int)EOpenUI.Detail, bShow));
	}

	public bool IsRankViewShow() { return m_kOpenUIgos[(int)EOpenUI.Rank].activeSelf; }

	public bool IsInfoViewShow() { return m_kOpenUIgos[(int)EOpenUI.Info].activeSelf; }

	public void ShowActionButton(bool bShow, int iCityID, List<uint> path = null)
	{
		// Forwards to the UIGuildWarNormal component on the Normal view.
		m_kOpenUIgos [(int)EOpenUI.Normal].GetComponent<UIGuildWarNormal> ().ShowActionButton (bShow, iCityID, path);
	}

	public void SetNamePos(bool bShow, bool bNormal)
	{
		for (int i=0; i<m_siCityCount; ++i)
		{
			// Null slots are skipped.
			if (m_kCityName[i] != null)
			{
				m_kCityName[i].SetData (bNormal);
				m_kCityName [i].gameObject.SetActive (bShow);
			}
		}
	}

	public void DisplayBattle(string battleid, string targetname, int tired)
	{
		StartCoroutine (ShowDisplayBattle (battleid, targetname, tired));
	}

	IEnumerator ShowDisplayBattle(string battleid, string targetname,int tired)
	{
		// The effect is reloaded if OnDestroy or a failed load left it null.
		if (m_kOBJMeetEnemyFX == null)
		{
			m_kOBJMeetEnemyFX = ResourceMgr.LoadUIResources("Effect/Ghz/Fx_yudi_001");
		}

		if (m_kOBJMeetEnemyFX != null)
		{
			//battlesign sound.

			AudioPlayer.Instance().Play (AUDIO_TYPE.AT_Use_Once, "GuildWar/Meet");
			m_kOBJMeetEnemyFX.SetActive(true);

			Vector3 Pos = m_kOBJMeetEnemyFX.transform.localPosition;
			Pos.z = -5;
			m_kOBJMeetEnemyFX.transform.localPosition = Pos;
		}

		yield return new WaitForSeconds(2.0f);

		m_kPanelFindTarget.SetActive (true);
		m_kOBJMeetEnemyFX.SetActive(false);

		m_kTargetTired.text = ConstString.UI_Guild_Tired + ConstString.Colon + tired.ToString ();
		m_kTargetName.text = targetname;
		// UpdateCooldown and GetBattleAbs both time themselves from this moment.
		m_fFightTime = Time.time;
		Singleton<SYSGuildBattleSystem>.Instance().m_bFighting = true;
		Singleton<SYSGuildBattleSystem>.Instance().m_sDefeatEnemy = targetname;

		StartCoroutine (GetBattleAbs (battleid));
		StartCoroutine (UpdateCooldown());

		yield return null;
	}

	IEnumerator UpdateCooldown()
	{
		while (Time.time - m_fFightTime < 5)
		{
			// Shows whole seconds left, truncated; for example, 1.7 s after the start gives
			// (int)3.3, which is 3.
			m_kCountdown.text = string.Format(ConstString.UI_ConquereTime,(int)(m_fFightTime + 5 - Time.time));
			yield return new WaitForEndOfFrame();
		}
	}

	IEnumerator GetBattleAbs(string battleid)
	{
		// Portraits are created once per slot and parented under the slot objects; every slot is
		// hidden until data arrives.
		for (int i=0; i<ms_nMaxWJCount; i++)
		{
			if (m_kHeadItems[i] == null)
			{
				m_kHeadItems[i] = UICardFactory.GetUIPortraitById();
				m_kHeadItems[i].gameObject.SetActive(true);
				UIManager.AddChild(m_kWujiangItems[i], m_kHeadItems[i].gameObject);
			}
			m_kWujiangItems[i].SetActive(false);
		}

		WWWForm form = new WWWForm();
		form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Method), CSVUtility.GetPhpMethodName(EUrlMethodType.EUMT_GETBRECORDABS));
		form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Battleid), battleid);

		WWW www = new WWW(Singleton<SdkInterface>.Instance().Data.BattleRecordUrl, form);

		yield return www;

		while (!www.isDone && (Time.time - m_fFightTime < 4))
		{
			yield return new WaitForSeconds(0.15f);
		}

		// Success needs a finished request, no error and a non-empty body; otherwise the target
		// panel is hidden.
		if (www.isDone && www.error == null && www.text != string.Empty)
		{
			m_lTargetWarriors.Clear();

			Hashtable table = MiniJSON.jsonDecode(www.text) as Hashtable;
			int apid = System.Convert.ToInt32(table["apid"]);
			int dpid = System.Convert.ToInt32(table["dpid"]);
			int enemypid = 0;
			string zhanlikey;
			string csvkey;

			// If the player is the attacker, the enemy is the defender and the d-prefixed keys are
			// read; otherwise the a-prefixed keys are read.
			if ((int)PlayerData.Instance().GetPlayerID() == apid)
			{
				zhanlikey = "dzhanli";
				csvkey = "dcsvid";
				enemypid = dpid;
			}
			else
			{
				zhanlikey = "azhanli"; 
				csvkey = "acsvid";
				enemypid = apid;
			}

			string strLevel = string.Empty;
			int zhanli = System.Convert.ToInt32(table[zhanlikey]);
			// The power from the record is replaced by the system's own warrior data when it has
			// an entry for the enemy.
			GuildBattleWarriorData wd = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData(enemypid);
			if (wd != null)
			{
				zhanli = wd.m_iFighting;
			}

			CSVZhanliLevel.Instance().GetTitle(SYSInfoSystem.Instance().GetZhanliLevel(zhanli), out strLevel);
			m_kTargetZhanliLevel.text = ConstString.UI_Arena_Adv_BattalLevel_Title + strLevel;

			string csvids = (string)table[csvkey];
			// Ids are space-separated and empty entries are dropped, so an empty string gives no
			// ids; every other part must parse as an integer, and at most 5 slots exist.
			string[] split = csvids.Trim().Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in split)
			{
				m_lTargetWarriors.Add(System.Convert.ToInt32(s));
			}

			// Slot i gets the i-th id's portrait and name; slots past the count stay hidden from
			// the reset above.
			for (int i=0; i<m_lTargetWarriors.Count; i++)
			{
				m_kWujiangItems[i].SetActive(true);
				m_kHeadItems[i].SetId(m_lTargetWarriors[i]);
				m_kLabWuJiang[i].text = CSVUtility.GetWarriorName (m_lTargetWarriors[i]);
			}
		}
		else
		{
			m_kPanelFindTarget.SetActive (false);
		}
		
	}

}
