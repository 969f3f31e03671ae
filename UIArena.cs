/*
 * Runs the arena screen: a base panel with rank badge and points bar, a battle-info panel with
 * record text, an opponent search panel whose countdown leads into the formation screen, a ranking
 * list, reward tabs, a level-up effect and a scrolling broadcast line. Start wires the buttons and
 * builds the first view. Update then polls the PlayerData dirty counters for the arena asset data
 * and the battle-info data: a change in the first rebuilds the base and info panels, and a change
 * in the second opens the search panel. Most refreshes read the ArenaAesst record and its
 * CSVArenaLevel row, and that row's nAdvNeedPoint chooses between the points bar and the five
 * advanced-battle markers. Button handlers mostly send game events through SYSEventSystem and
 * leave the widget updates to the dirty-counter checks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sanguoprotocol;
using System.IO;

public class UIArena : MonoBehaviour {

	/// <summary>
	/// Result markers for advanced battles on the base panel, indexed 0 to 4. RefreshBasePanel
	/// colours each one and skips null entries.
	/// </summary>
	public  UISprite[] m_kAdvBattleItems = new  UISprite[ms_nMaxAdvBattleCount];
	/// <summary>
	/// The same markers on the info panel, coloured by RefreshInfoPanel with the same rules.
	/// </summary>
	public  UISprite[] m_kAdvBattleInfoItems = new  UISprite[ms_nMaxAdvBattleCount];
	/// <summary>
	/// Name labels under the opponent portraits. RefreshTargetPanel indexes them in step with
	/// m_kWujiangItems, so each slot that has an object also needs a label here.
	/// </summary>
	public UILabel[] m_kLabWuJiang = new UILabel[ms_nMaxWJCount];

	/// <summary>
	/// Also the bound of both marker loops. If it grows, the serialized marker arrays must grow
	/// with it, because the loops index them directly.
	/// </summary>
	private const int ms_nMaxAdvBattleCount 	= 5;
	private const int ms_nMaxWJCount 			= 5;	//武将数量
	/// <summary>
	/// Number of ranking rows cloned from m_kBtnItem. It is also the highest rank that counts as
	/// "in rank", and the rank whose reward is shown to players outside the list.
	/// </summary>
	private const int ms_nMaxItemCount 			= 100;	//竞技场排名UI个数
	private const float Speed					= 3f;
	private const int m_nRewardNum				= 3;
	private const int m_nRewardCount			= 5;
	private const string m_kMainAudio			= "Audio/Arena/ArenaMain";
	private const string m_kAdvAudio			= "Audio/Arena/ArenaAdv";
	private const string m_kLevelUp				= "Audio/Arena/LevelUp";

	/// <summary>
	/// Portraits are created at the end of Start and parented under m_kWujiangItems.
	/// RefreshTargetPanel assumes all five exist; this holds because only Update calls it, after
	/// Start.
	/// </summary>
	private UIPortraitById[] m_kHeadItems 		= new UIPortraitById[ms_nMaxWJCount];
	/// <summary>
	/// Row components filled the first time OnUpdateTotalRank runs; every entry is null before the
	/// ranking is opened.
	/// </summary>
	private UIArenaRankItem[] m_kBaseItems 		= new UIArenaRankItem[ms_nMaxItemCount];
	public GameObject[] m_kWujiangItems 		= new GameObject[ms_nMaxWJCount];

	public GameObject	m_kPanelRoot;
	public GameObject	m_kPanelBase;					//基础倒计时面板
	public GameObject	m_kPanelFindTarget;				//寻找对手中
	
	public GameObject	m_kPanelBattleInfo;				//陣容面板
	public GameObject   m_kPanelRank;					//排行榜显示

	public GameObject	m_kPanelReward;					//奖励显示
	
	public GameObject	m_kFXPanelLevelUp;				//升级面板，背景特效
	public UITexture	m_kTexPanelLevelUp1;			
	public UITexture	m_kTexPanelLevelUp2;
	public UISprite		m_kSprFXNum1;
	public UISprite		m_kSprFXNum2;
	
	public GameObject	m_kFXInfoOutLine;				//外框特效
	public GameObject	m_kBtnBattleInfo;
	public GameObject	m_kBtnSuperPVP; 
	public GameObject	m_kBtnAddLeftBattleCount;
	
	public UILabel		m_kLabBaseLeftBattleCount;
	public UILabel		m_kLabAdvTitle;
	public UITexture	m_kTexAdvBG;
	
	public UISlider		m_kBaseProgressBattlePoint;		//进度条
	public UILabel		m_kLabPointTitle;
	public UILabel		m_kLabPoint;
	public UISprite		m_kSprBaseBG;
	public UITexture	m_kTexBaseIcon;
	public UISprite 	m_kTexBaseNum;
	
	
	public UISprite		m_kSprBaseBG1;
	public UISprite		m_kSprBaseBG2;
	public UISprite		m_kSprBaseBG3;

	public UISprite		m_kSprFindBG;

	
	public UISprite		m_kSprInfoBG;
	public UISprite		m_kSprInfoLeftBG;
	public UISprite		m_kSprInfoRightBG;
	public UITexture	m_kTexInfoIcon;
	public UISprite     m_kTexInfoNum;
	
	public UILabel		m_kLabInfoLeftBattleCount;
	public GameObject   m_kBtnInfoAddLeftBattleCount;
	
	public UISlider		m_kProgressInfoBattlePoint;		//进度条
	
	public GameObject	m_kBtnChangeTarget;
	public GameObject	m_kBtnGetReward;
	public UILabel		m_kLabInfoBattleRecord;
	public GameObject   m_kBtnRank;						//显示排行榜
	public UILabel		m_kLabInfoAdvTitle;
	public UILabel		m_kLabInfoPointTitle;
	public UITexture 	m_kTexInfoAdvBG;
	public UILabel		m_kLabInfoPoint;
	
	//排行榜
	public UILabel		m_kLabRankMy;
	public GameObject	m_kBtnRankClose;
	public UILabel		m_kLabZhanliLevel;
	public UILabel		m_kLabBattleLevel;				//元帅，大将...
	public UILabel		m_kLabTimeCount;
	public UILabel		m_kLabFindName;
	public GameObject	m_kTexFindIcon;
	public GameObject	m_kTexFindTip;
	
	public GameObject	m_kOBJFindInfo;
	
	/// <summary>
	/// Icon name last loaded into m_kTexBaseIcon. The texture and the level-number sprite reload
	/// only when the level row's icon name differs from it.
	/// </summary>
	private string		m_strBaseTexIcon;
	private string		m_strBaseTexGB;					//背景改变时候用到
	/// <summary>
	/// The same cache for the info panel's icon.
	/// </summary>
	private string		m_strInfoTexIcon;				//详情界面中icon

	public GameObject	m_kBtnHelp;

	public GameObject   m_kGirdBase;
	public GameObject   m_kBtnItem;				//item模版
	
	//跑马灯
	public UIPanel m_kClipPanel;
	public UILabel m_kText;

	//赛季奖励

	public UILabel m_kLabBaseStartTime;
	public UILabel m_kLabBaseEndTime;
	public UILabel m_kLabInfoStartTime;
	public UILabel m_kLabInfoEndTime;	
	public UILabel m_kLabInfoGrade;

	public GameObject m_kBtnCompetitor;
	public GameObject m_kBtnStrongCompetitor;

	public UICheckbox m_kBtnThisSeason;
	public UICheckbox m_kBtnLastSeason;
	public GameObject m_kThisFront;
	public GameObject m_kLastFront;

	public UICheckbox m_kBtnSeasonReward;
	public UICheckbox m_kBtnCompetitionReward;
	public UICheckbox m_kbtnKingReward;
	public GameObject m_kPanelSeason;
	public GameObject m_kPanelCompetition;
	public GameObject m_kPanelKing;	
	public GameObject m_kBtnRewardClose;
	public GameObject m_kSeasonFront;
	public GameObject m_kCompetitionFront;
	public GameObject m_kKingFront;
	public UILabel m_kLabRewardTime;
	public UILabel m_kLabNowRankingKing;
	public UILabel m_kLabNextRankingKing;
	
	public GameObject m_kCurrentRewardText;
	public GameObject m_kNextRewardText;
	public GameObject m_kNotInRank;
	public UILabel m_kLabNowRewardWin;
	public UILabel m_kLabNowRewardFail;
	public UILabel m_kLabNextRewardWin;
	public UILabel m_kLabNextRewardFail;
	public UITexture m_kTexNowRanking;
	public UISprite m_kSpriteNowRankingNum;
	public UITexture m_kTexNextRanking;
	public UISprite m_kSpriteNextRankingNum;
	public UILabel m_kLabNowRankingCompetition;
	public UILabel m_kLabNextRankingCompetition;
	/// <summary>
	/// Icon caches for the current-level and next-level textures on the competition reward tab.
	/// </summary>
	private string	m_strCompetitionCurTexIcon;
	private string	m_strCompetitionNextTexIcon;
	
	public GameObject m_kCurrentGrade;
	public GameObject m_kNextGrade;
	
	/// <summary>
	/// True when the level's advance threshold is positive and already reached. It is set only in
	/// Start, where it picks the music loop.
	/// </summary>
	private bool bIsAdvance;
	
	/// <summary>
	/// Copied from the texture's m_bLoaded after a successful load, so the season picture keeps
	/// reloading on each open until it reports loaded.
	/// </summary>
	private bool				bIsTexLoad;
	/// <summary>
	/// Picture name from the season reward row that matches the current season. It keeps its last
	/// value when no row matches.
	/// </summary>
	private string				strTexName;

	public UIResIcon[]			m_kNowReward 			= new UIResIcon[3];
	public UIResIcon[]			m_kNextReward 			= new UIResIcon[3];
	public GameObject[]			m_kNowRewardArr;
	public UISprite[]			m_kNowRewardNum1		= new UISprite[5];
	public UISprite[]			m_kNowRewardNum2		= new UISprite[5];
	public UISprite[]			m_kNowRewardNum3		= new UISprite[5];
	public GameObject[]			m_kNextRewardArr;
	public UISprite[]			m_kNextRewardNum1		= new UISprite[5];
	public UISprite[]			m_kNextRewardNum2		= new UISprite[5];
	public UISprite[]			m_kNextRewardNum3		= new UISprite[5];
	/// <summary>
	/// Border atlases that SetBGWithBatttleLevel uses in reverse of level type: type 1 uses index 4
	/// and type 5 uses index 0. At least five entries are needed.
	/// </summary>
	public UIAtlas[]			m_kArrBgAtlas;
	public UITexture			m_kTexSeasonReward;

	public UILabel m_kLabPrimaryTime;	// 初级赛时间
	public UILabel m_kLabAdvancedTime;	// 进阶赛时间

	public UILabel m_kLabSuperPVPState;	// KOF开启状态
	
	/// <summary>
	/// Cloned in Start only when the platform check passes. OnUpdateTotalRank uses it only under
	/// that same check.
	/// </summary>
	private GameObject m_kBtnKakaoFlaunt = null;	// KAKAO 分享按钮
	private UIKakaoFlaunt m_kKakaoFlaunt = null;

	private string[] sIcon =new string[13]
	{
		"Card_Tex",
		"Smriti_Tex",
		"Stone_Tex",
		"Challenge_Tex",
		"Luck_Tex",
		"Technology_Tex",
		"Friend_Tex",
		"Arena_Tex",
		"GoldCoin_Tex",
		"Diamond_Tex",
		"CardSoul_Tex",
		"Orders_Tex",
		"SilverCoin_Tex"
	};
	
	/// <summary>
	/// Last-seen dirty counter for DTI_ArenaBattleInfo. A change means new opponent data, and the
	/// search panel is reopened.
	/// </summary>
	private int					m_kDataDirtyFlag;
	/// <summary>
	/// Last-seen dirty counter for DTI_ArenaAesst. A change rebuilds the border, base panel and
	/// info panel.
	/// </summary>
	private int					m_kAssetDataDirtyFlag;
	
	/// <summary>
	/// Server time at which the current opponent was shown. Zero stops the search countdown; the
	/// countdown clears it again when it hands over to the formation screen.
	/// </summary>
	private ulong				m_iRefreshTime 	= 0;
	/// <summary>
	/// Last whole-second elapsed value that OnUpdateFindTarget handled, so the widgets change only
	/// once per second. The initial -1 makes the first tick always count as new.
	/// </summary>
	private int					m_iCountTime 	= -1;

	/// <summary>
	/// Set once the ranking rows are cloned. The template is destroyed at that point, so the
	/// cloning step must never run twice.
	/// </summary>
	private bool                m_bItem         = false;
	
	void Start() {


		// KAKAO 分享按钮
		if (CSVUtility.IsKakao())	// KAKAO 平台分享按钮
		{
			// When the platform check passes, the last-season tab is cloned as a sibling to act as
			// a share button. Its UICheckbox is removed so clicking it does not behave like a tab.
			this.m_kBtnKakaoFlaunt = NGUITools.AddChild(this.m_kBtnLastSeason.transform.parent.gameObject, this.m_kBtnLastSeason.gameObject);
			Destroy(this.m_kBtnKakaoFlaunt.GetComponent<UICheckbox>());
			for (int i = 0; i < this.m_kBtnKakaoFlaunt.transform.childCount; i++)
			{
				Transform rChild = this.m_kBtnKakaoFlaunt.transform.GetChild(i);
				if (rChild.GetComponent<UILabel>() != null)
				{
					rChild.GetComponent<UILabel>().text = ConstString.UI_KAKAOFLAUNT_BUTTON;
					// Every label child gets the share caption and loses its LabelLocalizeMgr.
					// Children whose name contains "back" are destroyed, and all other children
					// are activated.
					Destroy(rChild.GetComponent<LabelLocalizeMgr>());
				}
				if (rChild.name.ToLower().Contains("back"))
				{
					Destroy(rChild.gameObject);
					continue;
				}
				rChild.gameObject.SetActive(true);
			}

			// The button sits on the tab row at x = 300 and starts hidden. OnUpdateTotalRank shows
			// it only when there is a current-season rank.
			Vector3 rPos = this.m_kBtnLastSeason.transform.localPosition;
			rPos.x = 300.0f;
			this.m_kBtnKakaoFlaunt.transform.localPosition = rPos;
			this.m_kBtnKakaoFlaunt.SetActive(false);
			UIEventListener.Get(this.m_kBtnKakaoFlaunt).onClick += this.OnKakaoFlaunt;
		}
		
		// With no asset data or no level row, Start returns here and leaves every button below
		// unwired.
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;
		
		CSVArenaLevel.Item rObj = CSVArenaLevel.Instance().GetItem(info.iArenaLevel);
		if (rObj == null)
			return;
		// A level with nAdvNeedPoint of 0 or less never counts as advanced. With a need of 600,
		// 600 points is advanced and 599 is not. Here the result only chooses the music loop.
		if (rObj.nAdvNeedPoint > 0 && rObj.nAdvNeedPoint <= info.iArenaPoint)
		{
			bIsAdvance = true;
			CheckAdvState();
		}
		else
		{
			bIsAdvance = false;
			CheckAdvState();
		}
		
		// The shared title bar is reparented under this panel root at a fixed offset.
		GameObject titleObj = UIManager.GetTitleUI();
		UIManager.AddChild(m_kPanelRoot, titleObj);
		titleObj.transform.localPosition = new Vector3 (0f, 285.2761f, -5f);

		UIEventListener.Get(m_kBtnBattleInfo).onClick 			+= OnBtnBattleInfo;
		UIEventListener.Get(m_kBtnSuperPVP).onClick 			+= OnBtnSuperPVP;
		UIEventListener.Get(m_kBtnAddLeftBattleCount).onClick 	+= OnBtnAddBattleCount;
		UIEventListener.Get(m_kBtnInfoAddLeftBattleCount).onClick 	+= OnBtnAddBattleCount;
		UIEventListener.Get(m_kBtnChangeTarget).onClick 		+= OnBtnFindTarget;
		UIEventListener.Get(m_kBtnGetReward).onClick 			+= OnShowRewardPanel;
		UIEventListener.Get(m_kBtnRank).onClick			 		+= OnRankClick;
		UIEventListener.Get(m_kBtnRankClose).onClick 			+= OnRankCloseClick;
		UIEventListener.Get(m_kBtnHelp).onClick 			    += OnHelp;
		UIEventListener.Get(m_kBtnRewardClose).onClick      	+= OnRewardCloseClick;
		
		UIEventListener.Get(m_kBtnCompetitor).onClick 			+= OnCompetitorNormal;
		UIEventListener.Get(m_kBtnStrongCompetitor).onClick 	+= OnCompetitorStrong;

		// m_bShowUIArenaInfo lets the caller open the screen directly on the battle-info panel. It
		// is reset after the refreshes below, so later openings start on the base panel.
		if (SYSArenaSystem.Instance().m_bShowUIArenaInfo)
		{
			m_kPanelBase.SetActive(false);
			m_kPanelBattleInfo.SetActive(true);
		}
		else
		{
			m_kPanelBase.SetActive(true);
			m_kPanelBattleInfo.SetActive(false);
		}
		m_kPanelFindTarget.SetActive(false);
		
		
		// Both dirty counters are snapshotted before refreshing. This keeps Update from repeating
		// the same work on its first frame and from opening the search panel for data that already
		// existed.
		m_kAssetDataDirtyFlag	= PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ArenaAesst);
		m_kDataDirtyFlag		= PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ArenaBattleInfo);
		
		RefreshBorderBattleLevel();

		RefreshBasePanel();
		RefreshInfoPanel();
		
		// Plays a queued level-up effect, if any, when no scene is loading.
		RefreshLevelUP();
		
		SYSArenaSystem.Instance().m_bShowUIArenaInfo = false;

		// Portraits are created last; RefreshTargetPanel, which needs them, is reached only
		// through Update.
		for(int i =0; i < 5; i++ )
		{
			m_kHeadItems[i] = UICardFactory.GetUIPortraitById();
			UIManager.AddChild(m_kWujiangItems[i],m_kHeadItems[i].gameObject);
		}
	}
	
	/// <summary>
	/// Back handling: ignored while the search panel is up; steps from the info panel back to the
	/// base panel; otherwise closes the arena and restarts the city music.
	/// </summary>
	void OnTitleReturn()
	{
		if (m_kPanelFindTarget.activeSelf)
			return;

		if (m_kPanelBattleInfo.activeSelf)
		{
			m_kPanelBattleInfo.SetActive(false);
			m_kPanelFindTarget.SetActive(false);
			m_kPanelBase.SetActive(true);
		}
		else
		{
			Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_ARENA);
			AudioPlayer.Instance().Play(AUDIO_TYPE.AT_SCENE_BGM, "cityBG/city01", true);
		}
	}
	
	/// <summary>
	/// Scene music is stopped on every frame while this screen exists; OnDestroy resumes it.
	/// </summary>
	void Update()
	{
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_SCENE_BGM);
		int flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ArenaAesst);
		if (m_kAssetDataDirtyFlag != flag)
		{
			RefreshBorderBattleLevel();
			
			RefreshBasePanel();
			RefreshInfoPanel();
			m_kAssetDataDirtyFlag = flag;
		}
		
		// A changed battle-info counter means a new opponent. RefreshTargetPanel opens the search
		// panel and restarts the countdown clock.
		flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ArenaBattleInfo);
		if (m_kDataDirtyFlag != flag)
		{
			RefreshTargetPanel();
			m_kDataDirtyFlag = flag;
		}

		// Per-frame work: the search countdown, the marquee, any queued level-up effect and the
		// reward countdown label.
		OnUpdateFindTarget();
		OnUpdateArenaBroadcastText();
		RefreshLevelUP();
		OnUpdateRewardTime();
	}
	
	/// <summary>
	/// First resets to the points-bar layout, so both branches below start from the same state and
	/// missing data leaves that layout in place.
	/// </summary>
	private void RefreshBasePanel()
	{
		m_kLabAdvTitle.gameObject.SetActive(false);
		m_kTexAdvBG.gameObject.SetActive(false);
		m_kLabPointTitle.gameObject.SetActive(true);
		m_kBaseProgressBattlePoint.gameObject.SetActive(true);
		m_kLabPoint.gameObject.SetActive(false);
		
		for (int i = 0; i < ms_nMaxAdvBattleCount; i++)
		{
			if (m_kAdvBattleItems[i] != null)
				m_kAdvBattleItems[i].gameObject.SetActive(false);
		}
		
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;
		m_kLabBaseLeftBattleCount.text = ConstString.ArenaBattleCountLab + ":" + info.iBattleCount.ToString();
		m_kBaseProgressBattlePoint.sliderValue = 0;
		
		CSVArenaLevel.Item levelObj	= CSVArenaLevel.Instance().GetItem(info.iArenaLevel);
		if (levelObj == null)
			return;
		
		// The advanced state swaps the points bar for the markers. Marker i is gray when i is at
		// least iAdvancedBattleCount. Otherwise it is green when BitOperator.GetBitFlag reports
		// flag i+1 of iAdvancedBattleWinCount, and red if not. With 3 battles played, markers 0 to
		// 2 are coloured and 3 to 4 are gray.
		if (levelObj.nAdvNeedPoint > 0 && levelObj.nAdvNeedPoint <= info.iArenaPoint)
		{
			m_kLabAdvTitle.gameObject.SetActive(true);
			m_kLabPointTitle.gameObject.SetActive(false);
			m_kTexAdvBG.gameObject.SetActive(true);
			m_kBaseProgressBattlePoint.gameObject.SetActive(false);
			
			for (int i = 0; i < ms_nMaxAdvBattleCount; i++)
			{
				if (m_kAdvBattleItems[i] == null)
					continue;
				
				m_kAdvBattleItems[i].gameObject.SetActive(true);
				
				bool bFlag = BitOperator.GetBitFlag(info.iAdvancedBattleWinCount, i+1);
				if (i > info.iAdvancedBattleCount-1)
					m_kAdvBattleItems[i].spriteName = "bt_gray";
				else if (bFlag)
					m_kAdvBattleItems[i].spriteName = "bt_green";
				else
					m_kAdvBattleItems[i].spriteName = "bt_red";
			}
			// The slider is hidden in this branch, but its value is still set to full.
			m_kBaseProgressBattlePoint.sliderValue = 1;
		}
		else 
		{
			// Fill is points divided by the threshold: 450 of 600 gives 0.75. With no positive
			// threshold the bar stays full and the label shows the points after four spaces.
			float fValue = 1;
			if (levelObj.nAdvNeedPoint > 0)
				fValue = (float)info.iArenaPoint / (float)levelObj.nAdvNeedPoint;
			
			m_kBaseProgressBattlePoint.sliderValue = fValue;
			
			m_kLabPoint.gameObject.SetActive(true);
			if (levelObj.nAdvNeedPoint > 0)
				m_kLabPoint.text = string.Empty + info.iArenaPoint + "/" + levelObj.nAdvNeedPoint;
			else
				m_kLabPoint.text = "    " + info.iArenaPoint;
		}

		
		// Texture and level-number sprite reload only when the icon name changes, with
		// m_strBaseTexIcon as the cache.
		if (m_kTexBaseIcon != null && m_strBaseTexIcon != levelObj.strIcon)
		{
			RenderUtility.LoadUITexture(m_kTexBaseIcon, levelObj.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
			m_kTexBaseIcon.MakePixelPerfect();
			m_strBaseTexIcon = levelObj.strIcon;
			
			SetArenaLevelNum(m_kTexBaseNum, info.iArenaLevel);
		}
		
		// Tint follows the level type 1 to 5; any other type keeps the sprite's current colour.
		if (m_kSprBaseBG != null)
		{
			switch (levelObj.nType)
			{
			case 1:
				m_kSprBaseBG.color = new Color(44/255.0f, 91/255.0f, 57/255.0f);
				break;
			case 2:
				m_kSprBaseBG.color = new Color(0/255.0f, 150/255.0f, 144/255.0f);
				break;
			case 3:
				m_kSprBaseBG.color = new Color(188/255.0f, 92/255.0f, 1/255.0f);
				break;
			case 4:
				m_kSprBaseBG.color = new Color(196/255.0f, 44/255.0f, 0/255.0f);
				break;
			case 5:
				m_kSprBaseBG.color = new Color(179/255.0f, 0/255.0f, 153/255.0f);
				break;
			default:
				break;
			}
		}
		// 赛季时间
		int iLevel = info.iArenaLevel;
		// Season dates, the grade name and the choice of target buttons are refreshed together
		// with this panel.
		OnShowSeasonTime();
		OnShowArenaLevel();
		OnShowInfoButton(iLevel);
		
		// 初级赛和进阶赛时间
		foreach (KeyValuePair<int, CSVCompetitorInfo.Item> kvp in CSVCompetitorInfo.Instance().m_kItems)
		{
			// Each row whose start and end strictly enclose the server time writes both time
			// labels. If rows overlap, the last one enumerated wins; if none match, the labels
			// keep their previous text.
			CSVCompetitorInfo.Item rObj = kvp.Value;
			System.DateTime rDateTime = UT_TimeSystem.CTimeToDate(Singleton<UT_TimeSystem>.Instance().GetServerTime());
			if (rDateTime > Singleton<UT_TimeSystem>.Instance().GetTimeFromString(rObj.strStartTime) &&
			    rDateTime < Singleton<UT_TimeSystem>.Instance().GetTimeFromString(rObj.strEndTime) )
			{
				m_kLabPrimaryTime.text = rObj.strPrimaryTime;
				m_kLabAdvancedTime.text = rObj.strAdvancedTime;
			}
		}

		// 决定状态
		CSVCompetitorInfo.Item item = CSVCompetitorInfo.Instance ().GetItem (SYSCompetitor.Instance ().m_iSeasonID);
		// The competitor state text is set only when SYSCompetitor's season id has a row in the
		// table.
		if (item != null) {
			m_kLabSuperPVPState.text = SYSCompetitor.Instance ().GetSuperPVPString ();
		}
	}
	
	/// <summary>
	/// Applies the same layout and marker rules as RefreshBasePanel to the info panel, and adds the
	/// battle-record text and the two-tone background.
	/// </summary>
	private void RefreshInfoPanel()
	{
		m_kLabInfoAdvTitle.gameObject.SetActive(false);
		m_kTexInfoAdvBG.gameObject.SetActive(false);
		m_kLabInfoPointTitle.gameObject.SetActive(true);
		m_kProgressInfoBattlePoint.gameObject.SetActive(true);
		m_kLabInfoPoint.gameObject.SetActive(false);
		
		for (int i = 0; i < ms_nMaxAdvBattleCount; i++)
		{
			if (m_kAdvBattleInfoItems[i] != null)
				m_kAdvBattleInfoItems[i].gameObject.SetActive(false);
		}
		
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;
		m_kLabInfoLeftBattleCount.text = ConstString.ArenaBattleCountLab + ":" + info.iBattleCount.ToString();
		m_kProgressInfoBattlePoint.sliderValue = 0;
		
		CSVArenaLevel.Item levelObj	= CSVArenaLevel.Instance().GetItem(info.iArenaLevel);
		if (levelObj == null)
			return;

		if (levelObj.nAdvNeedPoint > 0 && levelObj.nAdvNeedPoint <= info.iArenaPoint)
		{
			m_kProgressInfoBattlePoint.sliderValue = 1;
			m_kLabInfoAdvTitle.gameObject.SetActive(true);
			m_kTexInfoAdvBG.gameObject.SetActive(true);
			m_kLabInfoPointTitle.gameObject.SetActive(false);
			m_kProgressInfoBattlePoint.gameObject.SetActive(false);
			
			for (int i = 0; i < ms_nMaxAdvBattleCount; i++)
			{
				if (m_kAdvBattleInfoItems[i] == null)
					continue;

				m_kAdvBattleInfoItems[i].gameObject.SetActive(true);
				
				bool bFlag = BitOperator.GetBitFlag(info.iAdvancedBattleWinCount, i+1);
				if (i > info.iAdvancedBattleCount-1)
					m_kAdvBattleInfoItems[i].spriteName = "bt_gray";
				else if (bFlag)
					m_kAdvBattleInfoItems[i].spriteName = "bt_green";
				else
					m_kAdvBattleInfoItems[i].spriteName = "bt_red";
			}
		}
		else 
		{
			float fValue = 1;
			if (levelObj.nAdvNeedPoint > 0)
				fValue = (float)info.iArenaPoint / (float)levelObj.nAdvNeedPoint;
			
			m_kProgressInfoBattlePoint.sliderValue = fValue;
			m_kLabInfoPoint.gameObject.SetActive(true);
			if (levelObj.nAdvNeedPoint > 0)
				m_kLabInfoPoint.text = string.Empty + info.iArenaPoint + "/" + levelObj.nAdvNeedPoint;
			else
				m_kLabInfoPoint.text = "    " + info.iArenaPoint;
		}

		// Icon texture and number sprite reload only when the icon name changes, with
		// m_strInfoTexIcon as the cache.
		if (m_strInfoTexIcon != levelObj.strIcon)
		{
			RenderUtility.LoadUITexture(m_kTexInfoIcon, levelObj.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
			m_kTexInfoIcon.MakePixelPerfect();
			m_strInfoTexIcon = levelObj.strIcon;
			
			SetArenaLevelNum(m_kTexInfoNum, info.iArenaLevel);
		}
		
		// Record text is rebuilt from SYSArenaSystem.m_iArenaInfoList, one line per entry. Entries
		// that are null or have no CSVArenaTextInfo row are skipped.
		m_kLabInfoBattleRecord.text = string.Empty;
		if (SYSArenaSystem.Instance().m_iArenaInfoList.Count > 0)
		{
			string strInfo = string.Empty;
			for (int i = 0; i < SYSArenaSystem.Instance().m_iArenaInfoList.Count; i++)
			{

                ArenaBattleRecordData ArenaBattleData = SYSArenaSystem.Instance().m_iArenaInfoList[i];
                if (ArenaBattleData == null)
                    continue;

                CSVArenaTextInfo.Item rObj = CSVArenaTextInfo.Instance().GetItem(ArenaBattleData.m_iID);
				if (rObj == null)
					continue;

				string strTemp = string.Empty;
				// Types up to 6 format their template with only the player's own name; the other
				// types use the opponent fields.
				if (rObj.nType <= 6)
				{
					strTemp = string.Format(rObj.strText, PlayerData.Instance().GetPlayerName());
				}
				else
				{
                    // A blank or single-space opponent name is replaced with a generated one and
                    // written back into the shared record, so later refreshes reuse it. The prefix
                    // comes from (player id + m_iCardSoul) % 4: id 10 with card soul 3 gives 1, so
                    // the name is "Girl" plus m_iPoint. A negative sum leaves a negative
                    // remainder, falls to default and leaves the name blank.
                    if (ArenaBattleData.m_strTargetName == string.Empty || ArenaBattleData.m_strTargetName == " ")
                    {
                        int iPlayerInfo = ((int)PlayerData.Instance().GetPlayerID() + ArenaBattleData.m_iCardSoul) % 4;
                        switch (iPlayerInfo)
                        {
                            case 0:
                                {
                                    ArenaBattleData.m_strTargetName = "Killer" + ArenaBattleData.m_iPoint;
                                }
                                break;
                            case 1:
                                {
                                    ArenaBattleData.m_strTargetName = "Girl" + ArenaBattleData.m_iPoint;
                                }
                                break;
                            case 2:
                                {
                                    ArenaBattleData.m_strTargetName = "MM" + ArenaBattleData.m_iPoint;
                                }
                                break;
                            case 3:
                                {
                                    ArenaBattleData.m_strTargetName = "GG" + ArenaBattleData.m_iPoint;
                                }
                                break;
                            default:
                                break;
                        }
                    }
					// Types 7 and 8 pass the same arguments: name, points, card soul, the sum of
					// the four stone fields, and tickets. Type 9 passes the rank index in place of
					// points, and type 10 passes only the name and rank. Any other type adds just
					// a newline.
					if (rObj.nType == 7)
						strTemp = string.Format(rObj.strText, ArenaBattleData.m_strTargetName, ArenaBattleData.m_iPoint, ArenaBattleData.m_iCardSoul, ArenaBattleData.m_iStone1 + ArenaBattleData.m_iStone2 + ArenaBattleData.m_iStone3 + ArenaBattleData.m_iStone4, ArenaBattleData.m_iTicket);
					else if (rObj.nType == 8)
						strTemp = string.Format(rObj.strText, ArenaBattleData.m_strTargetName, ArenaBattleData.m_iPoint, ArenaBattleData.m_iCardSoul, ArenaBattleData.m_iStone1 + ArenaBattleData.m_iStone2 + ArenaBattleData.m_iStone3 + ArenaBattleData.m_iStone4, ArenaBattleData.m_iTicket);
					else if (rObj.nType == 9)
						strTemp = string.Format(rObj.strText, ArenaBattleData.m_strTargetName, ArenaBattleData.m_iRankIndex, ArenaBattleData.m_iCardSoul, ArenaBattleData.m_iStone1 + ArenaBattleData.m_iStone2 + ArenaBattleData.m_iStone3 + ArenaBattleData.m_iStone4, ArenaBattleData.m_iTicket);
					else if (rObj.nType == 10)
						strTemp = string.Format(rObj.strText, ArenaBattleData.m_strTargetName, ArenaBattleData.m_iRankIndex);
				}

				strTemp += "\n";
				strInfo += strTemp;
			}
			
			m_kLabInfoBattleRecord.text = strInfo;
		}
		
		// Left and right tints are chosen per level type; a null left sprite skips both.
		if (m_kSprInfoLeftBG != null)
		{
			switch (levelObj.nType)
			{
			case 1:
				m_kSprInfoLeftBG.color  = new Color(44/255.0f, 91/255.0f, 57/255.0f);
				m_kSprInfoRightBG.color = new Color(0/255.0f, 25/255.0f, 17/255.0f);
				break;
			case 2:
				m_kSprInfoLeftBG.color  = new Color(0/255.0f, 150/255.0f, 144/255.0f);
				m_kSprInfoRightBG.color = new Color(3/255.0f, 42/255.0f, 40/255.0f);
				break;
			case 3:
				m_kSprInfoLeftBG.color  = new Color(188/255.0f, 92/255.0f, 1/255.0f);
				m_kSprInfoRightBG.color = new Color(49/255.0f, 19/255.0f, 1/255.0f);
				break;
			case 4:
				m_kSprInfoLeftBG.color  = new Color(196/255.0f, 44/255.0f, 0/255.0f);
				m_kSprInfoRightBG.color = new Color(57/255.0f, 13/255.0f, 1/255.0f);
				break;
			case 5:
				m_kSprInfoLeftBG.color  = new Color(179/255.0f, 0/255.0f, 153/255.0f);
				m_kSprInfoRightBG.color = new Color(42/255.0f, 9/255.0f, 37/255.0f);
				break;
			default:
				break;
			}
		}
	}
	
	/// <summary>
	/// Opens the info panel with the search panel over it in its searching look, and hides the base
	/// panel. OnUpdateFindTarget later switches the search panel to the opponent details and
	/// countdown.
	/// </summary>
	private void RefreshTargetPanel()
	{
		
		m_kPanelBattleInfo.SetActive(true);
		m_kPanelFindTarget.SetActive(true);
		m_kTexFindIcon.gameObject.SetActive(true);
		m_kTexFindTip.gameObject.SetActive(true);
		
		m_kOBJFindInfo.gameObject.SetActive(false);
		
		m_kPanelBase.SetActive(false);
		
		// Every opponent slot is hidden first, so slots the new card list does not cover stay
		// empty.
		for (int i = 0; i < ms_nMaxWJCount; i++ )
		{
			if(m_kWujiangItems[i] != null)
			{
				m_kWujiangItems[i].gameObject.SetActive(false);
				m_kLabWuJiang[i].gameObject.SetActive(false);
			}
		}

		ArenaBattleInfo info = PlayerData.Instance().GetDataObject<ArenaBattleInfo>(DataTypeIndex.DTI_ArenaBattleInfo);
		// With no data or no card list, the panel stays open with empty slots, and the clock below
		// is not started.
		if (info == null || info.iCardID == null) return;

		// Fills up to five slots; a card id of 0 or less leaves its slot hidden.
		for (int i = 0; i < info.iCardID.Count && i < ms_nMaxWJCount; i++)
		{
			if(m_kWujiangItems[i] == null)
			{
				continue;
			}
			if (info.iCardID[i] > 0)
			{
				m_kWujiangItems[i].gameObject.SetActive(true);

				// When troop data exists for this slot, it is parsed into a full card for the
				// portrait; otherwise only the id is set.
				if (info.kTroopInfo != null && info.kTroopInfo.Count > i)
				{
					m_kHeadItems[i].SetCard(SYSCardSystem.ParseOneCardFromProto(info.kTroopInfo[i]));
				}
				else
				{
					m_kHeadItems[i].SetId(info.iCardID[i]);
				}
				m_kHeadItems[i].gameObject.SetActive(true);
				
				string names = string.Empty;
				
				// An advance prefix is added only for ids below WarriorDef.ms_nMaxCardID whose
				// advance level is 1 to 3. It comes from UTF8String.ms_strAdvLevel at level minus
				// 1, followed by ConstString.CardNameDot.
				if( info.iCardID[i] < WarriorDef.ms_nMaxCardID && info.iCardAdvLevel.Count>i)
				{
					if (info.iCardAdvLevel[i] > 0 && info.iCardAdvLevel[i] < 4)
					{
						names = UTF8String.ms_strAdvLevel[info.iCardAdvLevel[i] - 1];
						names += ConstString.CardNameDot;
					}
				}
				
				m_kLabWuJiang[i].text = names + CSVUtility.GetWarriorName(info.iCardID[i]);
				m_kLabWuJiang[i].gameObject.SetActive(true);
			}
			else
			{
				m_kWujiangItems[i].gameObject.SetActive(false);
			}
		}
		
		//战斗力
		m_kLabZhanliLevel.text 	= ConstString.UI_Arena_Adv_BattalLevel_Title + SYSInfoSystem.Instance().GetZhanliTitle((int)info.iZhanli);
		
		//战斗等级
		CSVArenaLevel.Item rObj = CSVArenaLevel.Instance().GetItem(info.iArenaLevel);
		if (rObj == null)
			return;
		m_kLabBattleLevel.text	= ConstString.UI_Arena_Adv_Level + rObj.strName;
		
		//剩余时间
		m_iRefreshTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();
		
		// Blank or single-space names get a random name from SYSNameSystem. The integer
		// Random.Range excludes 6, so the argument is 1 to 5.
		if (info.strName != string.Empty && info.strName != " ")
			m_kLabFindName.text	= info.strName;
		else
			m_kLabFindName.text	= SYSNameSystem.Instance().GetRandomName(Random.Range(1, 6));
	}
	
	
	
	//战斗详情按钮事件
	void OnBtnBattleInfo(GameObject go)
	{
		// Sends the show-adv event first. The switch to the info panel happens only when the asset
		// data and its level row exist. The outline effect plays once each time
		// SYSArenaSystem.m_bShowOutLineFX is set, and the flag is cleared after playing.
		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_ShowAdvUI, 0);
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;
		
		CSVArenaLevel.Item levelObj	= CSVArenaLevel.Instance().GetItem(info.iArenaLevel);
		if (levelObj == null)
			return;
		
		m_kPanelBase.SetActive(false);
		m_kPanelBattleInfo.SetActive(true);
		RefreshInfoPanel();
		
		if (SYSArenaSystem.Instance().m_bShowOutLineFX)
		{
			SYSArenaSystem.Instance().m_bShowOutLineFX = false;
			
			m_kFXInfoOutLine.SetActive(true);
			ResourceMgr.ReplayAnimation(m_kFXInfoOutLine);
		}
		else
			m_kFXInfoOutLine.SetActive(false);
	}
	
	//Super PVP 按钮事件
	
	void OnBtnSuperPVP(GameObject go)
	{

		// An open or result-showing competition opens the competitor screen, and open finals show
		// the cup team. In any other state only a not-ready notice is posted.
		if( SYSCompetitor.Instance().m_bOpen  || SYSCompetitor.Instance().m_bResultShow)
		{
			Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Competitor);
		}
		else if(SYSCompetitor.Instance().m_bFinalsOpen)
		{
			Singleton<UIManager>.Instance().ShowCupTeam();
		}
		else
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_SuperPVP_No_Ready);
		}
	}
	
	//添加挑战次数
	void OnBtnAddBattleCount(GameObject go)
	{
		// Both add buttons share this confirm box: confirming runs OnReqAddBattleCountOk, and
		// cancelling closes the box.
		GameObject oj = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Arena_PayInfo);
		oj.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += this.OnReqAddBattleCountOk;
		oj.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += this.OnCloseAskUI;
	}
	
	/// <summary>
	/// The price comes from the Arena/ArenaCountPrice ini entry, or 150 when the entry is absent; a
	/// non-numeric value makes int.Parse throw. The money check is local; when it passes, the
	/// method only sends the add event, and the labels change once the asset dirty counter moves.
	/// </summary>
	void OnReqAddBattleCountOk()
	{
		string strPrice;
		int iNum;
		if (!Singleton<UT_IniConfigSystem>.Instance().Get("Arena", "ArenaCountPrice", out strPrice))
		{
			iNum = 150;
		}
		else
			iNum = int.Parse(strPrice);
		
		if(SYSInfoSystem.Instance().GetMoney() < iNum)
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MoneyNotEnough);
			return;
		}
		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_AddBattleCount, 0);
	}
	
	void OnCloseAskUI()
	{
		Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
	}
	
	//换一个对手
	void OnBtnFindTarget(GameObject go)
	{
		// Requires at least one remaining battle. It then sends the find-target event and blocks
		// the screen until EM_Arena_FindTarget_Result arrives.
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;

		int battleCountMax = info.iBattleCount;

		if (battleCountMax < 1) {
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Arena_CountNotEnough);
			return;
		}

		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_FindTarget, 0);
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(GameEventMessage.EM_Arena_FindTarget_Result, 0.1f, 2f);
	}
	
	//显示排行榜奖励
	void OnShowRewardPanel(GameObject go)
	{
		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_ShowAdvUI, 0);
		m_kPanelReward.SetActive(true);
	}

	/// <summary>
	/// Loads the share popup on first use and keeps it for OnDestroy to remove. Each click fills
	/// the popup with the my-rank text and an id chosen by the SDK channel type.
	/// </summary>
	void OnKakaoFlaunt(GameObject go)
	{
		if (this.m_kKakaoFlaunt == null)
		{
			GameObject rObj = ResourceMgr.LoadUIResources("UI/UI_KAKAOFlaunt_Prefab");
			this.m_kKakaoFlaunt = rObj.GetComponent<UIKakaoFlaunt>();
		}

		if (Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_Kakao_Kakao)
			this.m_kKakaoFlaunt.Fill("rank", this.m_kLabRankMy.text, "2938", null);
		else
			this.m_kKakaoFlaunt.Fill("rank", this.m_kLabRankMy.text, "2209", null);

		this.m_kKakaoFlaunt.gameObject.SetActive(true);
	}

	/// <summary>
	/// Opening the ranking always shows the current season first.
	/// </summary>
	void OnRankClick(GameObject go)
	{
		this.m_kPanelRank.SetActive(true);
		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_ShowAdvUI, 0);
		OnUpdateTotalRank((int)EM_ARENA_RANK_TYPE.EM_ARENA_RANK_TYPE_NOW);
	}
	
	void OnRankCloseClick(GameObject go)
	{
		m_kPanelRank.SetActive(false);
	}
	
	/// <summary>
	/// 设置边框
	/// </summary>
	void RefreshBorderBattleLevel()
	{
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;
		
		CSVArenaLevel.Item levelObj	= CSVArenaLevel.Instance().GetItem(info.iArenaLevel);
		if (levelObj == null)
			return;
		
		// One level type selects the border for the base, search and info panels.
		SetBGWithBatttleLevel(m_kSprBaseBG2, levelObj.nType);
		SetBGWithBatttleLevel(m_kSprFindBG, levelObj.nType);
		SetBGWithBatttleLevel(m_kSprInfoBG, levelObj.nType);
	}
	
	/// <summary>
	/// Maps level type to a border in reverse order: type 1 uses atlas 4 with "kuang_5", up to type
	/// 5 with atlas 0 and "kuang_1". Null sprites and other types are left unchanged.
	/// </summary>
	void SetBGWithBatttleLevel(UISprite rObj, int iType)
	{
		if (rObj == null)
		{
			return;
		}
		
		switch (iType)
		{
		case 1:
		{
			rObj.atlas = m_kArrBgAtlas[4];
			rObj.spriteName = "kuang_5";
		}
			break;
		case 2:
		{
			rObj.atlas = m_kArrBgAtlas[3];
			rObj.spriteName = "kuang_4";
		}
			break;
		case 3:
		{
			rObj.atlas = m_kArrBgAtlas[2];
			rObj.spriteName = "kuang_3";
		}
			break;
		case 4:
		{
			rObj.atlas = m_kArrBgAtlas[1];
			rObj.spriteName = "kuang_2";
		}
			break;
		case 5:
		{
			rObj.atlas = m_kArrBgAtlas[0];
			rObj.spriteName = "kuang_1";
		}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Runs the search panel from the whole seconds elapsed since m_iRefreshTime. Seconds 0 to 3
	/// show the searching icon and tip. Later seconds show the opponent and a countdown of 8 minus
	/// elapsed. At 8 or more, the panel closes and the formation screen opens.
	/// </summary>
	void OnUpdateFindTarget()
	{
		if (!m_kPanelFindTarget.activeSelf)
			return;
		
		//战斗界面个倒计时
		if (m_iRefreshTime <= 0)
			return;
		
		// The unsigned difference is cast to int; the rest runs only when that value changes.
		int iTimeCount = (int)(Singleton<UT_TimeSystem>.Instance().GetServerTime() - m_iRefreshTime);
		
		if (iTimeCount == m_iCountTime)
			return;
		
		m_iCountTime = iTimeCount;
		
		if (iTimeCount <= 3)
		{
			m_kTexFindIcon.gameObject.SetActive(true);
			m_kTexFindTip.gameObject.SetActive(true);
			
			m_kOBJFindInfo.gameObject.SetActive(false);
		}
		else
		{
			m_kTexFindIcon.gameObject.SetActive(false);
			m_kTexFindTip.gameObject.SetActive(false);
			
			m_kOBJFindInfo.gameObject.SetActive(true);
			
			// For example, 5 seconds elapsed shows 3.
			string strTitle = string.Format(ConstString.ArenaCountDown, 8 - iTimeCount);
			m_kLabTimeCount.text = strTitle;

			// The search widgets go back to their searching look for the next search, and the help
			// screen is closed before leaving.
			if (8 - iTimeCount <= 0)
			{
				m_kPanelFindTarget.SetActive(false);
				m_kTexFindIcon.gameObject.SetActive(true);
				m_kTexFindTip.gameObject.SetActive(true);
				
				m_kOBJFindInfo.gameObject.SetActive(false);
				Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_HELP,false);

				// The panel is already hidden here, so without battle info nothing opens, and the
				// early return at the top stops later ticks.
				ArenaBattleInfo info = PlayerData.Instance().GetDataObject<ArenaBattleInfo>(DataTypeIndex.DTI_ArenaBattleInfo);
				if (info == null) return;

				//进入战斗
				StopSound();
				// Arena music stops first. The formation screen gets its battle type from the
				// server's iType cast to EBattleType.
				GameObject uiObj = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_BUZHEN);
				UIBuzhenMain buzhenMain = uiObj.GetComponent<UIBuzhenMain>();
				buzhenMain.m_eBattleType = (EBattleType)info.iType;
				buzhenMain.SetExitConfirm(true);

				// Clearing the clock stops the countdown until RefreshTargetPanel sets it again.
				m_iRefreshTime = 0;
			}
		}
	}
	

	/// <summary>
	/// Builds the rows once, then hides all of them. It fills one row per entry of the current or
	/// last season list and repositions the grid.
	/// </summary>
	void OnUpdateTotalRank(int iType)
	{
		if (!m_bItem)
		{
			for (int i = 0; i < ms_nMaxItemCount; i++)
			{
				// Rows are clones of the template under the grid. The template is destroyed
				// afterwards, so only the clones remain.
				GameObject btn  = NGUITools.AddChild(m_kGirdBase.gameObject, m_kBtnItem);
				m_kBaseItems[i] = btn.GetComponent<UIArenaRankItem>();
			}
			Destroy(m_kBtnItem);
			m_bItem = true;
		}

		for (int i = 0; i < ms_nMaxItemCount;  i++)
		{
			if(m_kBaseItems[i] != null) 
				m_kBaseItems[i].gameObject.SetActive(false);
		}

		switch(iType)
		{
		case (int)EM_ARENA_RANK_TYPE.EM_ARENA_RANK_TYPE_NOW:
		{
			ArenaTotalRank info = PlayerData.Instance().GetDataObject<ArenaTotalRank>(DataTypeIndex.DTI_ArenaTotalRank);

			if (info == null) return;
			if(info.kTotalRank == null)
				return;
			
			// Row i shows position i+1. The list must hold no more than ms_nMaxItemCount entries,
			// because rows are indexed directly.
			int iCount = info.kTotalRank.Count;
			for (int i = 0; i < iCount; i++)
			{
				if (m_kBaseItems[i] != null)
				{
					ArenaTotalRankData rObj = info.kTotalRank[i];
					
					string rZhanliTitle = string.Empty;
					int iZhanliLevel = SYSInfoSystem.Instance().GetZhanliLevel(rObj.iZhanli);
					CSVZhanliLevel.Item zhanliObj = CSVZhanliLevel.Instance().GetItem(iZhanliLevel);
					if (zhanliObj != null)
					{
						rZhanliTitle = zhanliObj.strTitle;
					}

					string rLevel = string.Empty;
					// iTotalValue packs the level and the rank: 30000042 gives level 3 and rank
					// 42.
					int iLevel = rObj.iTotalValue / 10000000;
					int iRank  = rObj.iTotalValue % 10000000;
					CSVArenaLevel.Item levelObj	= CSVArenaLevel.Instance().GetItem(iLevel);
					if (levelObj != null)
						rLevel = levelObj.strName;
					
					// A level with no positive advance threshold appends the rank, for example
					// "Name(42)".
					if(levelObj != null && 0>=levelObj.nAdvNeedPoint)
						rLevel = rLevel + "(" + iRank.ToString() + ")";
					
					m_kBaseItems[i].SetData(i+1,rObj.strName,rZhanliTitle,rLevel);
					m_kBaseItems[i].gameObject.SetActive(true);
				}
			}
			// Own rank counts only from 1 to ms_nMaxItemCount. Otherwise the not-in-rank text is
			// shown, which also keeps the share button hidden.
			if(info.iMyRank>0 && info.iMyRank <= ms_nMaxItemCount)
				m_kLabRankMy.text = ConstString.ArenaInRank + "[FFCC33] " + info.iMyRank.ToString() + "[-]";
			else
			{
				m_kLabRankMy.text = ConstString.ArenaNotInRank;
			}
			break;
		}
		case (int)EM_ARENA_RANK_TYPE.EM_ARENA_RANK_TYPE_LAST:
		{
			ArenaTotalRank info1 = PlayerData.Instance().GetDataObject<ArenaTotalRank>(DataTypeIndex.DTI_ArenaLastTotalRank);

			if (info1 == null) return;

			if(info1.kTotalRank == null)
				return;
			
			int iCount = info1.kTotalRank.Count;
			for (int i = 0; i < iCount; i++)
			{
				if (m_kBaseItems[i] != null)
				{
					ArenaTotalRankData rObj = info1.kTotalRank[i];
					
					string rZhanliTitle = string.Empty;
					int iZhanliLevel = SYSInfoSystem.Instance().GetZhanliLevel(rObj.iZhanli);
					CSVZhanliLevel.Item zhanliObj = CSVZhanliLevel.Instance().GetItem(iZhanliLevel);
					if (zhanliObj != null)
					{
						rZhanliTitle = zhanliObj.strTitle;
					}
					
					string rLevel = string.Empty;
					// Last season takes the level name from CSVArenaLastLevel with no rank suffix.
					// The my-rank label is cleared, which hides the share button.
					int iLevel = rObj.iTotalValue / 10000000;
					CSVArenaLastLevel.Item levelObj	= CSVArenaLastLevel.Instance().GetItem(iLevel);
					if (levelObj != null)
						rLevel = levelObj.strName;

					m_kBaseItems[i].SetData(i+1,rObj.strName,rZhanliTitle,rLevel);
					m_kBaseItems[i].gameObject.SetActive(true);
				}
			}
			m_kLabRankMy.text = string.Empty;
			break;
		}
		default:
			break;
		}

		// Share button visibility follows the my-rank label, so the button appears only for a
		// current-season rank.
		if (CSVUtility.IsKakao())
		{
			if (m_kLabRankMy.text != string.Empty && m_kLabRankMy.text != ConstString.ArenaNotInRank)
			{
				this.m_kBtnKakaoFlaunt.SetActive(true);
			}
			else
			{
				this.m_kBtnKakaoFlaunt.SetActive(false);
			}
			
		}
		UIGrid rGrid = m_kGirdBase.GetComponent<UIGrid>();
		if (rGrid != null)
		{
			rGrid.Reposition();
		}
	}
	
	/// <summary>
	/// Called from Start and every Update, but acts only while SYSArenaSystem.m_bShowFX is set and
	/// no scene is loading. Both the new level m_iShowLevelUp and the level before it need rows: a
	/// value of 4 shows level 3's icon and number next to level 4's. Both panels are hidden before
	/// SendFX plays.
	/// </summary>
	void RefreshLevelUP()
	{
		if (!SYSArenaSystem.Instance().m_bShowFX)
			return;
		
		if (Game.Instance().IsLoadingScene())
			return;
		
		CSVArenaLevel.Item levelObj1	= CSVArenaLevel.Instance().GetItem(SYSArenaSystem.Instance().m_iShowLevelUp);
		if (levelObj1 == null)
			return;
		
		int iLevel = SYSArenaSystem.Instance().m_iShowLevelUp - 1;
		
		CSVArenaLevel.Item levelObj	= CSVArenaLevel.Instance().GetItem(iLevel);
		if (levelObj == null)
			return;
		
		m_kPanelBase.SetActive(false);
		m_kPanelBattleInfo.SetActive(false);
		
		RenderUtility.LoadUITexture(m_kTexPanelLevelUp1, levelObj.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
		RenderUtility.LoadUITexture(m_kTexPanelLevelUp2, levelObj1.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
		
		SetArenaLevelNum(m_kSprFXNum1, iLevel);
		SetArenaLevelNum(m_kSprFXNum2, SYSArenaSystem.Instance().m_iShowLevelUp);
		
		StartCoroutine(SendFX());
	}
	
	/// <summary>
	/// Shows the effect panel, plays the level-up sound and replays the four animations, then
	/// brings back the base panel after 2.5 seconds.
	/// </summary>
	IEnumerator SendFX()
	{
		m_kFXPanelLevelUp.SetActive(true);
		AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_ArenaLevelUp, m_kLevelUp, false, 1);
		ResourceMgr.ReplayAnimation(m_kTexPanelLevelUp1.gameObject);
		ResourceMgr.ReplayAnimation(m_kTexPanelLevelUp2.gameObject);
		ResourceMgr.ReplayAnimation(m_kSprFXNum1.gameObject);
		ResourceMgr.ReplayAnimation(m_kSprFXNum2.gameObject);
		
		// StartCoroutine runs this method up to its first yield immediately. The flag is therefore
		// false before the next Update calls RefreshLevelUP, and the effect starts only once.
		SYSArenaSystem.Instance().m_bShowFX = false;
		
		yield return new WaitForSeconds(2.5f);
		
		m_kFXPanelLevelUp.SetActive(false);
		m_kPanelBase.SetActive(true);
	}
	
	/// <summary>
	/// Sprite name is a type prefix plus nSubType: type 1 gives "tong_", type 2 gives "yin_" and
	/// any other type "jing_", so type 2 with subtype 3 gives "yin_3". An unknown level leaves the
	/// sprite unchanged.
	/// </summary>
	void SetArenaLevelNum(UISprite obj, int iAraneLevel)
	{
		CSVArenaLevel.Item rObj	 = CSVArenaLevel.Instance().GetItem(iAraneLevel);
		if (rObj == null)
			return;
		
		string strValue = string.Empty;
		switch (rObj.nType)
		{
		case 1:
			strValue = "tong_";
			break;
		case 2:
			strValue = "yin_";
			break;
		default:
			strValue = "jing_";
			break;
		}
		
		obj.spriteName = strValue + rObj.nSubType;
	}
	
	/// <summary>
	/// Marquee. Once the text has scrolled fully out, the next queued text from SYSArenaSystem
	/// starts at x equal to half the clip width. With nothing queued, the label hides but stays out
	/// of range, so the queue is polled on every frame. Otherwise the text moves left by 3 ×
	/// deltaTime × scale.x.
	/// </summary>
	public void OnUpdateArenaBroadcastText()
	{
		if (isTextOutOfRange())
		{
			string strTitle = string.Empty;
			if (Singleton<SYSArenaSystem>.Instance().PopOneBroadcastText(ref strTitle))
			{
				m_kText.text = strTitle;
				Vector3 vPos = new Vector3(m_kClipPanel.clipRange.z/2, 0, 0);
				m_kText.transform.localPosition = vPos;
				m_kText.gameObject.SetActive(true);
			}
			else
			{
				m_kText.gameObject.SetActive(false);
			}
		}
		else
		{
			Vector3 rOldPos = this.m_kText.transform.localPosition;
			Vector3 rNewPos = new Vector3(rOldPos.x - 3f * Time.deltaTime * this.m_kText.transform.localScale.x, 0, 0);
			m_kText.transform.localPosition = rNewPos;
		}
	}

	/// <summary>
	/// True once the label's x has passed left of its scaled width plus half the clip width. With a
	/// clip width of 400 and a text width of 300, this is true below x = -500.
	/// </summary>
	bool isTextOutOfRange()
	{
		Vector3 vPos = m_kText.transform.localPosition;
		float fPos = vPos.x;
		
		float fWidth = m_kText.relativeSize.x * m_kText.transform.localScale.x;
		
		float fOffset = m_kClipPanel.clipRange.z/2;
		
		if (0 - fPos > fWidth + fOffset)
		{
			return true;
		}
		
		return false;
	}

	void OnHelp(GameObject go) 
	{
		Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_Arena);
	}

	/// <summary>
	/// Shows the season tab with its button highlighted. It loads the picture named by the reward
	/// row for the current season number.
	/// </summary>
	void OnShowSeasonReward()
	{
		this.CloseRewardPanel();
		this.m_kPanelSeason.SetActive(true);

		this.InitRewardBtn();
		this.m_kSeasonFront.SetActive(true);
		m_kBtnSeasonReward.GetComponentInChildren<UILabel>().color = Color.yellow;
		
		int iSeasonNum = Singleton<SYSArenaSystem>.Instance().GetSeasonNum();
		foreach(KeyValuePair<int, CSVArenaSeasonRewardClient.Item> kvp in CSVArenaSeasonRewardClient.Instance().m_kItems)
		{
			CSVArenaSeasonRewardClient.Item item = kvp.Value;

			if(item != null && item.nSeasonNum == iSeasonNum)
			{
				strTexName =item.strSeasonTex;
				break;
			}
		}
		
		if (!bIsTexLoad)
		{
			bool bLoadOk = RenderUtility.LoadUITexture(m_kTexSeasonReward, 
			                                           System.IO.Path.Combine("UI/Activity",strTexName),
			                                           RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED,
			                                           "UI/Activity/DescAllT_Tex");
			
			m_kTexSeasonReward.MakePixelPerfect();
			
			if (bLoadOk)
			{
				m_kTexSeasonReward.MarkAsChanged();
				bIsTexLoad = m_kTexSeasonReward.m_bLoaded;
			}
		}
	}
	
	/// <summary>
	/// Shows the current level's icon, number and reward text. When that level has a positive
	/// advance threshold, it shows the same for the next level id; otherwise it destroys the
	/// next-grade object.
	/// </summary>
	void OnShowCompetitionReward()
	{
		this.CloseRewardPanel();
		this.m_kPanelCompetition.SetActive(true);

		this.InitRewardBtn();
		this.m_kCompetitionFront.SetActive(true);
		m_kBtnCompetitionReward.GetComponentInChildren<UILabel>().color = Color.yellow;
		
		ArenaAesst kInfo = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (kInfo == null) return;
		
		CSVArenaLevel.Item levelObj1 = CSVArenaLevel.Instance().GetItem(kInfo.iArenaLevel);
		if (levelObj1 == null)
			return;

		if (m_strCompetitionCurTexIcon != levelObj1.strIcon)
		{
			RenderUtility.LoadUITexture(m_kTexNowRanking, levelObj1.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
			m_kTexNowRanking.MakePixelPerfect();
			m_strCompetitionCurTexIcon = levelObj1.strIcon;

			SetArenaLevelNum(m_kSpriteNowRankingNum, kInfo.iArenaLevel);
		}
		
		int iSeasonNum = Singleton<SYSArenaSystem>.Instance().GetSeasonNum();
		foreach(KeyValuePair<int, CSVArenaSeasonRewardClient.Item> kvp in CSVArenaSeasonRewardClient.Instance().m_kItems)
		{
			CSVArenaSeasonRewardClient.Item item = kvp.Value;
			// The current reward row must match both the level id and the current season number.
			if (item.nArenaCount == levelObj1.id && item.nSeasonNum == iSeasonNum)
			{
				m_kLabNowRewardWin.text = item.strWinnerDetails;
				m_kLabNowRewardFail.text = item.strLoserDetails;
				m_kLabNowRankingCompetition.text = ConstString.ArenaCurrentRanking + levelObj1.strName;
				break;
			}
		}

		if (levelObj1.nAdvNeedPoint > 0)
		{
			// The next level is the asset level plus one. Without its row, the next-grade widgets
			// keep whatever they showed before.
			CSVArenaLevel.Item levelObj2 = CSVArenaLevel.Instance().GetItem(kInfo.iArenaLevel + 1);
			if (levelObj2 == null)
				return;

			if (m_strCompetitionNextTexIcon != levelObj2.strIcon)
			{
				RenderUtility.LoadUITexture(m_kTexNextRanking, levelObj2.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				m_kTexNextRanking.MakePixelPerfect();
				m_strCompetitionNextTexIcon = levelObj2.strIcon;

				SetArenaLevelNum(m_kSpriteNextRankingNum, kInfo.iArenaLevel + 1);
			}

			
			foreach(KeyValuePair<int, CSVArenaSeasonRewardClient.Item> kvp in CSVArenaSeasonRewardClient.Instance().m_kItems)
			{
				CSVArenaSeasonRewardClient.Item item = kvp.Value;
				// The next-level reward row is matched on level id plus one only.
				if (item.nArenaCount == levelObj1.id + 1)
				{
					m_kLabNextRewardWin.text = item.strWinnerDetails;
					m_kLabNextRewardFail.text = item.strLoserDetails;
					m_kLabNextRankingCompetition.text = ConstString.ArenaNextRanking + levelObj2.strName;
					break;
				}
			}
		}
		else
		{
			Destroy(m_kNextGrade.gameObject);
		}
	}

	/// <summary>
	/// Rank reward tab. A rank outside 1 to ms_nMaxItemCount shows only the reward for rank
	/// ms_nMaxItemCount as the next goal. A rank inside shows its own reward and, unless it is rank
	/// 1, the reward of the next better tier.
	/// </summary>
	void OnShowKingReward()
	{
		this.CloseRewardPanel();
		this.m_kPanelKing.SetActive(true);
		this.InitRewardBtn();
		this.m_kKingFront.SetActive(true);

		this.m_kbtnKingReward.GetComponentInChildren<UILabel>().color = Color.yellow;
		
		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_ShowAdvUI, 0);
		ArenaTotalRank kInfo = PlayerData.Instance().GetDataObject<ArenaTotalRank>(DataTypeIndex.DTI_ArenaTotalRank);
		if (kInfo == null) return;

		this.m_kLabNextRankingKing.text = ConstString.ArenaNextReward + string.Format(ConstString.ArenaRanking, ms_nMaxItemCount);
		if (kInfo.iMyRank < 1 || kInfo.iMyRank > ms_nMaxItemCount)
		{
			m_kCurrentRewardText.SetActive(false);
			m_kNextRewardText.SetActive(true);
			m_kNotInRank.SetActive(true);
			
			CSVArenaLevelReward.Item rewardObj = CSVArenaLevelReward.Instance().GetItem(ms_nMaxItemCount);
			if (rewardObj == null)
				return;

			ShowReward(rewardObj, 1);
		}
		else
		{
			m_kCurrentRewardText.SetActive(true);
			m_kNextRewardText.SetActive(true);
			m_kNotInRank.SetActive(false);
			
			m_kLabNowRankingKing.text = ConstString.ArenaNowRanking + string.Format(ConstString.ArenaRanking, kInfo.iMyRank);
			
			CSVArenaLevelReward.Item rewardObj = CSVArenaLevelReward.Instance().GetItem(kInfo.iMyRank);
			if (rewardObj == null)
				return;

			ShowReward(rewardObj, 0);
			
			if (kInfo.iMyRank == 1)
			{
				m_kNextRewardText.SetActive(false);
			}
			else
			{
				// The next tier is the first row met while enumerating m_kItems that has the same
				// nRewardLevel, minus one. If ranks 11 to 20 share a level and row 11 is met
				// first, row 10 is shown.
				int id = 0;
				foreach(KeyValuePair<int, CSVArenaLevelReward.Item> kvp in CSVArenaLevelReward.Instance().m_kItems)
				{
					CSVArenaLevelReward.Item rObj = kvp.Value;
					if (rObj.nRewardLevel == rewardObj.nRewardLevel)
					{
						id = rObj.id - 1;
						break;
					}
				}
				
				
				CSVArenaLevelReward.Item nextRewardObj = CSVArenaLevelReward.Instance().GetItem(id); 
				if (nextRewardObj == null)
					return;

				m_kLabNextRankingKing.text = ConstString.ArenaNextReward + string.Format(ConstString.ArenaRanking, nextRewardObj.id);

				ShowReward(nextRewardObj, 1);
			}
		}
	}

	/// <summary>
	/// iType 0 fills the current-reward widgets and any other value fills the next-reward ones.
	/// nStoneTotalNum goes into the first digit row, and only slot 0 stays visible until the items
	/// are parsed.
	/// </summary>
	void ShowReward(CSVArenaLevelReward.Item rReward, int iType)
	{
		if (iType == 0)
		{
			_setNumber(m_kNowRewardNum1, rReward.nStoneTotalNum);

			m_kNowRewardArr[0].SetActive(true);
			m_kNowRewardArr[1].SetActive(false);
			m_kNowRewardArr[2].SetActive(false);
		}
		else
		{
			_setNumber(m_kNextRewardNum1, rReward.nStoneTotalNum);
			
			m_kNextRewardArr[0].SetActive(true);
			m_kNextRewardArr[1].SetActive(false);
			m_kNextRewardArr[2].SetActive(false);
		}

		// strDailyReward needs at least three '|'-separated entries, each "itemId amount" split on
		// a space; with fewer, only the stone total shows. For example, "5 0|7 20|9 3" sets items
		// 5, 7 and 9, puts 20 in the second digit row and 3 in the third. The amount of entry 0 is
		// never shown, and an empty item id leaves its slot hidden.
		string[] strReward = rReward.strDailyReward.Split('|');
		if(strReward.Length < 3)
			return;
		
		for (int i = 0; i < 3; i++)
		{
			string[] strRes = strReward[i].Split(' ');
			if (strRes[0] == null || strRes[0] == string.Empty)
				continue;

			int iItemID = int.Parse(strRes[0]);
			
			if (iType == 0)
			{
				m_kNowReward[i].SetRes(iItemID, 0);
				m_kNowReward[i].gameObject.SetActive(true);
				m_kNowRewardArr[i].SetActive(true);
			}
			else
			{
				m_kNextReward[i].SetRes(iItemID, 0);
				m_kNextReward[i].gameObject.SetActive(true);
				m_kNextRewardArr[i].SetActive(true);
			}


			if (iType == 0)
			{
				switch (i)
				{
				case 1:
					_setNumber(m_kNowRewardNum2, int.Parse(strRes[1]));
					break;
				case 2:
					_setNumber(m_kNowRewardNum3, int.Parse(strRes[1]));
					break;
				default:
					break;
				}
			}
			else
			{
				switch (i)
				{
				case 1:
					_setNumber(m_kNextRewardNum2, int.Parse(strRes[1]));
					break;
				case 2:
					_setNumber(m_kNextRewardNum3, int.Parse(strRes[1]));
					break;
				default:
					break;
				}
			}
		}
	}

	/// <summary>
	/// Writes one digit sprite per decimal digit from the left: 305 sets sprites 0 to 2 to Three,
	/// Zero, Five. Values below 0 or above 99999 show a single zero. Sprites past the value's
	/// length keep their previous state, and the array needs five entries.
	/// </summary>
	void _setNumber(UISprite[] rSprNumList, int iValue)
	{
		if (iValue < 0 || iValue > 99999)
		{
			rSprNumList[0].spriteName = _getNumSprString('0');
			rSprNumList[0].gameObject.SetActive(true);
			return;
		}
		
		string value = iValue.ToString();
		for (int i = 0; i < value.Length; i++)
		{
			rSprNumList[i].spriteName = _getNumSprString(value[i]);
			rSprNumList[i].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Any character other than '1' to '9', including '0', maps to the zero sprite.
	/// </summary>
	string _getNumSprString(char cNum)
	{
		switch (cNum)
		{
		case '1':
			return "One1_Tex";
		case '2':
			return "Two2_Tex";
		case '3':
			return "Three3_Tex";
		case '4':
			return "Four4_Tex";
		case '5':
			return "Five5_Tex";
		case '6':
			return "Six6_Tex";
		case '7':
			return "Seven7_Tex";
		case '8':
			return "Eight8_Tex";
		case '9':
			return "Nine9_Tex";
		default:
			return "Zero0_Tex";
		}
	}
	
	/// <summary>
	/// Counts down to uiLastGetGiftTime on every frame. A past time makes the unsigned difference
	/// wrap, and the long cast turns it negative: gift time 1000 at server time 1200 gives -200,
	/// which shows the send-reward text.
	/// </summary>
	void OnUpdateRewardTime()
	{
		ArenaAesst kInfo = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (kInfo == null) return;

		long restTime = (long)(kInfo.uiLastGetGiftTime - Singleton<UT_TimeSystem>.Instance().GetServerTime());

		if (restTime > 0 && restTime < 30758400) // 1年以内
		{
			this.m_kLabRewardTime.text = UT_TimeSystem.GetFormatTime(kInfo.uiLastGetGiftTime - Singleton<UT_TimeSystem>.Instance().GetServerTime());
		}
		else
		{
			this.m_kLabRewardTime.text = ConstString.UI_Arena_SendReward;
		}
	}
	
	/// <summary>
	/// Clears all three tab highlights; each tab handler calls this before highlighting its own
	/// tab.
	/// </summary>
	void InitRewardBtn()
	{
		this.m_kSeasonFront.SetActive(false);
		this.m_kCompetitionFront.SetActive(false);
		this.m_kKingFront.SetActive(false);
	
		this.m_kBtnSeasonReward.GetComponentInChildren<UILabel> ().color = Color.white;
		this.m_kBtnCompetitionReward.GetComponentInChildren<UILabel> ().color = Color.white;
		this.m_kbtnKingReward.GetComponentInChildren<UILabel>().color = Color.white;
	}
	
	void CloseRewardPanel()
	{
		this.m_kPanelSeason.SetActive (false);
		this.m_kPanelCompetition.SetActive (false);
		this.m_kPanelKing.SetActive (false);
	}
	
	void OnRewardCloseClick(GameObject go)
	{
		m_kPanelReward.SetActive(false);
	}
	
	/// <summary>
	/// Copies the start and end text of the first row with the current season number to both
	/// panels. With no match, the labels keep their text.
	/// </summary>
	void OnShowSeasonTime()
	{
		int iSeasonNum = Singleton<SYSArenaSystem>.Instance().GetSeasonNum();
		foreach(KeyValuePair<int, CSVArenaSeasonRewardClient.Item> kvp in CSVArenaSeasonRewardClient.Instance().m_kItems)
		{
			CSVArenaSeasonRewardClient.Item item = kvp.Value;
			if(item.nSeasonNum == iSeasonNum)
			{
				this.m_kLabBaseStartTime.text 	= item.strStartTime;
				this.m_kLabBaseEndTime.text 	= item.strEndTime;
				this.m_kLabInfoStartTime.text	= item.strStartTime;
				this.m_kLabInfoEndTime.text  = item.strEndTime;
				break;
			}
		}
	}
	
	void OnShowArenaLevel()
	{
		ArenaAesst kInfo = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (kInfo == null) return;
		
		CSVArenaLevel.Item levelObj1 = CSVArenaLevel.Instance().GetItem(kInfo.iArenaLevel);
		if (levelObj1 == null)
			return;
	
		this.m_kLabInfoGrade.text = levelObj1.strName;
	}
	
	/// <summary>
	/// Levels with a positive advance threshold offer only the change-target button. Levels without
	/// one offer the normal and strong competitor buttons. If data is missing, all three stay
	/// hidden.
	/// </summary>
	void OnShowInfoButton(int iLevel)
	{
		m_kBtnCompetitor.SetActive(false);
		m_kBtnStrongCompetitor.SetActive(false);
		m_kBtnChangeTarget.SetActive(false);
		
		ArenaAesst kInfo = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (kInfo == null) return;
		
		CSVArenaLevel.Item levelObj	= CSVArenaLevel.Instance().GetItem(kInfo.iArenaLevel);
		if (levelObj == null)
			return;
		
		if (levelObj.nAdvNeedPoint > 0)
		{
			m_kBtnChangeTarget.SetActive(true);
		}
		else
		{
			m_kBtnCompetitor.SetActive(true);
			m_kBtnStrongCompetitor.SetActive(true);
		}
	}
	
	/// <summary>
	/// Ranking tab handlers reset both highlights, refill the list for the chosen season, then
	/// highlight the chosen tab.
	/// </summary>
	void OnSelectLastSeason()
	{
		this.InitSeasonBtn();
		OnUpdateTotalRank((int)EM_ARENA_RANK_TYPE.EM_ARENA_RANK_TYPE_LAST);
		m_kLastFront.SetActive(true);
		m_kBtnLastSeason.GetComponentInChildren<UILabel>().color = Color.yellow;
	}
	
	void OnSelectNowSeason()
	{
		this.InitSeasonBtn();
		OnUpdateTotalRank((int)EM_ARENA_RANK_TYPE.EM_ARENA_RANK_TYPE_NOW);
		m_kThisFront.SetActive(true);
		m_kBtnThisSeason.GetComponentInChildren<UILabel>().color = Color.yellow;
	}
	
	void InitSeasonBtn()
	{
		m_kThisFront.SetActive(false);
		m_kLastFront.SetActive(false);
		m_kBtnThisSeason.GetComponentInChildren<UILabel>().color = Color.white;
		m_kBtnLastSeason.GetComponentInChildren<UILabel>().color = Color.white;
	}
	
	void OnShowTargetInfo(GameObject go)
	{}

	/// <summary>
	/// Undoes this screen's changes: resumes the scene music that Update stops, stops both arena
	/// loops, and destroys the share popup and the cloned share button.
	/// </summary>
	void OnDestroy()
	{
		AudioPlayer.Instance().Resume(AUDIO_TYPE.AT_SCENE_BGM);
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_ArenaMain);
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_ArenaAdv);
		if (this.m_kKakaoFlaunt != null)
		{
			Destroy(this.m_kKakaoFlaunt.gameObject);
			this.m_kKakaoFlaunt = null;
		
		}
		if (this.m_kBtnKakaoFlaunt != null)
		{

			Destroy(this.m_kBtnKakaoFlaunt.gameObject);
			this.m_kBtnKakaoFlaunt = null;
		
		}
	}
	
	/// <summary>
	/// Stops one arena loop and starts the other based on bIsAdvance. Each loop runs on its own
	/// audio type, so OnDestroy and StopSound stop both by type.
	/// </summary>
	void CheckAdvState()
	{
		if (!bIsAdvance)
		{
			AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_ArenaMain);
			AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_ArenaAdv, m_kMainAudio, true, 1);
		}
		else
		{
			AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_ArenaAdv);
			AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_ArenaMain, m_kAdvAudio, true, 1);
		}
	}
	
	/// <summary>
	/// Uses the same battle-count check as OnBtnFindTarget. It sends EM_Arena_CompetitorTarget with
	/// 0 here and 1 from OnCompetitorStrong, and both wait on the same find-target result.
	/// </summary>
	void OnCompetitorNormal(GameObject go)
	{
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;
		
		int battleCountMax = info.iBattleCount;
		
		if (battleCountMax < 1) {
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Arena_CountNotEnough);
			return;
		}
		
		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_CompetitorTarget, 0);
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(GameEventMessage.EM_Arena_FindTarget_Result, 0.1f, 2f);
	}
	
	void OnCompetitorStrong(GameObject go)
	{
		ArenaAesst info = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
		if (info == null) return;

		int battleCountMax = info.iBattleCount;

		if (battleCountMax < 1) {
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Arena_CountNotEnough);
			return;
		}

		Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventMessage.EM_Arena_CompetitorTarget, 1);
		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(GameEventMessage.EM_Arena_FindTarget_Result, 0.1f, 2f);
	}
	
	private void StopSound()
	{
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_ArenaMain);
		AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_ArenaAdv);
	}
}
