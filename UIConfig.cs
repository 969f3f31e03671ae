/*
 * Runs the settings panel: three quality choices, a sound switch, an optional video-recorder
 * toggle, six SDK-supplied buttons and two Google buttons. Start adjusts captions and layout for
 * one Japanese region, wires the click handlers, sets each button's visibility from SdkInterface
 * and feature checks, then calls _RefreshUI. Each setting handler first changes QualityManager or
 * ConfigSystem and then calls _RefreshUI, which redraws sprites and labels from those stores and
 * applies the volume and toolbar state. Update keeps the achievement button's background in step
 * with Google service availability.
 */
using UnityEngine;

public class UIConfig : MonoBehaviour
{
    #region 生成检测
    public GameObject m_kExitBtn;
    public GameObject m_kGameEffectLow;
    public GameObject m_kGameEffectNormal;
    public GameObject m_kGameEffectHigh;
    public UISprite m_kEffectLowSprite;
    public UISprite m_kEffectNormalSprite;
    public UISprite m_kEffectHighSprite;
    public GameObject m_kGameMusic;
    public UISprite m_kGameMusicSprite;
    public UILabel _musicConfig;
    public GameObject m_kAipai;
    public GameObject m_kAipaiToggle;
    public UISprite m_kAipaiSprite;
    public UILabel _aipai;
    public GameObject m_kOld;
    public GameObject m_kSDKSetting;

    public GameObject m_kBtnDoSomething1;
    public GameObject m_kBtnDoSomething2;
    public GameObject m_kBtnDoSomething3;
    public GameObject m_kBtnDoSomething4;
    public GameObject m_kBtnDoSomething5;
    public GameObject m_kBtnDoSomething6;
    public GameObject m_kBtnGoogleLogin;
    public GameObject m_kBtnGoogleAchievement;
    /// <summary>
    /// SPOT_* sprites mark the chosen quality option; BTN_* sprites draw the on and off switches.
    /// </summary>
    private const string SPOT_ENABLE = "ChooseButton01_Atlas";
    private const string SPOT_DISABLE = "ChooseButton02_Atlas";
    private const string BTN_ENABLE = "SwitchButton01_Atlas";
    private const string BTN_DISABLE = "SwitchButton02_Atlas";
    public UITexture m_kBtnAchievementBgEnable;
    public UITexture m_kBtnAchievementBgDisable;
    public GameObject m_kAnimationPanel;
    #endregion
    /// <summary>
    /// Volume saved when sound is switched off and restored by _RefreshMusic when it is switched
    /// on; starts at full volume.
    /// </summary>
    private float _lastVolume = 1f;

