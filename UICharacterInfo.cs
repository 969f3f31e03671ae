/*
 * Shows the player profile window: name, card count and collection percentage, power, arena rank,
 * levels of three soldier types, a friend id and a "can be challenged" switch. Init rebuilds an
 * array of label texts indexed by the info enum, and Start and Update copy them into the matching
 * labels. Update re-runs this whenever PlayerData's user dirty flag changes. The window also
 * handles renaming, with local checks on characters, length and sensitive words, then a
 * confirmation dialog and a money check before the change-name event is sent.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class UICharacterInfo : MonoBehaviour
{
	/// <summary>
	/// Slot order for the parallel text and label arrays; info_Count sizes both arrays.
	/// </summary>
	enum info
	{
		info_playername,
		info_cardcount,
		info_cardcollect,

		info_fightStrength,
		info_athlete,

		info_gong,
		info_qiang,
		info_qi,

		info_challengeDisable,
		info_FriendID,
		info_Count
	}
	public UILabel m_kCardCount;
	public UILabel m_kCollectPercent;
	public UILabel m_kFightLevel;
	public UILabel m_kFightStrength;
	public UILabel m_kAthleteLevel;
	public UILabel m_kPlayerName;




	public UILabel m_kDebugInfo;

	public UILabel m_kQiang;
	public UILabel m_kGong;
	public UILabel m_kQi;
    public UILabel m_kChallengeDisableLabel;
    public UILabel m_kLabFrinedID;
	public GameObject m_kChallengeDisableToggle;
	public UILabel m_kChallengeDisableToggleLabel;
	public UISprite m_kChallengeDisableToggleSprite;
	/// <summary>
	/// Sprite names for the challenge switch's on and off states.
	/// </summary>
	private const string Toggle_ON = "SwitchButton01_Atlas";
	private const string Toggle_OFF = "SwitchButton02_Atlas";

	/// <summary>
	/// Text per info slot, kept separate from the labels so a refresh can fill texts first and copy
	/// them afterwards.
	/// </summary>
	private string[] BaseCharInfo = new string[(int)info.info_Count];
	private UILabel[] InfoLabels = new UILabel[(int)info.info_Count];
	public GameObject m_kBtnClose;
	public GameObject m_kBtnChangeName;
	public GameObject m_kBtnRandomName;
	public GameObject m_kChangeNewName;

	public GameObject m_kBtnShut;
	public GameObject m_kConfirm;
	public GameObject m_kAnimationPanel;
	private int m_nCharSelected;
	void Start()
	{
		Init();
		// Init must finish before this loop; if Init returns early, unset label slots stay null
		// and this loop skips them.
		for (int i = 0; i < (int)info.info_Count; ++i)
		{
			if (InfoLabels[i] != null)
			{
				InfoLabels[i].text = BaseCharInfo[i];
			}
		}
        UIEventListener.Get(m_kBtnClose.gameObject).onClick += OnBtnClose;
        UIEventListener.Get(m_kBtnChangeName).onClick += OnBtnChangeName;

        // For Japanese and Korean the random-name button is hidden and gets no click handler;
        // every other language wires it here, even if Init hides it again.
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.Japanese:
            case RegionLanguage.Korean:
                {
                    m_kBtnRandomName.SetActive(false);
                }
                break;
            default:
                {
                    m_kBtnRandomName.SetActive(true);
                    UIEventListener.Get(m_kBtnRandomName).onClick += OnBtnRandomName;
                }
                break;
        }

        UIEventListener.Get(m_kConfirm).onClick += OnClickBtn;

        UIEventListener.Get(m_kBtnShut).onClick += OnBtnShut;

        UIEventListener.Get(m_kChallengeDisableToggle).onClick += OnChanllengeToggle;
		m_kChangeNewName.gameObject.SetActive(false);
        // Taken after the first Init so Update does not rebuild again on its first frame.
        m_iDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_User);

		//连的是否是局域网
		if(SYSServerSystem.Instance().BeConnectLan)
		{
			// Version ids are shown only when the server connection is flagged as a LAN one.
			m_kDebugInfo.text = "DebugInfo: CRID-" + SYSInfoSystem.Instance().m_strClinetVersion + " SRID-" + SYSInfoSystem.Instance().m_strServerCsvVersion + " SID-" + SYSInfoSystem.Instance().m_strServerVersion;
			m_kDebugInfo.gameObject.SetActive(true);
		}
		else
		{
			m_kDebugInfo.gameObject.SetActive(false);
		}
    }
    private int m_iDirtyFlag;
    void Update()
    {
        int flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_User);
        if (m_iDirtyFlag != flag)
        {
            Init();
            for (int i = 0; i < (int)info.info_Count; ++i)
            {
                if (InfoLabels[i] != null)
                {
                    InfoLabels[i].text = BaseCharInfo[i];
                }
            }
            m_iDirtyFlag = flag;
        }
    }
	enum NameError
	{
		NE_Short,
		NE_Long,
		NE_SensitiveWord,
		NE_Count
	};
	void Init()
	{
		// The rename button's visibility follows the feature check with id 1004 on every refresh.
		m_kBtnChangeName.SetActive(SYSInfoSystem.Instance().IsOpened(1004));
        // Japanese, Korean and CR_Japanese leave the random-name button as Start left it; Thailand
        // hides it; any other language shows it.
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.Japanese:
            case RegionLanguage.Korean:
            case RegionLanguage.CR_Japanese:
                break;
            case RegionLanguage.Thailand:
                {
                    m_kBtnRandomName.SetActive(false);
                }
                break;
            default:
                {
                    m_kBtnRandomName.SetActive(true);
                }
                break;
        }
    
		BaseCharInfo[(int)info.info_playername] = "[fedc6f]" + ConstString.UI_CupTeam_Name + " : [-]" + PlayerData.Instance().GetPlayerName();
		InfoLabels[(int)info.info_playername] = m_kPlayerName;

		BaseCharInfo[(int)info.info_cardcount] = ConstString.CharInfContent14 + Singleton<SYSCardSystem>.Instance().CollectCount() + ConstString.Piece;
		InfoLabels[(int)info.info_cardcount] = m_kCardCount;

		// The collection fraction is shown as a percentage with two decimals: 0.4567 appears as
		// 45.67%.
		BaseCharInfo[(int)info.info_cardcollect] = ConstString.CharInfContent16 + (Singleton<SYSCardSystem>.Instance().GetCardCollectPercent() * 100).ToString("f2") + "%";
		InfoLabels[(int)info.info_cardcollect] = m_kCollectPercent;

		BaseCharInfo[(int)info.info_fightStrength] = ConstString.CharInfContent15 + PlayerData.Instance().GetReservedInt32Value(0).ToString();
		InfoLabels[(int)info.info_fightStrength] = m_kFightStrength;	

		int zhanliLevel = SYSInfoSystem.Instance().GetZhanliLevel();
		string zhanliTitle = SYSInfoSystem.Instance().GetZhanliLevelTitle(zhanliLevel);
        sanguoprotocol.ArenaAesst arenaAesst = PlayerData.Instance().GetDataObject<sanguoprotocol.ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
        // Without arena data or a matching arena level row, Init stops here; the arena, soldier,
        // switch and friend id slots then keep their previous text, or stay empty on the first
        // run, and the switch is not updated.
        if (arenaAesst == null)
        {
            return;
        }
        CSVArenaLevel.Item arenaLevelItem = CSVArenaLevel.Instance().GetItem(arenaAesst.iArenaLevel);
        if (arenaLevelItem == null)
        {
            return;
        }
        BaseCharInfo[(int)info.info_athlete] = ConstString.CharInfContent13 + arenaLevelItem.strName;
		InfoLabels[(int)info.info_athlete] = m_kAthleteLevel;	



		BaseCharInfo[(int)info.info_gong] = "[fedc6f]"+UTF8String.ms_StrMiliName[(int)EMiliType.MT_ARCHER]+": [-]Lv. " + PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataSoldiresTech>(DataTypeIndex.DTI_Tech).soldires[(int)EMiliType.MT_ARCHER].level.ToString();
		InfoLabels[(int)info.info_gong] = m_kGong;

		BaseCharInfo[(int)info.info_qiang] = "[fedc6f]"+UTF8String.ms_StrMiliName[(int)EMiliType.MT_INFANTRY]+": [-]Lv. " + PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataSoldiresTech>(DataTypeIndex.DTI_Tech).soldires[(int)EMiliType.MT_INFANTRY].level.ToString();
		InfoLabels[(int)info.info_qiang] = m_kQiang;

		BaseCharInfo[(int)info.info_qi] = "[fedc6f]"+UTF8String.ms_StrMiliName[(int)EMiliType.MT_CAVALRY]+": [-]Lv. " + PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataSoldiresTech>(DataTypeIndex.DTI_Tech).soldires[(int)EMiliType.MT_CAVALRY].level.ToString();
		InfoLabels[(int)info.info_qi] = m_kQi;

		BaseCharInfo[(int)info.info_challengeDisable] = ConstString.CharInfContent26;
		InfoLabels[(int)info.info_challengeDisable] = m_kChallengeDisableLabel;

        BaseCharInfo[(int)info.info_FriendID] = ConstString.UI_FRIEND_YouFriendID + " " + GetMyFriendID().ToString();
        InfoLabels[(int)info.info_FriendID] = m_kLabFrinedID;

		// The switch reads as on when the don't-challenge value is 0, meaning others may challenge
		// the player.
		bool isOn = (PlayerData.Instance().GetReservedInt32Value((int)Protocol.PBPropertyPosDefine.ATTR_DONT_CHALLENGE) == 0);
		UpdateToggleStatus(isOn);
	}
    public void ChangeNewName(string str)
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent((int)EGameEvent.GE_ChangeName, str);
    }
    void OnBtnClose(GameObject KGo)
	{
		// Closes by method name after 0.3 s so the reversed animation can play first; renaming
		// CloseUI would break this call.
		Invoke("CloseUI", 0.3f);
		ResourceMgr.ReplayAnimatioinBackwards(m_kAnimationPanel, 1.5f);
	}
	void CloseUI()
	{
		Singleton<UIManager>.Instance().CloseCharInfoUI();
	}

	// 返回按钮功能回调
	void OnReturn()
	{
		OnBtnClose(null);
	}

	void OnBtnShut(GameObject KGo)
	{
		m_kChangeNewName.gameObject.SetActive(false);
		m_kCharName.text = string.Empty;
	}
	void OnBtnChangeName(GameObject kGo)
	{
		m_kChangeNewName.gameObject.SetActive(true);
    }
	void OnBtnRandomName(GameObject KGo)
	{
		m_nCharSelected = PlayerData.Instance().GetCharAvatarID();
		string _tmpstr = SYSNameSystem.Instance().GetRandomName(m_nCharSelected);
		m_kCharName.text = _tmpstr;
	}
	public UIInput m_kCharName;

    void OnClickBtn(GameObject kGo)
	{		
		// The name is trimmed first. It is then rejected if it contains whitespace, a double or
		// single quote, ?, |, * or /; otherwise it must pass the length limits and the
		// sensitive-word check before the confirmation dialog opens.
		string _tmpstr = m_kCharName.text.Trim();
        Regex regex = new Regex("[\\s\\\"\\'?|*/]+");
        Match mc = regex.Match(_tmpstr);
        int nNameLowLen = (int)NAME_LENGTH.NAME_LEN_ACCEPT_LOW;
        int nNameMaxLen = (int)NAME_LENGTH.NAME_LEN_ACCEPT_MAX;

        switch(Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.English:
                // English caps names at 12 characters; CR_Japanese lowers the minimum by one;
                // other languages use the default limits.
                nNameMaxLen = 12;
                break;
            case RegionLanguage.CR_Japanese:
                //日文计算规则：一个字符等于一个长度
                nNameLowLen = (int)(nNameLowLen - 1);
                break;
            default:
                break;
        }

        if(mc.Success)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.InvalidName);
            return;
        }

		if (_tmpstr.Length < nNameLowLen)
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(UTF8String.m_kCharacterNameError[(int)NameError.NE_Short]);
			return;
		}
		if (_tmpstr.Length > nNameMaxLen)
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(UTF8String.m_kCharacterNameError[(int)NameError.NE_Long]);
			return;
		}

		if (Singleton<SYSSensitiveWord>.Instance().CheckSensitiveWord(_tmpstr))
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(UTF8String.m_kCharacterNameError[(int)NameError.NE_SensitiveWord]);
			return;
		}
        GameObject kObj = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.WeatherToChangeName);
        kObj.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnChangeNameOk;
        kObj.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
    }
    void OnChangeNameOk()
    {
		int nMoney = SYSInfoSystem.Instance().GetMoney();
		// The money check happens only after confirmation; the text sent is the input field's
		// current content, and the rename panel is closed and cleared afterwards.
		if (nMoney >= (int)CHANGENAME_NEEDMONEY.CHANGENAME_NEEDMONEY_VALUE)
		{
			string _tmpstr = m_kCharName.text;
            ChangeNewName(_tmpstr);
			m_kChangeNewName.gameObject.SetActive(false);
			m_kCharName.text = string.Empty;
		}
		else
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MoneyNotEnough);
		}		
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    /// <summary>
    /// Friend id = player id + avatar id × 100000000; for example, avatar 2 and player id 12345
    /// give 200012345.
    /// </summary>
    private uint GetMyFriendID()
    {
        uint playerID = PlayerData.Instance().GetPlayerID();
        uint playerLv = (uint)(PlayerData.Instance().GetCharAvatarID() * 100000000);
        return playerID + playerLv;
    }

	private void OnChanllengeToggle(GameObject go)
	{
		// Sends the flipped value (0 becomes 1, 1 becomes 0) and updates the switch right away
		// from the old value, without waiting for the server; the next user-data refresh sets it
		// again through Init.
		int oldValue = PlayerData.Instance().GetReservedInt32Value((int)Protocol.PBPropertyPosDefine.ATTR_DONT_CHALLENGE);

        Singleton<SYSEventSystem>.Instance().SendGameEvent((int)EGameEvent.GE_ChgChallengeDisable, 1 - oldValue);

		UpdateToggleStatus(oldValue == (int)Protocol.PBBool.PB_TRUE);
	}

	private void UpdateToggleStatus(bool isOn)
	{
		m_kChallengeDisableToggleSprite.spriteName = isOn ? Toggle_ON : Toggle_OFF;
		m_kChallengeDisableToggleLabel.text = isOn ? ConstString.Open : ConstString.Close;
	}
}
