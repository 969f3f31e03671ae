/*
 * Runs the login screen. Start wires the buttons and chooses which region- and channel-specific
 * SDK buttons to show. Every frame, Update either hands off to UpdateKakao (when m_nPipeline is 1)
 * or runs its own inline path. Both paths poll the Game and SdkInterface singletons to fill the
 * loading bar, show the agreement dialog once strings are ready, fetch character info once an SDK
 * user id exists, and toggle the login and logout buttons. When Game reports it is initialized,
 * Initialized swaps the progress bar for the button group, guarded by m_bInitialed. OnLogin
 * requires that flag, rejects servers under maintenance and then calls SYSLogin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Scene component whose public references must all be assigned in the inspector, because Start,
/// InitSDKUI and Update call SetActive or read properties on most of them without null checks.
/// </summary>
public class UILoginReciever : MonoBehaviour
{
    public GameObject m_kProgressBarRoot;
    public GameObject m_kProgressFx;
    public UISprite m_kProgress;
    public UILabel m_kProgressLabel;
    public GameObject m_kBtnLogin;
    public GameObject m_kBtnLogout;
    public GameObject m_kBtnSelectServer;
    public GameObject m_kBtnDebug;
    public GameObject m_kBtnCommand;
    public GameObject m_kBtns;
    public UILabel m_kVersionNum;
    public GameObject m_kPanelDebug;
    public GameObject m_kNewCharacter;
    public UIServerList m_kServerSelect;
    public GameObject m_kServerpanel;
    public GameObject m_kFxList;
    public UILoginTalk m_kPanelTalk;
    public GameObject m_kSDKBtnKakaoLogin;
    public GameObject m_kLineLogin;
    public GameObject m_kSDKPlayerCenter;

    /// <summary>
    /// Three generic SDK button slots, each with a texture and a label. InitSDKUI hides all three
    /// and then re-enables and skins some of them per language, and InitSDKBtnPos lays out the
    /// visible ones.
    /// </summary>
    public GameObject m_kBtnSDK01;
    public UITexture m_kTexBtn01;
    public UILabel m_kLabBtn01;

    public GameObject m_kBtnSDK02;
    public UITexture m_kTexBtn02;
    public UILabel m_kLabBtn02;

    public GameObject m_kBtnSDK03;
    public UITexture m_kTexBtn03;
    public UILabel m_kLabBtn03;


    /// <summary>
    /// Set only by UpdateKakao, after strings are ready and the SDK is logged in; it holds the
    /// announcement UI loaded there.
    /// </summary>
    GameObject m_kAnnouncement = null;
    /// <summary>
    /// Becomes true once Initialized has run. OnLogin refuses to act until it is set, and both
    /// update paths use it to decide whether the login button may show.
    /// </summary>
    bool m_bInitialed = false;
    /// <summary>
    /// Latches after the first frame in which _IsLogin is true, so DownLoadCharInfo is started at
    /// most once per screen.
    /// </summary>
    bool m_bLogin = false;

    /// <summary>
    /// Latches the one-time string-ready work. In the default path that work is the agreement check
    /// and version label; in UpdateKakao it is only the announcement load.
    /// </summary>
    bool m_bUTF8Ready = false;

    /// <summary>
    /// Used by the CR_Japanese progress curve: below 30% of real progress the bar moves at twice
    /// the real speed, and the rest is stretched so the bar still ends at 1.
    /// </summary>
    private const float HIGH_SPEED_PERCENTAGE = 0.30f;
    private const float HIGH_MOVE_SPEED = 2.0f;

    /// <summary>
    /// Field initializers run when the component object is constructed, so these two SDK
    /// capabilities are read once and later SDK changes are not seen.
    /// </summary>
    bool m_bSDKHasPlayerCenterView = Singleton<SdkInterface>.Instance().HasPlayerCenterView();
    bool m_bSDKHasLogoutInPlayerCenterView = Singleton<SdkInterface>.Instance().HasLogoutInPlayerCenterView();

    // Generate Fx sperately to prevent fx shaking when load fx
    bool m_bShowFxFlag = false;

    /// <summary>
    /// Highest LoadFileCount already reported by CheckDownLoadInfo; it stops the same multiple of
    /// ten being logged on every frame.
    /// </summary>
    int m_nLoadFileCount = 0;

    /// <summary>
    /// UpdateKakao's one-shot flag for the agreement check and the version label.
    /// </summary>
    bool m_bShowAgree = false;

    /// <summary>
    /// Ensures the recovery confirmation dialog in UpdateKakao is asked at most once, even though
    /// StatusCode stays 1 across frames.
    /// </summary>
    bool m_bKakaoTryRecovery = false;

    /// <summary>
    /// 0 selects the default inline path in Update, 1 selects UpdateKakao. Start sets it to 1 for
    /// the IsKakao check or the SelteNor_LINE_GooglePlay channel.
    /// </summary>
    int m_nPipeline = 0;

    /// <summary>
    /// The channel-specific login button that InitSDKUI enabled, or null. If both the IsKakao and
    /// LINE conditions hold, the LINE button wins because it is assigned last.
    /// </summary>
    private GameObject m_kBtnRunningLogin = null;

/// <summary>
/// Character info merged from every DownLoadCharInfo response and handed to the server list; keys
/// from later responses overwrite earlier ones.
/// </summary>
private System.Collections.Generic.Dictionary<string, string> m_charInfo = new System.Collections.Generic.Dictionary<string, string>();

void Start()
{
    // iOS_HmSdg and Japanese builds start with the logout button and the effect list hidden;
    // Initialized applies the same condition to the effect list again.
    if (Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.iOS_HmSdg || Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Japanese)
    {
        m_kBtnLogout.SetActive(false);
        m_kFxList.SetActive(false);
    }

    if (CSVUtility.IsKakao() || Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_LINE_GooglePlay)
    {
        m_nPipeline = 1;
    }


    // Must run before any Update, because it sets m_bShowFxFlag and m_kBtnRunningLogin, which
    // Initialized and UpdateKakao read later.
    InitSDKUI();

    InitDebugBtn();
    // Only CR_Japanese shows the progress effect, because only that language scales it along the
    // remapped bar in Update. The same track plays in both branches; only the last Play argument
    // differs.
    if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
    {
        m_kProgressFx.SetActive(true);
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Login, "cityBG/CreateChar", true);
    }
    else
    {
        m_kProgressFx.SetActive(false);
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Login, "cityBG/CreateChar", false);
    }

    m_kProgressBarRoot.gameObject.SetActive(true);
    UIEventListener.Get(m_kBtnLogin).onClick += this.OnLogin;
    UIEventListener.Get(m_kBtnLogout).onClick += this.OnLogout;
    UIEventListener.Get(m_kBtnSelectServer).onClick += this.OnShowServerList;
    UIEventListener.Get(m_kBtnCommand).onClick += this.OnCommand;

    // The SDK login view opens automatically only in the default pipeline, when not yet logged in
    // and not on the two excluded channels; the other setups rely on the channel login button,
    // whose OnBtnLogin opens the same view.
    if (!Singleton<SdkInterface>.Instance().Data.IsSdkLogined
        && Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.SelteNor_Kakao_GooglePlay
        && m_nPipeline == 0
        && Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.iOS_25PP)
    {
        Singleton<SdkInterface>.Instance().ShowLoginView();
    }
}
 /// <summary>
 /// Skins and shows SDK buttons per language. Each button's click handler later switches on the
 /// same language, so these cases and the cases in OnBtnSDK01 and OnBtnSDK02 must be kept in step.
 /// Languages without a case leave every SDK button hidden and m_bShowFxFlag false.
 /// </summary>
 void InitSDKUI()
{
    m_kBtnSDK01.SetActive(false);
    m_kBtnSDK02.SetActive(false);
    m_kBtnSDK03.SetActive(false);

    // Only buttons 01 and 02 get click handlers; button 03 stays hidden here and has none.
    UIEventListener.Get(m_kBtnSDK01).onClick += this.OnBtnSDK01;
    UIEventListener.Get(m_kBtnSDK02).onClick += this.OnBtnSDK02;


    switch (Singleton<SdkInterface>.Instance().Data.Language)
    {
       
        case RegionLanguage.Japanese:
			RenderUtility.LoadUITexture(m_kTexBtn01, "UI/Login/Agreement_Tex");
			m_kTexBtn01.MakePixelPerfect();
			m_kLabBtn01.gameObject.SetActive(false);
			m_kBtnSDK01.SetActive(true);

			RenderUtility.LoadUITexture(m_kTexBtn02, "UI/Login/Inherit_Tex");
			m_kTexBtn02.MakePixelPerfect();
			m_kLabBtn02.gameObject.SetActive(false);
			m_kBtnSDK02.SetActive(true);    

            m_bShowFxFlag = true;
            break;
        case RegionLanguage.CR_Japanese:
             RenderUtility.LoadUITexture(m_kTexBtn01, "UI/Login/Agreement_Tex");
			m_kTexBtn01.MakePixelPerfect();
			m_kLabBtn01.gameObject.SetActive(false);
			m_kBtnSDK01.SetActive(true);

			RenderUtility.LoadUITexture(m_kTexBtn02, "UI/Login/Inherit_Tex");
             // Unlike the other cases, button 02 copies button 01's scale instead of calling
             // MakePixelPerfect, so the two textures end up the same size.
             m_kTexBtn02.transform.localScale = m_kTexBtn01.transform.localScale ;
			m_kLabBtn02.gameObject.SetActive(false);
			m_kBtnSDK02.SetActive(true);    

            m_bShowFxFlag = false;
            break;
        case RegionLanguage.Korean:
            RenderUtility.LoadUITexture(m_kTexBtn01, "Common/Button/Button03_Tex");
            m_kLabBtn01.gameObject.SetActive(true);
            m_kBtnSDK01.SetActive(true);

            RenderUtility.LoadUITexture(m_kTexBtn02, "Common/Button/Button03_Tex");
            m_kLabBtn02.gameObject.SetActive(true);
            m_kBtnSDK02.SetActive(true);

            m_bShowFxFlag = true;
            break;
		case RegionLanguage.TraditionalChinese:
			RenderUtility.LoadUITexture(m_kTexBtn01, "Common/Button/Button03_Tex");
			
			m_kLabBtn01.gameObject.SetActive(true);
			m_kBtnSDK01.SetActive(true);
            m_bShowFxFlag = true;
			break;

        case RegionLanguage.Thailand:
            RenderUtility.LoadUITexture(m_kTexBtn01, "UI/Login/Agreement_Tex");
			m_kTexBtn01.MakePixelPerfect();
			m_kLabBtn01.gameObject.SetActive(false);
			m_kBtnSDK01.SetActive(true);
            m_bShowFxFlag = true;
			break;

		case RegionLanguage.English:
			RenderUtility.LoadUITexture(m_kTexBtn01, "Common/Button/Button03_Tex");
		
			m_kLabBtn01.gameObject.SetActive(true);
			m_kBtnSDK01.SetActive(true);

			RenderUtility.LoadUITexture(m_kTexBtn02, "Common/Button/Button03_Tex");
			
			m_kLabBtn02.gameObject.SetActive(true);
			m_kBtnSDK02.SetActive(true);

            m_bShowFxFlag = true;
			break;

		case RegionLanguage.SimpleChinese:
			RenderUtility.LoadUITexture(m_kTexBtn01, "Common/Button/Button03_Tex");
			m_kLabBtn01.gameObject.SetActive(true);
            // Shown only if the SDK offers a player center that contains logout, and only if the
            // server panel is not already open when this runs.
            m_kBtnSDK01.SetActive(m_bSDKHasPlayerCenterView && m_bSDKHasLogoutInPlayerCenterView && !m_kServerpanel.gameObject.activeSelf);

            m_bShowFxFlag = true;
			break;

        case RegionLanguage.Vietnam:
			RenderUtility.LoadUITexture(m_kTexBtn01, "Common/Button/Button03_Tex");
			m_kLabBtn01.gameObject.SetActive(true);
			m_kBtnSDK01.SetActive(true);

			RenderUtility.LoadUITexture(m_kTexBtn02, "Common/Button/Button03_Tex");
			m_kLabBtn02.gameObject.SetActive(true);
			m_kBtnSDK02.SetActive(true);
            m_bShowFxFlag = true;
            break;
    }



    //KakaoLogin
    if (CSVUtility.IsKakao())
    {
        m_kSDKBtnKakaoLogin.SetActive(true);
        m_kBtnRunningLogin = m_kSDKBtnKakaoLogin;
    }
    else
    {
        m_kSDKBtnKakaoLogin.SetActive(false);
    }
    //Line Login
    if (Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_LINE_GooglePlay)
    {
        m_kLineLogin.SetActive(true);
        m_kBtnRunningLogin = m_kLineLogin;
    }
    else
    {
        m_kLineLogin.SetActive(false);
    }
    // Subscribed once here, so OnBtnLogin fires for whichever single button was chosen above.
    if (m_kBtnRunningLogin != null)
        UIEventListener.Get(m_kBtnRunningLogin).onClick += this.OnBtnLogin;


    // Has to come after the switch, because it counts the buttons that were just activated.
    InitSDKBtnPos();
}

void InitSDKBtnPos()
{

    // Counts visible SDK buttons. With one, button 01 is centred at x 0; with two, 01 goes to x
    // -110 and 02 to x 140. Any other count leaves positions as set in the scene.
    int count = 0;
    if(m_kBtnSDK01.activeSelf)
        count++;
    if(m_kBtnSDK02.activeSelf)
        count++;
    if(m_kBtnSDK03.activeSelf)
        count++;
    if(count == 1)
    {
        m_kBtnSDK01.transform.localPosition = new Vector3(0,-272,-2);
        
    }    
    else if (count == 2)
    {
        m_kBtnSDK01.transform.localPosition = new Vector3(-110,-272,-2);
        m_kBtnSDK02.transform.localPosition = new Vector3(140,-272,-2);
    }
}

    void InitDebugBtn()
    {
        // Debug and command buttons exist only when SYSServerSystem reports a LAN connection;
        // otherwise both are hidden and no debug handlers are attached.
        if (SYSServerSystem.Instance().BeConnectLan == true)
        {
            m_kBtnDebug.SetActive(true);
            UIEventListener.Get(m_kNewCharacter).onClick += this.OnResetUserID;

            UIEventListener.Get(m_kBtnDebug).onClick += this.OnDebug;

            m_kBtnCommand.SetActive(true);
            bool bCommandHelpOn = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.CommandHelper_Flag, false);
            UILabel labName = m_kBtnCommand.GetComponentInChildren<UILabel>();
            if (labName != null)
                labName.text = bCommandHelpOn ? "Help off" : "Help on";
        }
        else
        {
            m_kBtnDebug.SetActive(false);
            m_kBtnCommand.SetActive(false);
        }
    }

	void OnDestroy()
	{
        // Stops the looping login track started in Start when this screen is destroyed.
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Login);
	}

    
    /// <summary>
    /// Per-frame logic for m_nPipeline 1. It differs from the default path: it also needs
    /// StatusCode != 0 before the agreement check, it always hides the logout button, it offers
    /// account recovery, and it never calls SYSLogin.Login on its own.
    /// </summary>
    void UpdateKakao()
    {
        
        if (!m_bShowAgree && Game.Instance().IsUTF8StringReady)
        {
            string sVersion = Singleton<SdkInterface>.Instance().Version;
            string sSDKVersion = Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_Version);
            if (Singleton<SdkInterface>.Instance().Data.StatusCode != 0 && Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Korean)
            {
                // The agreement reopens when the SDK version differs from the one OnLogin last
                // saved, or when none has been saved yet.
                if (sVersion != sSDKVersion || sSDKVersion == string.Empty)
                {
                    OnBtnSDK01(gameObject);
                }
            }
            // Written inside the one-shot block, so the version label is set once and never
            // refreshed.
            m_kVersionNum.text = ConstString.UI_Login_Version + sVersion;
            m_bShowAgree = true;

        }

        if (!m_bUTF8Ready && Game.Instance().IsUTF8StringReady == true && Singleton<SdkInterface>.Instance().Data.IsSdkLogined)
        {
            m_kAnnouncement = ResourceMgr.LoadUIResources("UI/UI_ANN_Prefab");
            m_bUTF8Ready = true;
        }

        // _IsLogin only checks for a non-empty SDK user id, and m_bLogin latches, so character
        // info is fetched once even if CharInfo is empty on that frame.
        if (_IsLogin() && m_bLogin == false)
        {
            if (!string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.CharInfo))
            {
                StartCoroutine(DownLoadCharInfo());
            }
            m_bLogin = true;
        }

        if (Game.Instance().IsInitialized == false)
        {
            
            // Default bar fill is the raw initialization fraction; the CR_Japanese branch then
            // overrides it.
            m_kProgress.fillAmount = Game.Instance().InitializationPercentage;

            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                if (Game.Instance().InitializationPercentage < HIGH_SPEED_PERCENTAGE)
                {
                    m_kProgress.fillAmount = HIGH_MOVE_SPEED * Game.Instance().InitializationPercentage;
                }
                else
                {
                    // Second segment of the curve, continuous with the first. For example,
                    // progress 0.15 gives 0.30 via the fast segment, 0.30 gives 0.12/0.7 + 0.3/0.7
                    // = 0.6, and 1.0 gives 0.4/0.7 + 0.3/0.7 = 1.0.
                    m_kProgress.fillAmount = (1.0f - 0.60f) / (1.0f - 0.30f) * Game.Instance().InitializationPercentage + (0.60f - 0.30f) / (1.0f - 0.30f);
                }

                // Stretches the effect horizontally so it tracks the filled width of the bar.
                m_kProgressFx.transform.localScale = new Vector3(m_kProgress.fillAmount, m_kProgressFx.transform.localScale.y, m_kProgressFx.transform.localScale.z);
            }

            m_kProgressLabel.text = Game.Instance().InitializationDesc;
            CheckDownLoadInfo();
            // A negative InitializationDescPercentage means no percentage is shown. Otherwise it
            // is rounded to a whole percent, e.g. 0.456 becomes 45.6, which rounds to 46 and is
            // shown as "46%".
            if (Game.Instance().InitializationDescPercentage >= 0.0f)
                m_kProgressLabel.text = Game.Instance().InitializationDesc + ((float)Mathf.RoundToInt(Game.Instance().InitializationDescPercentage * 100.0f)).ToString("0.##") + "%";

        }


        if (m_kBtnLogout != null && m_kBtnLogout.activeSelf == true)
        {
            m_kBtnLogout.SetActive(false);
        }


        //*********Kakao 回复用户走这个逻辑
        if (CSVUtility.IsKakao() && !m_bKakaoTryRecovery && Singleton<SdkInterface>.Instance().Data.StatusCode == 1)
        {
            m_bKakaoTryRecovery = true;
            Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_KAKAO_RECOVERY, OnSelectReqOk, OnSelectReqCancel);
        }


        //****Kakao 使用kakaoLogin显示逻辑
        if (Singleton<SdkInterface>.Instance().IsLogined() && m_kBtnRunningLogin && m_kBtnRunningLogin.activeSelf)
        {
            m_kBtnRunningLogin.SetActive(false);
        }
        else if (!Singleton<SdkInterface>.Instance().IsLogined() && m_kBtnRunningLogin && !m_kBtnRunningLogin.activeSelf)
        {
            m_kBtnRunningLogin.SetActive(true);
        }

        // The login button appears only after initialization and SDK login, and the talk panel is
        // told to end at the same moment.
        if (m_bInitialed == true && Singleton<SdkInterface>.Instance().IsLogined() == true && m_kBtnLogin.activeSelf == false)
        {
            m_kPanelTalk.SetEndFlag(true);
            m_kBtnLogin.SetActive(true);
        }
        else if (m_bInitialed == false || Singleton<SdkInterface>.Instance().IsLogined() == false)
        {
            if (m_kBtnLogin.activeSelf == true)
            {
                m_kBtnLogin.SetActive(false);
            }
        }

        // Runs after the button logic, so on the frame initialization completes the login button
        // first appears one frame later.
        if (Game.Instance().IsInitialized && !m_bInitialed)
        {
            m_bInitialed = true;
            Initialized();
        }

    }

    void OnSelectReqOk()
    {
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.KlKakaoRecoveryUserInfo);
    }

    void OnSelectReqCancel()
    {
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.KlKakaoUnRegister);
    }
	// Update is called once per frame
	void Update () 
    {
        // m_nPipeline is fixed in Start, so a given screen runs only one of the two paths for its
        // whole life.
        if(m_nPipeline == 1)
        {
            UpdateKakao();
        }
        else
        {
                if (m_bUTF8Ready == false && Game.Instance().IsUTF8StringReady == true)
        {

            string sVersion = Singleton<SdkInterface>.Instance().Version;
            string sSDKVersion = Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_Version);
            // Unlike UpdateKakao, this path checks the agreement for CR_Japanese as well as Korean
            // and does not look at StatusCode.
            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Korean || Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                if (sVersion != sSDKVersion || sSDKVersion == string.Empty)
                {
                    OnBtnSDK01(gameObject);
                }
            }
            
            GameObject announcement = ResourceMgr.LoadUIResources("UI/UI_ANN_Prefab");

            m_kVersionNum.text = ConstString.UI_Login_Version + sVersion;
            m_bUTF8Ready = true;

        }

        if (_IsLogin() && m_bLogin == false)
        {
            if (!string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.CharInfo))
            {
                StartCoroutine(DownLoadCharInfo());
            }
            m_bLogin = true;
        }

        // The logout button shows only while the SDK supports logout and a user is logged in, and
        // this is re-evaluated every frame.
        if (Singleton<SdkInterface>.Instance().HasLogout() && Singleton<SdkInterface>.Instance().IsLogined())
        {
            m_kBtnLogout.SetActive(true);
        }
        else
        {
            m_kBtnLogout.SetActive(false);
        }

        if (Game.Instance().IsInitialized == false)
        {
            m_kProgress.fillAmount = Game.Instance().InitializationPercentage;

            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                if (Game.Instance().InitializationPercentage < HIGH_SPEED_PERCENTAGE)
                {
                    m_kProgress.fillAmount = HIGH_MOVE_SPEED * Game.Instance().InitializationPercentage;
                }
                else
                {
                    m_kProgress.fillAmount = (1.0f - 0.60f) / (1.0f - 0.30f) * Game.Instance().InitializationPercentage + (0.60f - 0.30f) / (1.0f - 0.30f);
                }

                m_kProgressFx.transform.localScale = new Vector3(m_kProgress.fillAmount, m_kProgressFx.transform.localScale.y, m_kProgressFx.transform.localScale.z);
            }

            m_kProgressLabel.text = Game.Instance().InitializationDesc;
            CheckDownLoadInfo();
            if (Game.Instance().InitializationDescPercentage >= 0.0f)
                m_kProgressLabel.text = Game.Instance().InitializationDesc + ((float)Mathf.RoundToInt(Game.Instance().InitializationDescPercentage * 100.0f)).ToString("0.##") + "%";

        }
        else
        {
            // Initialized sets m_bInitialed itself, so this branch calls it only once.
            if (m_bInitialed == false)
            {
                Initialized();
            }

            // Logs in automatically whenever the SDK is logged in and SYSLogin still reports
            // NeedToLogin, without waiting for the login button.
            if (Singleton<SdkInterface>.Instance().IsLogined() && Singleton<SYSLogin>.Instance().NeedToLogin)
            {
                Singleton<SYSLogin>.Instance().Login(0);
            }
        }


    }
        
    }

    public void StartTalk()
    {
        m_kPanelTalk.StartTalk();
    }

    /// <summary>
    /// Ends loading: hides the bar, shows the button group, applies m_bShowFxFlag (except for the
    /// iOS_HmSdg and Japanese cases), picks the default server and starts the loading-time log
    /// upload.
    /// </summary>
    void Initialized()
    {
        m_bInitialed = true;
        m_kProgressBarRoot.SetActive(false);
        m_kBtns.SetActive(true);

        m_kPanelTalk.SetEndFlag(true);

        if (Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.iOS_HmSdg || Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Japanese)
        {
            m_kFxList.SetActive(false);
        }
        else
        {
            m_kFxList.SetActive(m_bShowFxFlag);
        }
        m_kServerSelect.SetDefaultServer();
        ShowBtnServer(true);

        StartCoroutine(SendLogToPHP(EClientLogType.ECLT_LoadingTime));
    }

    public void ShowBtnServer(bool flag)
    {
        m_kBtnSelectServer.SetActive(flag);
    }

 

    /// <summary>
    /// Order matters here: the debug UID is read first, maintenance is checked before anything is
    /// saved, and the version is stored so the agreement check will not reopen it until the SDK
    /// version changes.
    /// </summary>
    void OnLogin(GameObject go)
    {
        // 没有到初始.就return
        if (m_bInitialed == false)
            return;

        setUIDFromDebugPabel();

        Dictionary<string, int> stateMaps = SYSServerSystem.Instance().GetServerState();
        ConnectInfo cinfo = SYSServerSystem.Instance().GetSelectConnectInfo();

        // Server state is keyed by the game server id as a string; a server id missing from the
        // map counts as not under maintenance.
        if (stateMaps.ContainsKey(cinfo.m_iGameServerID.ToString()) && stateMaps[cinfo.m_iGameServerID.ToString()] == (int)ServiceState.Maintance)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.NetMantainance);
            return;
        }

        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForEvent(2, 0, 15);

        String version = Singleton<SdkInterface>.Instance().Version;
        Singleton<ConfigSystem>.Instance().SetString(ConfigSystem.ConfigType.Account_Version, version);

        // check the track...
        if (Singleton<ConfigSystem>.Instance().isFirstTrack(SdkExtensionMethod.TrackUserStart))
        {
            Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.TrackUserStart);
            Singleton<ConfigSystem>.Instance().SetValuesAfterTrack(SdkExtensionMethod.TrackUserStart);
        }

        Singleton<SYSLogin>.Instance().Login(0);
    }

    void OnLogout(GameObject go)
    {
        if (Singleton<SdkInterface>.Instance().IsLogined())
            Singleton<SdkInterface>.Instance().Logout();
    }

    /// <summary>
    /// Selects the connection whose name equals the chosen item; if several share that name, the
    /// last match in the list wins, because the loop does not stop early.
    /// </summary>
    void OnSelectionChange(string selectedItemName)
    {
        Debug.Log("OnSelect" + selectedItemName);
        List<ConnectInfo> listNewWork = SYSServerSystem.Instance().GetNewConnectList();

        for (int i = 0; i < listNewWork.Count; ++i)
        {
            ConnectInfo TempConnectInfo = listNewWork[i];
            if (selectedItemName == TempConnectInfo.m_strConnectName)
                SYSServerSystem.Instance().SetSelectConnectInfo(i);

        }

    }

    // 因某渠道kakaoT的需求
    public void OnChooseServerClick(bool bActive)
    {
        // On the SelteNor_Kakao_GooglePlay channel the login button cannot be toggled from server
        // selection until the SDK is logged in.
        if (Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.SelteNor_Kakao_GooglePlay || Singleton<SdkInterface>.Instance().Data.IsSdkLogined)
        {
            m_kBtnLogin.SetActive(bActive);
        }
    }

    bool _IsLogin()
    {
        string sSdkUId = Singleton<SdkInterface>.Instance().Data.SdkUId;

        if (sSdkUId == null || sSdkUId.Length < 1)
            return false;

        return true;
    }


    private void OnShowServerList(GameObject kGo)
    {
        ShowBtnServer(false);

        m_kServerSelect.InitUI();
    }

    private void OnCommand(GameObject kGo)
    {
        // Flips the stored flag. The help log is opened only when help goes from off to on, and
        // the label is set to the next action, e.g. turning help on makes it read "Help off".
        bool bCommandHelpOn = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.CommandHelper_Flag, false);
        Singleton<ConfigSystem>.Instance().SetBool(ConfigSystem.ConfigType.CommandHelper_Flag, !bCommandHelpOn);

        if (!bCommandHelpOn)
        {
            Game.Instance().OpenHelperLog();
        }

        UILabel labName = m_kBtnCommand.GetComponentInChildren<UILabel>();
        if (labName != null)
            labName.text = bCommandHelpOn ? "Help on" : "Help off";

        // Closes the debug panel after a command toggle; OnDebug reopens it.
        m_kPanelDebug.SetActive(false);
    }

    void CheckDownLoadInfo()
    {
        int nTempFileCount = Game.Instance().LoadFileCount;
        // Reports progress at every multiple of ten files. For example, a count of 20 logs "2". A
        // count of 0 is never logged because it is not above the stored 0, and a multiple skipped
        // between frames (29 then 31) is never logged.
        if (nTempFileCount % 10 == 0 && m_nLoadFileCount < nTempFileCount)
        {
            m_nLoadFileCount = nTempFileCount;
            SYSInfoSystem.Instance().AddClientLog(EClientLogType.ECLT_DownLoad, (nTempFileCount / 10).ToString());
            StartCoroutine(SendLogToPHP(EClientLogType.ECLT_DownLoad));
        }
    }

    IEnumerator DownLoadCharInfo()
    {
        int nSDKType = (int)Singleton<SdkInterface>.Instance().Data.SdkType;
        string strSDKUid = Singleton<SdkInterface>.Instance().Data.SdkUId;
        string strSDKCharInfo = Singleton<SdkInterface>.Instance().Data.CharInfo;

        // CharInfo is used as a URL prefix that the SDK type number and an account query parameter
        // are appended to, so it must end in a way that accepts that suffix.
        string url = strSDKCharInfo + (nSDKType).ToString() + "&account=" + strSDKUid;

        WWW www = new WWW(url);
        yield return www;
        string content = www.text;
        // An empty response ends the coroutine without touching the server list.
        if (content == string.Empty)
        {
            yield break;
        }

        Dictionary<string, string> tmpCharInfo = new Dictionary<string, string>();
        tmpCharInfo = LitJson.JsonMapper.ToObject<Dictionary<string, string>>(content);

        if (tmpCharInfo != null)
        {
            foreach (KeyValuePair<string, string> kPair in tmpCharInfo)
            {
                m_charInfo[kPair.Key] = kPair.Value;
            }
        }

        // Called even if the JSON mapped to null, in which case the server list gets the info
        // merged so far.
        m_kServerSelect.InitCharInfo(m_charInfo);
    }

    IEnumerator SendLogToPHP(EClientLogType eType)
    {
        string url = SYSInfoSystem.Instance().GetClientLogURL(eType);
        if (url != null && url != string.Empty)
        {
            // Spaces are replaced with '*' before the request; the response is awaited but not
            // read.
            url = url.Replace(" ", "*");
            WWW www = new WWW(url);
            yield return www;
        }
    }

    void OnDebug(GameObject kGo)
    {
        m_kPanelDebug.SetActive(true);
        UILabel labCommand = m_kBtnCommand.GetComponentInChildren<UILabel>();
        if (labCommand != null)
        {
            bool bCommandHelpOn = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.CommandHelper_Flag, false);
            // Refreshes the command label from the stored flag, using the same next-action wording
            // as InitDebugBtn.
            labCommand.text = bCommandHelpOn ? "Help off" : "Help on";
        }
    }

	void genRandomDeviceID()
	{
		Singleton<ConfigSystem>.Instance().SetString(ConfigSystem.ConfigType.Account_MacID,string.Empty);
	}
	
	string getDeviceID()
	{
		// If no device id is stored, genRandomDeviceID runs before the stored value is read again
		// and returned.
		if ( Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_DeviceID).Length <1)
		{
			genRandomDeviceID();
		}
		return Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_DeviceID);
	}
	
	void OnResetUserID(GameObject kGo)
	{
		genRandomDeviceID();
	}
	
	void setUIDFromDebugPabel()
	{
            // Expects a child at "input/inputValue" carrying a UILabel. int.TryParse assigns 0 to
            // its out argument when parsing fails, so an empty or non-numeric field sets m_iUID to
            // 0.
            string sUID = m_kPanelDebug.transform.Find("input/inputValue").GetComponent<UILabel>().text;
            int.TryParse(sUID, out Game.Instance().m_iUID);
	}

    void OnBtnSDK01(GameObject kGo)
    {

        // Action of the first SDK button per language. Korean and both Japanese variants open the
        // agreement dialog with their own agreement type; the rest call SDK methods. The same
        // method runs automatically from the update paths when the agreement check fires.
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
           
            case RegionLanguage.Korean:
                GameObject TempAgreement = ResourceMgr.LoadUIResources("UI/UI_AGREEMENT_Prefab");
                // The prefab load may return null; the dialog is then skipped silently.
                if (TempAgreement == null)
                {
                    return;

                }
                TempAgreement.GetComponent<UIAgreement>().OnSelectAgreementType(EAgreementType.EAT_Korea);
                break;

            case RegionLanguage.Japanese: 
            case RegionLanguage.CR_Japanese:
            GameObject TempAgreementJap = ResourceMgr.LoadUIResources("UI/UI_AGREEMENT_Prefab");
                if (TempAgreementJap == null)
                {
                    return;

                }
                TempAgreementJap.GetComponent<UIAgreement>().OnSelectAgreementType(EAgreementType.EAT_Japan);
                break;
                

            case RegionLanguage.TraditionalChinese:
                Singleton<SdkInterface>.Instance().DoSomething3();
                break;

            case RegionLanguage.Thailand:
                Singleton<SdkInterface>.Instance().DoSomething5();
                break;

            case RegionLanguage.English:
                Singleton<SdkInterface>.Instance().DoSomething1();
                break;

            case RegionLanguage.SimpleChinese:
                    // Uses the same two capability flags that made this button visible in
                    // InitSDKUI.
                    if (m_bSDKHasPlayerCenterView && m_bSDKHasLogoutInPlayerCenterView)
                    {
                         Singleton<SdkInterface>.Instance().ShowPlayerCenterView();
                    }
                break;

            case RegionLanguage.Vietnam:
                Singleton<SdkInterface>.Instance().DoSomething2();
                break;

        }
    }

    void OnBtnSDK02(GameObject kGo)
    {

        // Action of the second SDK button per language. The Japanese variants open the inheritance
        // input UI and TraditionalChinese opens a fixed web page. Thailand does nothing, and
        // SimpleChinese has no case because InitSDKUI never shows this button for it.
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            
            case RegionLanguage.Korean:
                Singleton<SdkInterface>.Instance().DoSomething3();
             break;
            
            case RegionLanguage.Japanese:
            case RegionLanguage.CR_Japanese:
            GameObject TempAgreementInherit = ResourceMgr.LoadUIResources("UI/UI_Inherit_Input_Prefab");
                break;

            case RegionLanguage.TraditionalChinese:
                Application.OpenURL("https://www.facebook.com/examplegamepage?fref=ts");
                break;

            case RegionLanguage.Thailand:
                break;

            case RegionLanguage.English:
                Singleton<SdkInterface>.Instance().DoSomething2();
                break;

            case RegionLanguage.Vietnam:
                Singleton<SdkInterface>.Instance().DoSomething3();
                break;

        }
    }


    private void OnBtnLogin(GameObject go)
    {
        // Handler for the channel login button chosen in InitSDKUI; it reopens the SDK login view.
        Singleton<SdkInterface>.Instance().ShowLoginView();
    }

}
