/*
 * Drives a title bar with two currency labels and icons chosen by a title type, a combat-power
 * (zhanli) number with an experience slider, a rank title drawn as two sprites, and recruit, legal
 * and return buttons. Each frame, unless paused, it rewrites the currency text when the player's
 * asset dirty flag changes and reads the target zhanli from PlayerData. It then counts the shown
 * number up toward that target over m_fShowTime seconds while moving the slider. Once the count
 * reaches the target and SYSInfoSystem reports a new level, it plays a level-up effect coroutine.
 * The return buttons pass clicks to parent objects with SendMessageUpwards.
 */
using UnityEngine;
using System.Collections;

public partial class UITitle : MonoBehaviour {
	public UILabel m_kLabNumL;		//左边货币显示，法力默认
	public UILabel m_kLabNumR;		//右边货币显示，钻石默认

	public UILabel m_lblTotalForce;	//总的战力
	public UISlider m_kExpBar;		//战力经验条
	public GameObject m_kGetCardBtn;	//招募按钮
	public GameObject m_kShopLawBtn;	// 日本伪充值法律按钮
	public GameObject m_kRetBtnR;		//返回主界面按钮（钻石）
	public GameObject m_kRetBtnL;		//左边返回主界面按钮（法力)
	public GameObject m_kFXObj;		// 战力数值的动态效果
	/// <summary>
	/// True while a count-up is running; m_fClickTime holds the seconds elapsed in it.
	/// </summary>
	private bool m_bFXShow = false;
	private float m_fClickTime = 0f;

    public UISprite m_kSprTitle;	//称号
    public UISprite m_kSprNum;		//称号等级
	public GameObject m_kBg;

	/// <summary>
	/// Length of the count-up in seconds; updateFX divides the elapsed time by it.
	/// </summary>
	private float m_fShowTime = 2.0f;

	// buff
	private int m_iZhanliMin = 0;
	/// <summary>
	/// Bounds of the level band filled by GetNextLevelZhanli; the slider shows where the shown
	/// value sits between them.
	/// </summary>
	private int m_iZhanliMax = 0;

	/// <summary>
	/// A negative m_iCurShowZhanli means not yet initialised, and updateZhanliInfo then copies the
	/// target in without animating. m_iZhanliLevel is the level last shown and is compared with
	/// SYSInfoSystem's new level to detect a level-up.
	/// </summary>
	private int m_iCurShowZhanli = -1;
	private int m_iTargetShowZhanli = -1;
	private int m_iTmpShowZhanli = -1;
	private int m_iZhanliLevel = -1;

	// 升级层称号特效
	public GameObject m_kFXLevelUP;
	/// <summary>
	/// Instance loaded in Start, shown by PlayFX and destroyed in OnDestroy.
	/// </summary>
	private GameObject m_kFXLevelUPPre;
	public UISprite m_kSprNewFXTitle;
	public UISprite m_kSprNewFXNum;
	public UISprite m_kSprOldFXTitle;
	public UISprite m_kSprOldFXNum;

	// 货币图标
	public UITexture m_kTexIconL;
	public UITexture m_kTexIconR;

	// 标题类型
	private int m_nTitleType;

	// 本地数据脏标记（用于优化）
	private int m_nAssetDirtyflag = -1;