    void Start()
    {
        #region 生成产出
        RegionLanguage lang = Singleton<SdkInterface>.Instance().Data.Language;
        // In the CR_Japanese region, the first two buttons get fixed Japanese captions and button
        // 2 swaps places with button 6.
        if (lang == RegionLanguage.CR_Japanese)
        {
            m_kBtnDoSomething1.GetComponentInChildren<UILabel>().text = "資金決済法に基づく表示";
            m_kBtnDoSomething2.GetComponentInChildren<UILabel>().text = "プライバシーポリシー";
            //交换
            Vector3 pos = m_kBtnDoSomething2.transform.localPosition;
            m_kBtnDoSomething2.transform.localPosition = m_kBtnDoSomething6.transform.localPosition;
            m_kBtnDoSomething6.transform.localPosition = pos;
        }
        // Both Google buttons start hidden and are shown again below only if the SDK reports the
        // service.
        if (m_kBtnGoogleLogin != null)
            m_kBtnGoogleLogin.SetActive(false);
        if (m_kBtnGoogleAchievement != null)
            m_kBtnGoogleAchievement.SetActive(false);
        UIEventListener.Get(m_kExitBtn).onClick += OnExit;
        UIEventListener.Get(m_kGameEffectLow).onClick += OnQualityChange;
        UIEventListener.Get(m_kGameEffectNormal).onClick += OnQualityChange;
        UIEventListener.Get(m_kGameEffectHigh).onClick += OnQualityChange;
        UIEventListener.Get(m_kGameMusic).onClick += OnGameMusic;

        // The toggle handler is bound only when the recorder group exists; _RefreshAipai makes
        // the same check.
        if (m_kAipai != null)
        {
            UIEventListener.Get(m_kAipaiToggle).onClick += OnAipaiToggle;
        }

        UIEventListener.Get(m_kBtnDoSomething1).onClick += OnDoSomething1;
        UIEventListener.Get(m_kBtnDoSomething2).onClick += OnDoSomething2;
        UIEventListener.Get(m_kBtnDoSomething3).onClick += OnDoSomething3;
        UIEventListener.Get(m_kBtnDoSomething4).onClick += OnDoSomething4;
        UIEventListener.Get(m_kBtnDoSomething5).onClick += OnDoSomething5;
        UIEventListener.Get(m_kBtnDoSomething6).onClick += OnDoSomething6;
        m_kBtnDoSomething1.SetActive(Singleton<SdkInterface>.Instance().HasDoSomething1());
        m_kBtnDoSomething2.SetActive(Singleton<SdkInterface>.Instance().HasDoSomething2());
        m_kBtnDoSomething3.SetActive(Singleton<SdkInterface>.Instance().HasDoSomething3());
        m_kBtnDoSomething4.SetActive(Singleton<SdkInterface>.Instance().HasDoSomething4());
        // In CR_Japanese, button 5 also needs feature 1001 to be opened.
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kBtnDoSomething5.SetActive(
                SYSInfoSystem.Instance().IsOpened(1001)
                        && Singleton<SdkInterface>.Instance().HasDoSomething5());
        }
        else
        {
            m_kBtnDoSomething5.SetActive(Singleton<SdkInterface>.Instance().HasDoSomething5());
        }
        // Button 6 needs both SDK support and feature 1003.
        m_kBtnDoSomething6.SetActive(Singleton<SdkInterface>.Instance().HasDoSomething6() && SYSInfoSystem.Instance().IsOpened(1003));
        if (m_kBtnGoogleLogin != null)
        {
            UIEventListener.Get(m_kBtnGoogleLogin).onClick += OnGoogleLogin;
            // The login button needs the Google service and a channel that passes CheckGoolge.
            m_kBtnGoogleLogin.SetActive(
                Singleton<SdkInterface>.Instance().CallSdkMethodReturnBool(SdkExtensionMethod.HasGoogleService)
                    && CheckGoolge()
            );
        }
        if (m_kBtnGoogleAchievement != null)
        {
            UIEventListener.Get(m_kBtnGoogleAchievement).onClick += OnOpenAchievement;
            m_kBtnGoogleAchievement.SetActive(
                Singleton<SdkInterface>.Instance().CallSdkMethodReturnBool(SdkExtensionMethod.HasGoogleService)
            );
        }
        // Runs after wiring so the sprites match the saved settings and the recorder toolbar is
        // shown or hidden to match.
        _RefreshUI();

