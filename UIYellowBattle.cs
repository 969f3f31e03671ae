/*
 * Runs the battle-activity screen from the SYSActivityYellowBattle instance that Start looks up.
 * Each frame Update does one of three things: it shows the "over" panel once activity zhanli
 * reaches zero, it plays the opponent-matching sequence while a battle level is set, or it
 * refreshes the battle panels when the system's dirty flag changes. A title strip scrolled by a
 * SpringPanel picks the player or guild rank list, and RefreshTitle reloads rank data whenever a
 * different title becomes centred. Coroutines animate the matching roll, the rest countdown and
 * the fatigue-gain message, and a clipped label scrolls queued notices one at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIYellowBattle : MonoBehaviour
{
	// ------ Templates -------
	public GameObject m_kPanelMate;
	public GameObject m_kPanelNotice;
	public GameObject m_kPanelMessageBox;
	public GameObject m_kPanelRoot;
    public GameObject m_kPanelOver;

	public CP_LabelFiller[] m_arrRankFiller;
	public UILabel[] m_arrLabRankKillNum = new UILabel[Max_RankPlayers];
	public UILabel[] m_arrLabRankNames = new UILabel[Max_RankPlayers];

    public UILabel m_kPromptInfo;
	public UILabel m_kLabPlayerKillNum;
	public UILabel m_kLabZhanliPercent;

	public GameObject m_kBtnRecover;

	public UISlider m_kSliderStrength;
	public UILabel m_kLabStrengthPercent;
	public GameObject m_kSprResting;
	public UILabel m_kLabelGain;
	public GameObject m_kRestTime;
	public UILabel m_kLabelMinute;
	public UILabel m_kLabelSecond;

	public UIGrid m_kTitleGrid;
	public SpringPanel m_kSp;
	/// <summary>
	/// Left, centre and right anchor positions for the two title labels, set in Awake; RefreshTitle
	/// interpolates each label between an edge anchor and the centre.
	/// </summary>
	private Vector3[] m_kTitlePos = new Vector3[3];
	public Vector3 LableSmallSize;
	public Color LableSmallColor;
	public Vector3  LableNormalSize;
	public Color LableNormalColor;
	public float m_fTitleNormalYPos;
	public float m_fTitleSmallYPos;

	/// <summary>
	/// Seconds left in the rest countdown; zero together with m_bSending false is the only state in
	/// which _showRestAnimation starts a new countdown, so repeated calls do not stack timers.
	/// </summary>
	int m_nLeftRestTime = 0;
	bool m_bSending = false;
	
	public UITexture[] m_kSpriteNPC;
	public GameObject[] m_kBtnNpc = new GameObject[3];
	public GameObject m_kNPCSpeech;
	public UITexture m_kSpriteNPCSpeech;
	public UILabel m_kLabNpcName;
	public UILabel m_kLabNpcWordsLine;

    public UILabel m_kLabLeftZhanli;
	
	public UILabel m_kLabEnemyName;
	public UILabel m_kLabEnemyZhanli;
	public UITexture m_kTexEnemyRole;
	public UITexture m_kEnemyNPCHead;

	public UIPanel m_kClipPanel;	
	public UILabel  m_kText;

	public GameObject m_kFxRest;
	public GameObject m_kFxGainFatigue;
    public GameObject m_kFxMatch;
	public GameObject m_kFxEncourage;

	public GameObject m_kBtnHelp;

    // ------ Templates -------
	
	int m_curRankType = -1;
	
	/// <summary>
	/// Awake fills this with Add, which throws on a duplicate key, so the grid may hold at most one
	/// label under "Button_Item1" and one label elsewhere.
	/// </summary>
	Dictionary<int, UILabel> m_kTitles = new Dictionary<int, UILabel>();

    /// <summary>
    /// Set by EnterMate so UpdateMate enters matching only once; cleared in OnDisable.
    /// </summary>
    private bool m_bEnterMate = false;
    /// <summary>
    /// Flips after the roll time passes, which ends the loops in both roll coroutines.
    /// </summary>
    private bool m_bRandShowOver = false;
    /// <summary>
    /// Time accumulated by RefreshMate since matching began; cleared only in OnDisable.
    /// </summary>
    private float m_fMateDeltaTime = 0.0f;
    private int m_nActivityID = 0;
    private long m_nActivityZhanli = 0;
	
	private const int Max_RankPlayers = 10;
	/// <summary>
	/// Shown kill-state percent is BasePercent plus fatigue capped at FullStrength, e.g. fatigue 40
	/// gives 65%, fatigue 130 gives 125%.
	/// </summary>
	private const int BasePercent = 25;
	private const int FullStrength = 100;
    private const int NPC_Show_Count = 3;
    private const int EnemyHeadCount = 7;
    /// <summary>
    /// Roll lasts this long, and the formation UI opens 3 s after it ends, at 6 s in total.
    /// </summary>
    private const float m_fMateShowTime = 3.0f;
    /// <summary>
    /// Scroll speed of the notice label, multiplied by the label's x scale in UpdateNotice.
    /// </summary>
    private const float Speed = 3.0f;

    private const string m_strAudioBackground = "Audio/Activity/YellowBattle/bg";
    private const string m_strAudioMatching = "Audio/Activity/YellowBattle/match";
    private const string m_strAudioWeakEnemy = "Audio/Activity/YellowBattle/weak";
    private const string m_strAudioStrongEnemy = "Audio/Activity/YellowBattle/strong";

    private SYSActivityYellowBattle m_kSYSActivityYellowBattle = null;

    /// <summary>
    /// Indexed by NPC enum value minus one in RefreshNPC.
    /// </summary>
    private string[] m_arrSpriteSpeechName = { "npc1012", "npc1002", "npc1013" };
	/// <summary>
	/// Parallel to m_arrBigNpc: one index chosen in _showSmallHead selects both the card id of the
	/// small head and the large NPC texture, seven entries each.
	/// </summary>
	private int[] m_nSmallHead = {59, 75, 87, 198, 1129, 1131, 190};
	private string[] m_arrBigNpc = {"npc1013", "npc1002", "npc1012", "npc4", "npc1025", "npc1015", "npc1022"};

	void Awake()
    {
        // Japanese uses smaller title label sizes, overriding the values set on the component.
        if (Singleton <SdkInterface>.Instance().Data.Language ==  RegionLanguage.Japanese)
        {

            LableSmallSize = new Vector3(20, 20, 1);
            LableNormalSize = new Vector3(22, 22, 1);
        }

        // CR_Japanese puts the side titles at ±17 instead of ±30, a narrower spread for its
        // abbreviated labels.
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kTitlePos[0] = new Vector3(-17, -10, -1);
            m_kTitlePos[1] = new Vector3(0, 0, -1);
            m_kTitlePos[2] = new Vector3(17, -10, -1);
        }
        else
        {
            m_kTitlePos[0] = new Vector3(-30, -10, -1);
            m_kTitlePos[1] = new Vector3(0, 0, -1);
            m_kTitlePos[2] = new Vector3(30, -10, -1);
        }
		UILabel[] titleLabels = m_kTitleGrid.GetComponentsInChildren<UILabel>();
		foreach(UILabel label in titleLabels)
		{
			if(label.transform.parent.name == "Button_Item1")
			{
				m_kTitles.Add(0, label);
			}
			else
			{
				m_kTitles.Add(1, label);
			}

			// Clicking the label's parent button scrolls the strip to it through OnNameClick.
			UIEventListener.Get(label.transform.parent.gameObject).onClick += OnNameClick;
		}
	}

    /// <summary>
    /// If the current activity is missing or of another type, this returns early, leaving the
    /// system reference null; Update and the null-checked handlers then do nothing, and no buttons
    /// are hooked.
    /// </summary>
    void Start()
    {
        m_nActivityID = Singleton<SYSActivitySystem>.Instance().GetCurrentActivityID();

        CSVActivity.Item item = CSVActivity.Instance().GetItem(m_nActivityID);

        if (item == null || item.nType != (int)ActivityType.YellowBattle)
        {
            return;
        }

		m_kSYSActivityYellowBattle = (SYSActivityYellowBattle)Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID);
        // Marks the UI as open and the player as inside the activity; OnTitleReturn and OnDisable
        // undo these.
        m_kSYSActivityYellowBattle.SetUIOpen(true);
        m_kSYSActivityYellowBattle.SetInYellowBattle(true);
        
		m_kNPCSpeech.SetActive(false);
        for (int i = 0; i < NPC_Show_Count; ++i)
        {
            m_kSpriteNPC[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < Max_RankPlayers; i += 2 )
		{	
			m_arrLabRankKillNum[i].text = string.Empty;
			m_arrLabRankNames[i].text = string.Empty;
		}
		
		m_kLabPlayerKillNum.text = string.Empty;
		m_kLabZhanliPercent.text = string.Empty;
		m_kLabStrengthPercent.text = string.Empty;
		m_kLabEnemyZhanli.text = string.Empty;
		m_kLabEnemyName.text = string.Empty;
        m_kLabEnemyName.gameObject.SetActive(false);

        // Adds the shared title bar to the root panel.
        Singleton<UIManager>.Instance().AddTitleToPanel(m_kPanelRoot, 0, true);

        m_kPanelMate.SetActive(false);
		m_kPanelMessageBox.SetActive(false);
		m_kTexEnemyRole.gameObject.SetActive(false);

        UIEventListener.Get(m_kBtnNpc[0]).onClick += OnClickNPC1;
        UIEventListener.Get(m_kBtnNpc[1]).onClick += OnClickNPC2;
        UIEventListener.Get(m_kBtnNpc[2]).onClick += OnClickNPC3;
		UIEventListener.Get(m_kBtnRecover).onClick += OnRecover;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
    }

	/// <summary>
	/// Returning is ignored while the matching panel is active; otherwise closes the UI and clears
	/// the in-activity flag.
	/// </summary>
	void OnTitleReturn()
    {
        if (m_kPanelMate.activeSelf)
        {
            return;
        }
		
        Singleton<UIManager>.Instance().CloseYellowBattleUI();

        if (m_kSYSActivityYellowBattle != null)
        {
            m_kSYSActivityYellowBattle.SetInYellowBattle(false);
        }        
    }
	
    /// <summary>
    /// RefreshTitle runs every frame, even in the over state, so the title strip keeps animating.
    /// </summary>
    void Update()
    {
        if (m_kSYSActivityYellowBattle == null)
        {
            return;
        }

        RefreshTitle();

        // When activity zhanli reaches zero, RefreshBattle runs once on the frame the over panel
        // appears, and every later frame returns here, skipping notices and matching.
        if (m_kSYSActivityYellowBattle.GetActivityZhanli() <= 0)
        {
            if (!m_kPanelOver.activeSelf)
            {
                RefreshBattle();
                m_kPanelOver.SetActive(true);
            }
            return;
        }
        else if (m_kPanelOver.activeSelf)
        {
            m_kPanelOver.SetActive(false);
        }

        // The first-enter flag is consumed so the encourage effect plays only once per entry.
        if (m_kSYSActivityYellowBattle.GetFirstEnter())
        {
            m_kSYSActivityYellowBattle.SetFirstEnter(false);

            m_kFxEncourage.SetActive(true);
        }
        
        UpdateNotice();

        if (m_kSYSActivityYellowBattle.GetBattleLevel() != (int)YellowBattleBattleLevel.Null)
        {
            UpdateMate();
        }
        else
        {
            // m_nDirtyFlag starts at -1 and OnDisable resets it to -1, so the first frame after
            // enabling refreshes unless the system also reports -1.
            if (m_nDirtyFlag == m_kSYSActivityYellowBattle.GetDrityFlag())
                return;

            m_nDirtyFlag = m_kSYSActivityYellowBattle.GetDrityFlag();

            RefreshBattle();
        }
    }
	
	/// <summary>
	/// Both refreshes choose players or guilds from m_curRankType, which the caller sets before
	/// calling.
	/// </summary>
	void LoadRankData(int type)
	{
        RefreshPlayerInfo();
        RefreshRankList();
	}

    /// <summary>
    /// Returns the prefix that holds the first two visible characters, keeping leading bracket
    /// tags: "abc" gives "ab", and "[ff0000]abc" skips the tag up to "]" and, at i = 8, returns
    /// Substring(0, 10) = "[ff0000]ab". A string that ends inside a tag comes back whole. Callers
    /// must pass at least two characters after any leading tags, or Substring throws.
    /// </summary>
    private string getFirstTwoChar(string str)
    {
        string res = str;
        Stack<string> stack = new Stack<string>();

        string first = str.Substring(0, 1);
        //if first != "["
        if (!first.Equals("["))
        {
            res = str.Substring(0, 2);
            return res;
        }
        else //first == "["
        {
            stack.Push("[");
            string str2 = string.Empty;
            for (int i = 1; i < str.Length; ++i)
            {
                str2 = str.Substring(i, 1);

                // The stack only flags being inside a tag; a "]" ends the tag, and a "[" right
                // after it starts another one.
                if (stack.Count > 0)
                {
                    if (str2.Equals("]"))
                    {
                        stack.Clear();
                    }
                }
                else
                {
                    if (!str2.Equals("["))
                    {
                        res = str.Substring(0, i + 2);
                        return res;
                    }
                    else
                    {
                        stack.Push("[");
                    }
                }
            }
        }

        return res;
    }

	/// <summary>
	/// Each label's closeness to the centre is f = 1 − |x|/cellWidth, floored at 0; with cellWidth
	/// 200 and x = −50, f = 0.75, so scale and position sit 75% of the way from small or edge to
	/// normal or centre.
	/// </summary>
	private void RefreshTitle()
	{
		int y = -1;
		foreach (var title in m_kTitles)
		{
			UILabel label = title.Value;
			Vector3 labelPos;

			Vector3 relaPos = Utility.CalcRelationPostion(m_kTitleGrid.transform.parent, label.transform.parent);

			float f = 0.0f;
			if (Mathf.Abs(relaPos.x) > m_kTitleGrid.cellWidth)
			{
				f = 0.0f;
			}
			else
			{
				f = 1.0f - Mathf.Abs(relaPos.x) / m_kTitleGrid.cellWidth;
			}

			label.transform.localScale = Vector3.Lerp(LableSmallSize, LableNormalSize, f);

			if (relaPos.x < 0)
			{
                labelPos = Vector3.Lerp(m_kTitlePos[0], m_kTitlePos[1], f);
			}
			else
			{
                labelPos = Vector3.Lerp(m_kTitlePos[2], m_kTitlePos[1], f);
			}

			label.transform.localPosition = labelPos;
			
			// A label within half a cell of the centre counts as selected: it gets the normal
			// colour and, in CR_Japanese, its full localized text, while the others are cut to two
			// characters.
			if (Mathf.Abs(relaPos.x) < m_kTitleGrid.cellWidth * 0.5f)
			{
				y = title.Key;

				label.color = LableNormalColor;

				if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
				{
		            label.text = ConstString.Lan(label.gameObject.GetComponent<LabelLocalizeMgr>().nameInCSV);

				}
			}
			else
			{
				label.color = LableSmallColor;

				if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
				{
                    label.text = getFirstTwoChar(ConstString.Lan(label.gameObject.GetComponent<LabelLocalizeMgr>().nameInCSV));
				}
			}
		}
		// If no label is centred, y stays −1 and nothing reloads; rank data loads only when the
		// centred key changes.
		if (y >= 0 && y < 2 && y != m_curRankType)
		{
			m_curRankType = y;
			LoadRankData(m_curRankType);
		}
	}
	
    /// <summary>
    /// Swaps the scene music for this screen's looping background track. On the first enable Start
    /// has not run yet, so the reference is null and Start marks the UI open itself.
    /// </summary>
    void OnEnable()
    {
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_SCENE_BGM);

        AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_UI_BGM, m_strAudioBackground, true, 1.0f, null);
        if (m_kSYSActivityYellowBattle != null)
        {
            m_kSYSActivityYellowBattle.SetUIOpen(true);
        }        
    }
	
    /// <summary>
    /// Clears the matching and countdown state so the next opening starts from a fresh timeline and
    /// a new refresh.
    /// </summary>
    void OnDisable()
    {
        AudioPlayer.Instance().Resume(AUDIO_TYPE.AT_SCENE_BGM);

        if (m_kSYSActivityYellowBattle != null)
        {
            m_kSYSActivityYellowBattle.SetUIOpen(false);
        }

        m_kPanelMate.SetActive(false);
        m_bEnterMate = false;
        m_bRandShowOver = false;
        m_fMateDeltaTime = 0.0f;
        m_nLeftRestTime = 0;
        m_bSending = false;
        m_nDirtyFlag = -1;
        m_kLabEnemyName.gameObject.SetActive(false);
        m_kTexEnemyRole.gameObject.SetActive(false);

        m_kFxEncourage.SetActive(false);
        m_kFxGainFatigue.SetActive(false);
        m_kFxMatch.SetActive(false);
        m_kFxRest.SetActive(false);
    }
	
	/// <summary>
	/// Releases the four external clips this screen plays through PlayExternal.
	/// </summary>
	void OnDestroy()
	{
        AudioPlayer.Instance().Release(m_strAudioBackground);
        AudioPlayer.Instance().Release(m_strAudioMatching);
        AudioPlayer.Instance().Release(m_strAudioWeakEnemy);
        AudioPlayer.Instance().Release(m_strAudioStrongEnemy);
	}
    int m_nDirtyFlag = -1;

    /// <summary>
    /// Redraws every battle panel from the system's current data; the same sequence runs on
    /// dirty-flag changes and once when the over panel appears.
    /// </summary>
    void RefreshBattle()
    {
        RefreshZhanli();
        RefreshNPC();
        RefreshRankList();
        RefreshPlayerInfo();
        RefreshNotice();
        RefreshMessageBox();
    }

    void RefreshMessageBox()
	{
		StartCoroutine(_showGainFx());
    }
	
	/// <summary>
	/// The first frame with a battle level enters matching; every later frame advances its
	/// timeline.
	/// </summary>
	void UpdateMate()
	{	
		if(!m_bEnterMate)
		{
			EnterMate();
		}
        else
        {
            RefreshMate();
        }
	}
	
	void EnterMate()
	{
		if(m_kSYSActivityYellowBattle == null)
        {
            return;
        }

        m_kPanelMate.SetActive(true);
        m_bEnterMate = true;
        // Tells the system the UI is not open while matching is shown.
        m_kSYSActivityYellowBattle.SetUIOpen(false);

        m_bRandShowOver = false;

        _showHead();
        _showZhanli();
	}
	
	void LeaveMate()
	{
		m_kTexEnemyRole.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Timeline: until 3 s the roll runs; at 3 s the flag flips, ending both roll coroutines; once
	/// 6 s have accumulated the formation UI for the battle level is shown.
	/// </summary>
	void RefreshMate()
	{
		m_fMateDeltaTime += Time.deltaTime;
		
		if(!m_bRandShowOver)
		{
			if(m_fMateDeltaTime < m_fMateShowTime)
            {
                return;
            }

            m_bRandShowOver = true;
		}
		else
		{
			if(m_fMateDeltaTime < m_fMateShowTime + 3.0f)
            {
                return;
            }

            GameObject buzhenUI = Singleton<UIManager>.Instance().ShowBuzhenActivityUI(m_kSYSActivityYellowBattle.GetBattleLevel());
            buzhenUI.GetComponent<UIBuzhenMain>().SetExitConfirm(true);
		}		
	}
	
	void _showHead()
	{
		StartCoroutine(_showSmallHead());
	}
	
	void _showZhanli()
	{
		StartCoroutine(_showRandZhanli());
	}
	
	void _loadSmallHeadTexture(int csvCardID)
	{
        // The small head is the card texture "scard" plus the card id, scaled to 100×100.
        RenderUtility.LoadUITexture(m_kEnemyNPCHead, "UITexture/card_list/scard" + csvCardID, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        m_kEnemyNPCHead.transform.localScale = new Vector3(100, 100, 1);
	}
	
	void _loadRoleTexture(string name)
	{
        RenderUtility.LoadUITexture(m_kTexEnemyRole, "npc/icon/" + name, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        m_kTexEnemyRole.MakePixelPerfect();
	}

	/// <summary>
	/// Cycles the small heads every 0.3 s until the roll ends, then settles on the opponent.
	/// </summary>
	IEnumerator _showSmallHead()
	{
        AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_UI_BGM, m_strAudioMatching, true, 1.0f, null);
        int index = 0;
		while(!m_bRandShowOver)
		{
            // Indices from kMax to kYangQiu are skipped when their NPC (index + 1 in the NPC enum)
            // is not open.
            if ((index >= (int)YellowBattleNPC.kMax) &&
                (index <= (int)YellowBattleNPC.kYangQiu) &&
                (!m_kSYSActivityYellowBattle.IsNpcOpen((EActivityYellowBattleNPC)index + 1)))
            {
                index = (index + 1) % m_nSmallHead.Length;
                continue;
            }

			_loadSmallHeadTexture(m_nSmallHead[index]);
			yield return new WaitForSeconds(0.3f);
            index = (index + 1) % m_nSmallHead.Length;
		}

		int nZhanliLevel = m_kSYSActivityYellowBattle.GetZhanliLevel();
		int nIndex = 0;
		// Below 10000 the head is random from kCarsettou up to but not including kSuncongu
		// (integer Random.Range excludes its max). Otherwise it is level − 10001, e.g. 10003 gives
		// index 2.
		if(nZhanliLevel < 10000)
		{
			int nBegin = (int)YellowBattleNPC.kCarsettou;
			int nEnd = (int)YellowBattleNPC.kSuncongu;

			nIndex = UnityEngine.Random.Range(nBegin, nEnd);
		}
		else
		{            
			nIndex = nZhanliLevel - 10000 - 1;
		}

		// Any index outside the head tables falls back to kCarsettou.
		if(nIndex < 0 || nIndex >= m_nSmallHead.Length)
		{
			nIndex = (int)YellowBattleNPC.kCarsettou;
		}

        _loadSmallHeadTexture(m_nSmallHead[nIndex]);
        m_kFxMatch.SetActive(true);
        yield return new WaitForSeconds(0.2f);

		_loadRoleTexture(m_arrBigNpc[nIndex]);
		m_kTexEnemyRole.MakePixelPerfect();
				
		yield return new WaitForSeconds(0.2f);
        m_kTexEnemyRole.gameObject.SetActive(true);

        string strResultAudio = string.Empty;
        // The strong-enemy sting plays when the opponent's zhanli level exceeds the player's, the
        // weak one otherwise; unlike the looping match track, it plays once.
        if (nZhanliLevel > SYSInfoSystem.Instance().GetZhanliLevel())
        {
            strResultAudio = m_strAudioStrongEnemy;
        }
        else
        {
            strResultAudio = m_strAudioWeakEnemy;
        }

        AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_UI_BGM, strResultAudio, false, 1.0f, null);
	}
	
	/// <summary>
	/// Shows random values from 5000 to 99999 each frame during the roll, then the real NPC zhanli
	/// for the battle level. The name label is shown even when the CSV row is missing, keeping
	/// whatever text it had.
	/// </summary>
	IEnumerator _showRandZhanli()
	{
		while(!m_bRandShowOver)
		{
			m_kLabEnemyZhanli.text = UnityEngine.Random.Range(5000, 100000).ToString();
			yield return new WaitForEndOfFrame();
		}
		
		int nZhanliLevel = m_kSYSActivityYellowBattle.GetZhanliLevel();
		int nBattleLevel = m_kSYSActivityYellowBattle.GetBattleLevel();

        m_kLabEnemyZhanli.text = Singleton<SYSLevelSystem>.Instance().GetLevelNPCZhanli(nBattleLevel).ToString();
		
		CSVYellowBattleLevel.Item rItem = CSVYellowBattleLevel.Instance().GetItem(nZhanliLevel);
		if(rItem != null)
		{
			m_kLabEnemyName.text = ConstString.YellowBattleSuffer + rItem.strName;
		}
        m_kLabEnemyName.gameObject.SetActive(true);
	}

	void RefreshRankList()
	{
		Dictionary<int, RewardPlayerInfo> rDic = null;
		
		// Any value other than EPlayers, including −1 before a title is centred, shows guilds.
		if(m_curRankType == (int)YellowBattleRank.EPlayers)
		{
			rDic = m_kSYSActivityYellowBattle.GetRankPlayers();
		}
		else
		{
			rDic = m_kSYSActivityYellowBattle.GetRankGuilds();
		}

		if(rDic == null)
        {
			return;
        }

		int nIndex = 0;
		foreach(var rInfo in rDic)
		{
			var rPlayerInfo = rInfo.Value;

			// Entries with empty names use no slot; the rest fill slots in enumeration order. The
			// dictionary must not hold more named entries than m_arrRankFiller has slots.
			if(rPlayerInfo.m_sName == string.Empty)
			{
				continue;
			}

			List<string> kDatas = new List<string>();

			kDatas.Add(rInfo.Value.m_sName);
			kDatas.Add(rInfo.Value.m_nKilledWarriors.ToString());
			
			m_arrRankFiller[nIndex].Fill(kDatas);

			m_arrRankFiller[nIndex].gameObject.SetActive(true);
			++nIndex;
		}

		// Hides the slots left over after the last named entry.
		for(;nIndex < m_arrRankFiller.Length; ++nIndex)
		{
			m_arrRankFiller[nIndex].gameObject.SetActive(false);
		}
    }

    /// <summary>
    /// The players view shows the capped strength percent and personal kills; the guild view shows
    /// join count and guild kills, or a not-joined prompt with blank labels.
    /// </summary>
    void RefreshPlayerInfo()
    {
        YellowBattlePlayerInfo rInfo = m_kSYSActivityYellowBattle.GetPlayerInfo();

        if (rInfo == null)
        {
            return;
        }

		if(m_curRankType == (int)YellowBattleRank.EPlayers)
        {
            int nStrength = BasePercent;
            if (rInfo.m_nFatigue > FullStrength)
            {
                nStrength += FullStrength;
            }
            else
            {
                nStrength += rInfo.m_nFatigue;
            }

			m_kPromptInfo.text = ConstString.YellowBattleMilitoryInfo;
            m_kLabZhanliPercent.text = ConstString.YellowBattleKillState + nStrength.ToString() + "%";
			m_kLabPlayerKillNum.text = ConstString.YellowBattleTotalKill + rInfo.m_nKillWarriors.ToString();
		}
		else
		{
            RewardGuildInfo info = m_kSYSActivityYellowBattle.GetGuildInfo();
			if(info != null && info.m_sName != string.Empty)
            {
				m_kPromptInfo.text = ConstString.OurGuildInfo;
				m_kLabZhanliPercent.text = ConstString.JoinCount + ConstString.Colon + info.m_nJoinCount;
				m_kLabPlayerKillNum.text = ConstString.YellowBattleTotalKill + info.m_nKilledWarriors;
			}
            else
            {
                m_kPromptInfo.text = ConstString.UI_Guild_NotJoin;
                m_kLabZhanliPercent.text = string.Empty;
                m_kLabPlayerKillNum.text = string.Empty;
            }
		}
		
		m_kLabStrengthPercent.text = rInfo.m_nFatigue.ToString();
		// The slider maps fatigue onto 0–1 by dividing by 100, e.g. 40 gives 0.4.
		m_kSliderStrength.sliderValue = rInfo.m_nFatigue / 100.0f;

        // The recover button is shown only below full strength, matching the check in OnRecover.
        if (m_kSYSActivityYellowBattle.GetPlayerInfo().m_nFatigue >= FullStrength)
        {
            m_kBtnRecover.SetActive(false);
        }
        else
        {
            m_kBtnRecover.SetActive(true);
        }

		StartCoroutine(_showRestAnimation());
	}
	
	/// <summary>
	/// Consumes the system's show-rest flag to play the rest effect, waiting 0.3 s while it is
	/// active, then shows or hides the rest panels.
	/// </summary>
	IEnumerator _showRestAnimation()
    {
        if (m_kSYSActivityYellowBattle == null)
        {
            yield break;
        }

		if(m_kSYSActivityYellowBattle.GetShowRest())
        {
			m_kFxRest.SetActive(true);
            m_kSYSActivityYellowBattle.ResetShowRest();
        }

		if(m_kFxRest.activeSelf)
        {
            yield return new WaitForSeconds(0.3f);
        }
		
        if (m_kSYSActivityYellowBattle.IsResting())
        {
            if (!m_kSprResting.activeSelf)
            {
                m_kSprResting.SetActive(true);
            }

			m_kRestTime.SetActive(true);

			// Only one countdown runs at a time; later calls during a rest only re-show the
			// panels.
			if(m_nLeftRestTime == 0 && !m_bSending)
			{
				m_nLeftRestTime = m_kSYSActivityYellowBattle.GetPlayerInfo().m_fLeftRestTime;

				while(m_nLeftRestTime > 0)
				{
					int nMin = (int)m_nLeftRestTime / 60;
					int nSec = (int)m_nLeftRestTime % 60;

                    // Pads minutes and seconds below 10 with a zero (Max_RankPlayers is 10), e.g.
                    // 125 s shows "02" and "05".
                    m_kLabelMinute.text = (nMin < Max_RankPlayers) ? ("0" + nMin.ToString()) : nMin.ToString();
					m_kLabelSecond.text = (nSec < Max_RankPlayers) ? ("0" + nSec.ToString()) : nSec.ToString();
					
					yield return new WaitForSeconds(1);

					--m_nLeftRestTime;
				}

				bool bOK = false;
				// After the countdown ends, asks the server for fresh player data once a second
				// until it reports no rest time left.
				while(!bOK)
				{
					m_kSYSActivityYellowBattle.SendUpdatePlayerDataReq();
					m_bSending = true;
					yield return new WaitForSeconds(1);
					m_nLeftRestTime = m_kSYSActivityYellowBattle.GetPlayerInfo().m_fLeftRestTime;

					if(m_nLeftRestTime == 0)
					{
						bOK = true;
                        break;
					}
				}

				m_bSending = false;
			}
        }
        else
        {
            m_kSprResting.SetActive(false);

            if (m_kRestTime.activeSelf)
            {
                m_kRestTime.SetActive(false);
            }
        }
	}

	/// <summary>
	/// Does nothing when no fatigue was gained; otherwise consumes the gain value so it is shown
	/// once, then opens the message box with the amount.
	/// </summary>
	IEnumerator _showGainFx()
	{
		if(m_kSYSActivityYellowBattle == null)
		{
			yield break;
		}
        
		int nGainFatigue = m_kSYSActivityYellowBattle.GetGainFatigue();

		if(nGainFatigue == 0)
		{
			yield break;
		}

		m_kSYSActivityYellowBattle.ResettGainFatigue();

		m_kPanelMessageBox.SetActive(true);

		string strGain = string.Format(ConstString.FatigueGain, nGainFatigue);
		m_kLabelGain.text = strGain;
   }

	void RefreshZhanli()
    {
        m_nActivityZhanli = m_kSYSActivityYellowBattle.GetActivityZhanli();

		
		m_kLabLeftZhanli.text = ConstString.YellowBattleTotalZhanli + m_nActivityZhanli.ToString();
    }
	
    void RefreshNPC()
	{
        // The slot index is the enum value minus one, so the first NPC must have value 1 to use
        // slot 0. Open NPCs are shown here but never hidden again; Start hides them all.
        for (EActivityYellowBattleNPC i = EActivityYellowBattleNPC.YBNPC_Zhangmancheng; i < EActivityYellowBattleNPC.YBNPC_Max; ++i)
        {
            int nIndex = (int)i - 1;

            if (m_kSYSActivityYellowBattle.IsNpcOpen(i))
            {
                m_kSpriteNPC[nIndex].gameObject.SetActive(true);
            }

			// A pending prompt loads that NPC's speech portrait, name and description with "<br>"
			// removed, then is marked over so it shows only once.
			if(m_kSYSActivityYellowBattle.IsNpcPrompt(i))
            {
				m_kNPCSpeech.SetActive(true);
                RenderUtility.LoadUITexture(m_kSpriteNPCSpeech, "npc/icon/" + m_arrSpriteSpeechName[nIndex], RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);

                CSVYellowBattleNPCOpen.Item kItem = CSVYellowBattleNPCOpen.Instance().GetItem((int)i);
				if(kItem != null)
                {
                    m_kLabNpcName.text = kItem.strName;
                    m_kLabNpcWordsLine.text = kItem.strDesc.Replace("<br>", string.Empty);
                }

                m_kSYSActivityYellowBattle.SetNpcPromptOver();
            }

        }
    }

	void RefreshNotice()
	{
		UpdateNotice();
	}
	
	
	/// <summary>
	/// Finds the clicked title's position in enumeration order and ignores clicks on the current or
	/// an unknown title. It then sets the spring target x to −position × cellWidth, e.g. −200 for
	/// the second title with cellWidth 200; RefreshTitle picks up the new centred title as the
	/// strip moves.
	/// </summary>
	private void OnNameClick(GameObject go)
	{
		int index = 0;
		int realIndex = -1;
		int rankType = -1;
		
		foreach(var t in m_kTitles)
		{
			if(t.Value.transform.parent.gameObject == go)
			{
				realIndex = index;
				rankType = t.Key;
				break;
			}
			index++;
		}
		if(m_curRankType == rankType || rankType == -1)
		{
			return;
		}
		float deltaY = realIndex * m_kTitleGrid.cellWidth;
		m_kSp.target.x = -deltaY;
		m_kSp.enabled = true;
	}
	
    private void OnClickNPC1(GameObject go)
    {
        if (m_kSYSActivityYellowBattle != null)
        {
            m_kSYSActivityYellowBattle.SendJoinReq(1);
        }
    }
    private void OnClickNPC2(GameObject go)
    {
        if (m_kSYSActivityYellowBattle != null)
        {
            m_kSYSActivityYellowBattle.SendJoinReq(2);
        }
    }
    private void OnClickNPC3(GameObject go)
    {
        if (m_kSYSActivityYellowBattle != null)
        {
            m_kSYSActivityYellowBattle.SendJoinReq(3);
        }
    }
	
	private void OnConfirm()
	{
        if (m_kSYSActivityYellowBattle != null)
        {
            m_kSYSActivityYellowBattle.SendBuyReq();
        }
	}
	
	private void OnCancel()
	{
	}
	
	/// <summary>
	/// Does nothing at full strength; otherwise asks for confirmation, and OnConfirm sends the buy
	/// request.
	/// </summary>
	private void OnRecover(GameObject go)
	{
        if (m_kSYSActivityYellowBattle.GetPlayerInfo().m_nFatigue >= FullStrength)
        {
            return;
        }

        string str = string.Format(ConstString.FatigueBuy, FullStrength);
		Singleton<UIManager>.Instance().ShowConfirmAskUI(str, OnConfirm, OnCancel);
	}

	/// <summary>
	/// After the current text has scrolled fully off the left, takes the next queued notice and
	/// places it at x equal to half the clip width. With an empty queue the label is hidden, and
	/// the check repeats each frame because the label stays out of range.
	/// </summary>
	void UpdateNotice()
    {
        if(isTextOutOfRange())
        {
            string strFront = m_kSYSActivityYellowBattle.GetNoticeFront();
			if(strFront != string.Empty)
            {
                m_kText.text = strFront;

                float panelWidth = m_kClipPanel.clipRange.z / 2;
                Vector3 initPosition = new Vector3(panelWidth, 0, 0);
                m_kText.transform.localPosition = initPosition;
                m_kSYSActivityYellowBattle.RemoveNoticeFront();
                m_kText.gameObject.SetActive(true);
            }
            else
            {
                m_kText.gameObject.SetActive(false);
            }
        }
        else
        {
            Vector3 tempPos = m_kText.transform.localPosition;
            // Moves left by Speed × deltaTime × x scale each frame.
            Vector3 newPos = new Vector3(tempPos.x - Speed * Time.deltaTime * m_kText.transform.localScale.x, 0, 0);
            m_kText.transform.localPosition = newPos;
        }
    }
	
	/// <summary>
	/// Out of range means the label's x is more than its scaled width plus half the clip width left
	/// of zero, e.g. width 400 and half width 300 give true once x &lt; −700.
	/// </summary>
	bool isTextOutOfRange()
    {
        float textPosX = 0.0f;
        float textWidth = 0.0f;
        float panelHalfWidth = 0.0f;

        Vector3 tempPos = m_kText.transform.localPosition;
        textPosX = tempPos.x;
        textWidth = m_kText.relativeSize.x * m_kText.transform.localScale.x;
        panelHalfWidth = m_kClipPanel.clipRange.z / 2;


        if ((0 - textPosX) > (textWidth + panelHalfWidth))
        {
            return true;
        }

        return false;
    }

	void OnHelp(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_YellowBattle);
    }
}