	// 设置标题类型，切换显示的货币图标
	public void SetTitleType(int nType)
	{
		m_nTitleType = nType;
		// Discards the cached flag so the next updateAssetInfo rewrites both labels for the new
		// type.
		m_nAssetDirtyflag = -1;

		// Types 1 to 3 pick an icon pair, and any other value uses the default pair, which matches
		// the icons Awake loads; updateAssetInfo uses the same numbering for the label values.
		switch (m_nTitleType)
		{
			case 1:
				RenderUtility.LoadUITexture(m_kTexIconL, "Common/ResouceIcon/Small/icon_small_cardsoul_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				RenderUtility.LoadUITexture(m_kTexIconR, "Common/ResouceIcon/Small/icon_small_jade_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				break;
			case 2:
				RenderUtility.LoadUITexture(m_kTexIconL, "Common/ResouceIcon/Small/icon_small_cardsoul_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				RenderUtility.LoadUITexture(m_kTexIconR, "Common/ResouceIcon/Small/icon_small_blood_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				break;
			case 3:
				RenderUtility.LoadUITexture(m_kTexIconL, "Common/ResouceIcon/Small/icon_small_smritireel_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				RenderUtility.LoadUITexture(m_kTexIconR, "Common/ResouceIcon/Small/icon_small_diamond_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				break;
			default:
				RenderUtility.LoadUITexture(m_kTexIconL, "Common/ResouceIcon/Small/icon_small_cardsoul_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				RenderUtility.LoadUITexture(m_kTexIconR, "Common/ResouceIcon/Small/icon_small_diamond_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
				break;
		}
	}

	void Awake()
	{		
		// 根据开启状态设置
		m_kGetCardBtn.SetActive( SYSInfoSystem.Instance().IsOpened( (int)ModuleOpenIndex.Open_DrawCard ) );

        // Height over width above 2/3 means the screen is no wider than 3:2 (4:3 gives 0.75), so
        // the authored layout is kept and the icons below are not loaded here.
        if( (float)Screen.height / (float)Screen.width > 0.6666667f)
        {
            return;
        }

		// 根据屏幕变化：改变了宽度
		float fAspectRatio = (float)Screen.width / (float)Screen.height;
		float fOriRatio = 1.5f;
		// Example: on 16:9 the aspect is about 1.778 and the zoom 1.185, so the background becomes
		// about 1138 wide and fAddWidth is about 178.
		float fZoomWidth = fAspectRatio / fOriRatio;

		Vector3 vecBGScale = m_kBg.transform.localScale;
		m_kBg.transform.localScale = new Vector3( 960.0f * fZoomWidth, vecBGScale.y, vecBGScale.z);

		//修改了背景宽度
		float fOriWidth = 960.0f;
		float fAddWidth = 960.0f * fZoomWidth - fOriWidth;

		// 则返回按钮的位置需要做出调整
		Vector3 vecRetLPos = m_kRetBtnL.transform.localPosition;
		Vector3 vecRetRPos = m_kRetBtnR.transform.localPosition;

		// Each button moves outward by half the extra width (about 89 on 16:9), since the
		// background grows equally on both sides; y and z are set to fixed values.
		m_kRetBtnL.transform.localPosition = new Vector3( vecRetLPos.x - fAddWidth / 2.0f, -4.159203f, -0.1f);
		m_kRetBtnR.transform.localPosition = new Vector3( vecRetRPos.x + fAddWidth / 2.0f, 	0.8925629f, -1.0f);

        RenderUtility.LoadUITexture(m_kTexIconL, "Common/ResouceIcon/Small/icon_small_cardsoul_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        RenderUtility.LoadUITexture(m_kTexIconR, "Common/ResouceIcon/Small/icon_small_diamond_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
	}
	
	void Start () 
	{
		// UIEventListener passes the clicked GameObject, so the OnReturn and OnReturnL overloads
		// that take a GameObject are the ones bound.
		UIEventListener.Get(m_kGetCardBtn).onClick	 += OnGetCard;
		UIEventListener.Get(m_kShopLawBtn).onClick	 += OnShopHelp;
		UIEventListener.Get(m_kRetBtnR).onClick		 += OnReturn; 
		UIEventListener.Get(m_kRetBtnL).onClick		 += OnReturnL; 

		m_iCurShowZhanli = -1;
		m_iTargetShowZhanli = -1;

		m_kFXObj.SetActive( false );

		m_kFXLevelUPPre= ResourceMgr.LoadUIResources("UI/Star_FX_ouline_Prefab");
		m_kFXLevelUP.SetActive(false);
		m_kFXLevelUPPre.SetActive(false);

		// Seeding the shown level with the current new level means no level-up effect plays until
		// SYSInfoSystem later reports a different level.
		m_iZhanliLevel = SYSInfoSystem.Instance().m_iNewZhanliLevel;
		
		// 称号
        m_kSprTitle.spriteName = GetTileSprText(SYSInfoSystem.Instance().m_iNewZhanliLevel);
        m_kSprNum.spriteName = GetTileLevelSprText(SYSInfoSystem.Instance().m_iNewZhanliLevel);

		// The flag lives in SYSInfoSystem, so only the first UITitle to start while it is false
		// requests the local character-info refresh.
		if (!SYSInfoSystem.Instance().bFistTimeGetCharInfo)
		{
			// 自动获取更新本地角色信息
			Singleton<ConfigSystem>.Instance().UpdateLocalCharInfo();
			SYSInfoSystem.Instance().bFistTimeGetCharInfo = true;
		}
	}

	/// <summary>
	/// 设置招募按钮是否被激活
	/// </summary>
	/// <param name="bActive"></param>
	public void SetGetCardActive(bool bActive)
	{
		m_kGetCardBtn.SetActive(bActive);

		// The law button stays hidden unless recruit is being hidden, the language is Japanese and
		// the parent UIStore's object has the store prefab clone name.
		m_kShopLawBtn.SetActive(false);

		// 伪充值需要显示的法律按钮只在主界面的商店界面才显示
		if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
		{
			UIStore kParent = this.gameObject.transform.GetComponentInParent<UIStore>();
			if (kParent == null)
			{
				return;
			}

			Transform tran = kParent.transform;

			if (bActive == false && tran.name == "UI_store_Prefab(Clone)")
			{
				m_kShopLawBtn.SetActive(true);
			}
		}
	}
    void OnDestroy()
    {
       
        m_kSprOldFXTitle = null;
        m_kSprOldFXNum = null;
        m_kSprNewFXTitle = null;
        m_kSprNewFXNum = null;
        Destroy(m_kFXLevelUP);
        Destroy(m_kFXLevelUPPre);
    }

	void Update () {
		// While paused, m_fClickTime stops growing as well, so a count-up resumes where it
		// stopped.
		if( m_bPauseUpdate == true )
		{
			return;
		}

		// 更新资产信息
		updateAssetInfo();
		
		// 更新战力相关信息
		updateZhanliInfo();
		
		// 更新战力动态效果
		updateFX();
	}

	// 更新资产信息
	void updateAssetInfo()
	{
		// Labels are rewritten only when the player's asset dirty flag differs from the one cached
		// at the last rewrite.
		if (m_nAssetDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Base_Assets))
		{
			switch (m_nTitleType)
			{
				default:
					m_kLabNumL.text = SYSInfoSystem.Instance().GetCardSoul().ToString();
					m_kLabNumR.text = SYSInfoSystem.Instance().GetMoney().ToString();
					break;
				case 1:
					m_kLabNumL.text = SYSInfoSystem.Instance().GetCardSoul().ToString();
					m_kLabNumR.text = SYSInfoSystem.Instance().GetJade().ToString();
					break;
				case 2:
					m_kLabNumL.text = SYSInfoSystem.Instance().GetCardSoul().ToString();
					m_kLabNumR.text = SYSInfoSystem.Instance().GetBlood().ToString();
					break;
				case 3:
					m_kLabNumL.text = SYSInfoSystem.Instance().GetSmritiReel().ToString(); //卷
					m_kLabNumR.text = SYSInfoSystem.Instance().GetMoney().ToString();
					break;
			}

			m_nAssetDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Base_Assets);
		}
	}
	
	// 更新战力相关信息
	int m_iMaxZhanli = -1;
	void updateZhanliInfo()
	{
		// The target zhanli is read from reserved int slot 0 of PlayerData.
		int iTargetZL = PlayerData.Instance().GetReservedInt32Value(0);

		// 第一次初始化
		if (m_iCurShowZhanli < 0)
		{
			// First frame: the target is shown directly, and the slider is placed in its band only
			// when the band is non-empty; e.g. 150 in 100 to 200 gives 0.5.
			m_iCurShowZhanli = iTargetZL;
			m_iTargetShowZhanli = iTargetZL;
			m_lblTotalForce.text = iTargetZL.ToString();
			m_iZhanliMin = 0;
			m_iZhanliMax = 0;
			SYSInfoSystem.Instance().GetNextLevelZhanli(m_iCurShowZhanli, ref m_iZhanliMin, ref m_iZhanliMax);
			if (m_iZhanliMax - m_iZhanliMin > 0)
				m_kExpBar.sliderValue = (float) (m_iCurShowZhanli - m_iZhanliMin) / (m_iZhanliMax - m_iZhanliMin);

			// [5/21/2015] 默认级别1，做一个处理
			int nLvl = SYSInfoSystem.Instance().GetZhanliLevel();
			// A level of 0 or below hides the title sprites; PlayFX shows them again after a
			// level-up.
			if (nLvl <= 0)
			{
				m_kSprTitle.gameObject.SetActive(false);
                m_kSprNum.gameObject.SetActive(false);
            }
            
			// 称号
            m_kSprTitle.spriteName = GetTileSprText(nLvl);
            m_kSprNum.spriteName = GetTileLevelSprText(nLvl);
		}

		// 只需要调用一次
		if (m_iMaxZhanli != iTargetZL)
		{
			// Each new target is handled once; one at or below the shown value is only recorded,
			// so a decrease is not animated and the label keeps the old number.
			m_iMaxZhanli = iTargetZL;
			if (iTargetZL <= m_iCurShowZhanli)
				return;

			m_iZhanliMin = 0;
			m_iZhanliMax = 0;
			// The band is fetched for the target, so the slider during the count-up uses the
			// target's band.
			SYSInfoSystem.Instance().GetNextLevelZhanli(iTargetZL, ref m_iZhanliMin, ref m_iZhanliMax);
			m_iTargetShowZhanli = iTargetZL;
		}

		// After the count-up ends with a changed level, the main sprites fall back to
		// m_iUnsureZhanliLevel while the effect shows old and new levels; syncing m_iZhanliLevel
		// below makes this run once per change.
		if (m_iCurShowZhanli >= m_iTargetShowZhanli && m_iZhanliLevel != SYSInfoSystem.Instance().m_iNewZhanliLevel)
		{
			// 待数字跑完后再跑特效：将等级改回上一级
			m_kSprTitle.spriteName = GetTileSprText(SYSInfoSystem.Instance().m_iUnsureZhanliLevel);
			m_kSprNum.spriteName = GetTileLevelSprText(SYSInfoSystem.Instance().m_iUnsureZhanliLevel);

			// 新的等级
			m_kSprNewFXTitle.spriteName = GetTileSprText(SYSInfoSystem.Instance().m_iNewZhanliLevel);
			m_kSprNewFXNum.spriteName = GetTileLevelSprText(SYSInfoSystem.Instance().m_iNewZhanliLevel);

			// 老的等级
			m_kSprOldFXTitle.spriteName = GetTileSprText(m_iZhanliLevel);
			m_kSprOldFXNum.spriteName = GetTileLevelSprText(m_iZhanliLevel);
			
			// 如果上一级小于等于0，表示加载出的是极阶
			bool bShowOld = m_iZhanliLevel > 0;
			m_kSprOldFXTitle.gameObject.SetActive(bShowOld);
			m_kSprOldFXNum.gameObject.SetActive(bShowOld);

			m_iZhanliLevel = SYSInfoSystem.Instance().m_iNewZhanliLevel;

			// 开始播放特效
			StartCoroutine( PlayFX() );
	
			// [4/22/2015] 策划要求10秒后刷新阵容信息以显示最新称号和等级
			Invoke("UpdateCharInfo", 10.0f );
		}
	}

	// 点击招募按钮
	void OnGetCard(GameObject kGo)
	{ 
		Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_SHOP);
	}

	void OnShopHelp(GameObject kGo)
	{
		// 伪充值按钮仅仅是日服显示
		if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
		{
			GameObject help = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_ShopLaw);

			if (help != null)
			{
				help.transform.localPosition += new Vector3(0, 0, -2.5f);
			}
		}
	}

	// 右边按钮，返回上一级界面
	void OnReturn()
	{
		// Forwards to the GameObject overload with null.
		OnReturn(null);
	}

	void OnReturn(GameObject kGo)
	{ 
		// The receiving parent decides what returning does; having no receiver is not an error.
		this.SendMessageUpwards("OnTitleReturn", SendMessageOptions.DontRequireReceiver);
	}

	// 左边按钮，返回上一级界面
	void OnReturnL()
	{
		OnReturnL(null);
	}

	void OnReturnL(GameObject kGo)
	{
		this.SendMessageUpwards("OnTitleReturnL", SendMessageOptions.DontRequireReceiver);
	}

	// 设置战斗力按钮（左边）是否激活
	public void SetRetL(bool bActive)
	{
		m_kRetBtnL.SetActive(bActive);
	}
	
	// 动态数值增加的特效
	void updateFX()
	{
		// Nothing happens unless the shown value is below the target.
		if (m_iCurShowZhanli >= m_iTargetShowZhanli)
			return;

		if (!m_bFXShow)
		{
			// The first frame of a count-up only starts the effect and records the start value;
			// the label starts changing on the next frame.
			m_fClickTime = 0.0f;
			m_bFXShow = true;
			m_kFXObj.SetActive(true);
			ResourceMgr.ReplayAnimation(m_kFXObj);

			// do once
			m_iTmpShowZhanli = m_iCurShowZhanli;
		}
		else
		{
			m_fClickTime += Time.deltaTime;
			// Linear from m_iCurShowZhanli, which stays fixed during the count-up; e.g. 1000 to
			// 1400 after 1 of 2 seconds gives 1200.
			m_iTmpShowZhanli = m_iCurShowZhanli + (int)((m_iTargetShowZhanli - m_iCurShowZhanli) * (m_fClickTime / m_fShowTime));

			m_lblTotalForce.text = m_iTmpShowZhanli.ToString();
			// The value must pass the target, so the count-up runs slightly past m_fShowTime, and
			// the label is then set to the exact target.
			if (m_iTmpShowZhanli > m_iTargetShowZhanli)
			{
				// Finish, 跳出
				m_lblTotalForce.text = m_iTargetShowZhanli.ToString();
				m_iCurShowZhanli = m_iTargetShowZhanli;
				m_kFXObj.SetActive(false);
				m_bFXShow = false;
				
				return;
			}

			// 正在升级
			if (m_iTmpShowZhanli <= m_iZhanliMin && m_iZhanliMin > 0)
			{
				// Below the band minimum the slider shows the value as a fraction of the minimum;
				// inside the band it shows the position between min and max.
				m_kExpBar.sliderValue = (float) m_iTmpShowZhanli / m_iZhanliMin;
			}

			if (m_iTmpShowZhanli > m_iZhanliMin && (m_iZhanliMax - m_iZhanliMin > 0))
			{
				m_kExpBar.sliderValue = (float) (m_iTmpShowZhanli - m_iZhanliMin) / (m_iZhanliMax - m_iZhanliMin);
			}

		}
	}

	// 根据等级获取称号text
	string GetTileSprText(int iLevel)
	{
		string sprText = string.Empty;

		CSVZhanliLevel.Instance().GetTitleText(iLevel, out sprText);

		return sprText;
	}

	// 根据等级获取称号阶级text
	string GetTileLevelSprText(int iLevel)
	{
		string sprText = string.Empty;

		CSVZhanliLevel.Instance().GetTitleNumber(iLevel, out sprText);

		return sprText;
	}

	// 播放升级的特效
	IEnumerator PlayFX()
	{
		// 显示特效的底和层
		m_kFXLevelUP.SetActive(true);
		// For 3.8 seconds the effect replaces the regular title sprites, which are then shown
		// again.
		m_kFXLevelUPPre.SetActive(true);
		m_kSprTitle.gameObject.SetActive (false);
		m_kSprNum.gameObject.SetActive(false);

		ResourceMgr.ReplayAnimation(m_kFXLevelUPPre);

		yield return new WaitForSeconds(3.8f);

		// OK
		m_kFXLevelUP.SetActive(false);
		m_kFXLevelUPPre.SetActive(false);
		m_kSprTitle.gameObject.SetActive (true);
		m_kSprNum.gameObject.SetActive(true);
	}

	bool m_bPauseUpdate = false;

	public void Pause(bool pause)
	{
		m_bPauseUpdate = pause;
	}
}