        //kakao
        if (CSVUtility.IsKakao())
        {
            m_kOld.gameObject.SetActive(false);
            GameObject obj = ResourceMgr.LoadUIResources("UI/UI_KAKAOCONFIG_Prefab");
            UIManager.AddChild(m_kSDKSetting, obj);
        }
        else
        {
            m_kOld.gameObject.SetActive(true);
        }
        #endregion
    }

    /// <summary>
    /// Routes a return action to the same close path as the exit button.
    /// </summary>
    private void OnReturn()
    {
        OnExit(null);
    }

    void Update()
    {
        #region 生成检测
        // Checked every frame: for channels that pass CheckGoolge, the background follows
        // IsGoogleServiceAvailable; any other channel with the Google service always gets the
        // enabled background.
        if (Singleton<SdkInterface>.Instance().CallSdkMethodReturnBool(SdkExtensionMethod.HasGoogleService))
        {
            if (CheckGoolge())
            {
                if (Singleton<SdkInterface>.Instance().CallSdkMethodReturnBool(SdkExtensionMethod.IsGoogleServiceAvailable))
                {
                    m_kBtnAchievementBgEnable.gameObject.SetActive(true);
                    m_kBtnAchievementBgDisable.gameObject.SetActive(false);
                }
                else
                {
                    m_kBtnAchievementBgEnable.gameObject.SetActive(false);
                    m_kBtnAchievementBgDisable.gameObject.SetActive(true);
                }
            }
            else
            {
                m_kBtnAchievementBgEnable.gameObject.SetActive(true);
                m_kBtnAchievementBgDisable.gameObject.SetActive(false);
            }
        }
        #endregion
    }

    #region 生成产出
    /// <summary>
    /// Plays the panel animation backwards and closes the panel 0.3 later through Invoke, which
    /// finds CloseUI by name.
    /// </summary>
    void OnExit(GameObject kGo)
    {
        Invoke("CloseUI", 0.3f);
        ResourceMgr.ReplayAnimatioinBackwards(m_kAnimationPanel, 1.5f);
    }
    void CloseUI()
    {
        Singleton<UIManager>.Instance().CloseConfigUI();
    }
    /// <summary>
    /// Shared by all three quality buttons; the sender picks the level, and any other sender only
    /// redraws.
    /// </summary>
    void OnQualityChange(GameObject kGo)
    {
        if (kGo == m_kGameEffectLow)
        {
            Singleton<QualityManager>.Instance().SetQualityLevel(QualityLevel.Low);
        }
        else if (kGo == m_kGameEffectNormal)
        {
            Singleton<QualityManager>.Instance().SetQualityLevel(QualityLevel.Medium);
        }
        else if (kGo == m_kGameEffectHigh)
        {
            Singleton<QualityManager>.Instance().SetQualityLevel(QualityLevel.High);
        }
        _RefreshUI();
    }

    void OnAipaiToggle(GameObject go)
    {
        // The default is false; the stored value is flipped and saved before the redraw.
        bool open = !Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.Toggle_Aipai, false);
        Singleton<ConfigSystem>.Instance().SetBool(ConfigSystem.ConfigType.Toggle_Aipai, open);
        _RefreshUI();
    }

    void OnGameMusic(GameObject kGo)
    {
        // The default is true. The volume is saved before _RefreshUI sets it to 0; after the
        // redraw the saved value would be 0.
        bool open = !Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.Effect_SoundSwitch, true);
        Singleton<ConfigSystem>.Instance().SetBool(ConfigSystem.ConfigType.Effect_SoundSwitch, open);

        if (open == false)
        {
            _lastVolume = AudioListener.volume;
        }
        _RefreshUI();
    }

    /// <summary>
    /// Japanese opens the shop-law help, CR_Japanese opens the settlement-law help, and every other
    /// language passes the action to the SDK.
    /// </summary>
    void OnDoSomething1(GameObject go)
    {
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.Japanese:
                {
                    OnShopHelp(UIHelp.HelpItem.HI_ShopLaw);
                    break;
                }
            case RegionLanguage.CR_Japanese:
                {
                    OnShopHelp(UIHelp.HelpItem.HI_SettlementLaw);
                    break;
                }
            default:
                {
                    Singleton<SdkInterface>.Instance().DoSomething1();
                    break;
                }
        }
    }

    void OnDoSomething2(GameObject go)
    {
        RegionLanguage lang = Singleton<SdkInterface>.Instance().Data.Language;
        // In CR_Japanese this button opens the privacy-policy help instead of the SDK action.
        if (lang == RegionLanguage.CR_Japanese)
        {
            OnShopHelp(UIHelp.HelpItem.HI_PrivacyPolicy);
        }
        else
        {
            Singleton<SdkInterface>.Instance().DoSomething2();
        }
    }

    void OnDoSomething3(GameObject go)
    {
        Singleton<SdkInterface>.Instance().DoSomething3();
    }

    void OnDoSomething4(GameObject go)
    {
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            // Both Japanese regions open the inherit-settings screen and close this panel; other
            // languages use the SDK action.
            case RegionLanguage.Japanese:
            case RegionLanguage.CR_Japanese:
                {
                    Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Inherit_Set);
                    OnExit(null);
                    break;
                }
            default:
                {
                    Singleton<SdkInterface>.Instance().DoSomething4();
                    break;
                }
        }
    }

    void OnDoSomething5(GameObject go)
    {
        Singleton<SdkInterface>.Instance().DoSomething5();
    }

    void OnDoSomething6(GameObject go)
    {
        Singleton<SdkInterface>.Instance().DoSomething6();
    }

    void OnGoogleLogin(GameObject kGo)
    {
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.GooglePlusLogin);
    }

    void OnOpenAchievement(GameObject kGo)
    {
        // The achievements view opens only while the service reports itself available; otherwise
        // the click does nothing.
        if (Singleton<SdkInterface>.Instance().CallSdkMethodReturnBool(SdkExtensionMethod.IsGoogleServiceAvailable))
        {
            Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.DisplayAchievement);
        }
    }

    void _RefreshUI()
    {
        QualityLevel qualityLevel = Singleton<QualityManager>.Instance().GetQualityLevel();
        // Exactly one of the three spots shows SPOT_ENABLE, the one for the current quality level.
        m_kEffectLowSprite.spriteName = qualityLevel != QualityLevel.Low ? SPOT_DISABLE : SPOT_ENABLE;
        m_kEffectNormalSprite.spriteName = qualityLevel != QualityLevel.Medium ? SPOT_DISABLE : SPOT_ENABLE;
        m_kEffectHighSprite.spriteName = qualityLevel != QualityLevel.High ? SPOT_DISABLE : SPOT_ENABLE;

        _RefreshAipai();

        _RefreshMusic();
    }

    void _RefreshAipai()
    {
        // With a recorder, the toggle group shows the saved state and the toolbar is shown or
        // hidden to match, even if m_kAipai is absent. Without one, only the group is hidden.
        if (Singleton<SdkInterface>.Instance().HasVideoRecorder())
        {
            bool open = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.Toggle_Aipai, false);
            if (m_kAipai != null)
            {
                m_kAipai.SetActive(true);
                m_kAipaiSprite.spriteName = open == false ? BTN_DISABLE : BTN_ENABLE;
                _aipai.text = open == false ? ConstString.Close : ConstString.Open;
            }

            if (open)
            {
                Singleton<SdkInterface>.Instance().ShowAipaiToolbar();
            }
            else
            {
                Singleton<SdkInterface>.Instance().HideAipaiToolbar();
            }
        }
        else
        {
            if (m_kAipai != null)
                m_kAipai.SetActive(false);
        }
    }

    void _RefreshMusic()
    {
        bool open = Singleton<ConfigSystem>.Instance().GetBool(ConfigSystem.ConfigType.Effect_SoundSwitch, true);
        m_kGameMusicSprite.spriteName = open == false ? BTN_DISABLE : BTN_ENABLE;
        _musicConfig.text = open == false ? ConstString.Close : ConstString.Open;
        // Sound off sets the volume to 0; sound on restores _lastVolume.
        AudioListener.volume = open == false ? 0f : _lastVolume;
    }

    void OnShopHelp(UIHelp.HelpItem itemType)
    {
        // ShowHelpUI may return null, in which case nothing is moved; otherwise the help object is
        // shifted by -2.5 on local z.
        GameObject helpobj = Singleton<UIManager>.Instance().ShowHelpUI(itemType);
        if (helpobj != null)
        {
            helpobj.transform.localPosition += new Vector3(0, 0, -2.5f);
        }
    }
    private bool CheckGoolge()
    {
        // Returns true for every channel except the four listed.
        if (Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.SelteNor_Thailand_GooglePlay
            && Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.SelteNor_Thailand_ThirdParty
            && Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.SelteNor_English_ThirdParty
            && Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.SelteNor_English_GooglePlay)
            return true;
        return false;
    }
    #endregion
}
