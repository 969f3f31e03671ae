/*
 * Runs the character-creation screen: the player picks one of six characters, watches its
 * entrance, names it and can enter an invite code before a create request is sent. Start hides
 * everything and starts a chain of coroutines that fly the selection buttons in. A click runs
 * OnSelectOneChar, which hands off to PlayPose and then the looping PlayIdle; the return button
 * stops those and runs OnReSelectChar to go back. m_nCharSelected is shared state: the click sets
 * it, and the animation, random-name and create steps all read it.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using sanguoprotocol;

public class UICharacterSelect : MonoBehaviour
{
    private enum NameError
    {
        NE_Short = 0,
        NE_Long,
        NE_SensitiveWord,
        NE_Count
    };

    public GameObject m_kBtnCharSelectOK = null;
    /// <summary>
    /// Button i selects character i, so m_kBtnChar and m_kChar must stay in the same order.
    /// </summary>
    public GameObject[] m_kBtnChar = new GameObject[6];
    private int m_nCharSelected = 0;
    public GameObject m_kBtnReturn = null;
    public GameObject m_kBtnRandomName = null;
    public GameObject m_kTexChooseChar = null;
    public GameObject[] m_kChar = new GameObject[6];
    public GameObject m_kBtnNameInputOK = null;
    public UIInput m_kCharName = null;
    public UIInput m_kInvite = null;
    public GameObject m_kCharBGGray = null;
    public GameObject m_kCharBGIcon = null;
    public GameObject m_kCharGBWords = null;
    public UITexture m_kTexCharHead = null;
    public UILabel m_kLabelWord = null;
    public GameObject m_kOBJInvite = null;

    public AudioClip m_kGBAudio = null;
    public AudioClip m_kBtnFlyAudio;
    public AudioClip m_kCharLanding;
    public AudioClip m_kCharBtnClickAudio;
    AudioSource m_kEnvSource = null;

    // Use this for initialization
    void Start()
    {
        foreach (GameObject kGO in m_kBtnChar)
        {
            UIEventListener.Get(kGO).onClick += OnCharBtnClick;
        }

        UIEventListener.Get(m_kBtnNameInputOK).onClick += OnCreateCharOk;
        UIEventListener.Get(m_kBtnReturn).onClick += OnBtnReturn;
        UIEventListener.Get(m_kBtnRandomName).onClick += OnBtnRandomName;

        setAllCharActive(false);
        setCharBtnActive(false);

        StartCoroutine(BtnFlyIn());

        setFunctionBtnsActive(false);

        this.gameObject.AddComponent<AudioSource>();
        this.gameObject.AddComponent<AudioSource>();
        // Three AudioSources are added but only the third is kept, as the channel for button-fly,
        // landing and click effects; music and voice go through AudioPlayer.
        m_kEnvSource = this.gameObject.AddComponent<AudioSource>();

        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_SCENE_BGM,
            "cityBG/CreateChar", true, 1.0f, null);

        m_kCharName.transform.GetChild(1).transform.localPosition =
            new Vector3(-183f, 0, -2.0f);

        // Only Japanese and Korean start with an empty name. Every other language, CR_Japanese
        // included, is prefilled with a random name for character 0, which is the selection at
        // this point.
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.CR_Japanese:
                m_kCharName.text = SYSNameSystem.Instance().GetRandomName(m_nCharSelected);
                break;
            case RegionLanguage.Japanese:
            case RegionLanguage.Korean:
                break;
            default:
                m_kCharName.text = SYSNameSystem.Instance().GetRandomName(m_nCharSelected);
                break;
        }

        SetInvitObj(false);
    }

    private void SetInvitObj(bool bFlag)
    {
        // The invite box shows only when the invite function is open and the caller asks for it,
        // so SetInvitObj(true) alone cannot reveal it.
        m_kOBJInvite.SetActive(SYSInfoSystem.Instance().IsOpened(GameFunctionID.GFID_INVITE) ? bFlag : false);
    }

    /// <summary>
    /// The steps are staggered: the buttons leave, after 0.4 s the detail panel flies in, and after
    /// another 0.5 s the character appears and its pose begins.
    /// </summary>
    IEnumerator OnSelectOneChar(int nChar)
    {
        charBtnFlyOut();


        yield return new WaitForSeconds(0.4f);

        setDetailSprite(nChar);
        selectedCharDetailFly(true);

        yield return new WaitForSeconds(0.5f);

        setCharActive(m_nCharSelected, true);
        // Started by name so that OnBtnReturn can stop it with StopCoroutine("PlayPose"); a
        // coroutine started from an IEnumerator cannot be stopped by its name.
        StartCoroutine("PlayPose", m_nCharSelected);

        m_kEnvSource.clip = m_kCharBtnClickAudio;
        m_kEnvSource.Play();
    }

    /// <summary>
    /// Reverses a selection: the character plays its fly clip while the detail panel leaves. Only
    /// after the clip length plus 0.2 s is the character hidden and the choice buttons brought
    /// back.
    /// </summary>
    IEnumerator OnReSelectChar(int nChar)
    {
        float fLength = m_kChar[nChar].animation.GetClip("fly").length;
        m_kChar[nChar].animation.CrossFade("fly");

        Debug.Log("play 'pose', and wait for " + fLength.ToString() + "seconds");

        selectedCharDetailFly(false);

        yield return new WaitForSeconds(fLength);


        yield return new WaitForSeconds(0.2f);


        setCharActive(m_nCharSelected, false);

        playFunctionBtnsFly(false);
        charBtnFlyIn();
    }

    /// <summary>
    /// Picks idle0 or idle1 with even odds, waits for that clip, then restarts itself by name, so
    /// the idle loop runs until StopCoroutine("PlayIdle").
    /// </summary>
    IEnumerator PlayIdle(int nChar)
    {
        string strAnim = "idle0";
        if (Random.value < 0.5f)
        {
            strAnim = "idle1";
        }

        float fLength = m_kChar[nChar].animation.GetClip(strAnim).length;
        m_kChar[nChar].animation.CrossFade(strAnim);

        Debug.Log("play idle");

        yield return new WaitForSeconds(fLength);

        StartCoroutine("PlayIdle", nChar);
    }

    IEnumerator PlayPose(int nChar)
    {
        float fLength = m_kChar[nChar].animation.GetClip("pose").length;
        m_kChar[nChar].animation.Play("pose");

        Debug.Log("play 'pose', and wait for " + fLength.ToString() + "seconds");

        yield return new WaitForSeconds(0.4f);

        m_kEnvSource.clip = m_kCharLanding;
        m_kEnvSource.Play();

        string strChar = "charCreateScene/char" + nChar;
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_NPC, strChar, false, 1.0f, null);

        // The wait is split so the landing sound and voice fire 0.4 s in. The second wait clamps
        // at zero, so a 1.5 s pose waits 0.4 s and then 1.1 s, and a pose shorter than 0.4 s moves
        // on right after the sounds.
        yield return new WaitForSeconds(Mathf.Max(fLength - 0.4f, 0.0f));

        playFunctionBtnsFly(true);
        StartCoroutine("PlayIdle", nChar);
    }

    IEnumerator BtnFlyIn()
    {
        yield return new WaitForSeconds(1f);

        charBtnFlyIn();

        m_kTexChooseChar.SetActive(true);
    }

    private void charBtnFlyIn()
    {
        setCharBtnActive(true);
        foreach (GameObject kGO in m_kBtnChar)
        {
            ResourceMgr.ReplayAnimatioinForwards(kGO, 1f);

            // For CR_Japanese the handler is removed before it is added, so each button holds
            // exactly one OnCharBtnClick however often the buttons fly in. charBtnFlyOut removes
            // it again so a leaving button cannot be clicked. Other languages keep the handler
            // from Start throughout.
            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                UIEventListener.Get(kGO).onClick -= OnCharBtnClick;
                UIEventListener.Get(kGO).onClick += OnCharBtnClick;
            }
        }

        m_kEnvSource.clip = m_kBtnFlyAudio;
        m_kEnvSource.Play();
    }

    private void charBtnFlyOut()
    {
        foreach (GameObject kGO in m_kBtnChar)
        {
            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                UIEventListener.Get(kGO).onClick -= OnCharBtnClick;
            }
            ResourceMgr.ReplayAnimatioinBackwards(kGO, 1f);
        }

        m_kEnvSource.clip = m_kBtnFlyAudio;
        m_kEnvSource.Play();
    }

    private void setCharBtnActive(bool bActive)
    {
        foreach (GameObject kGO in m_kBtnChar)
        {
            kGO.SetActive(bActive);
        }
    }
    private void setAllCharActive(bool bActive)
    {
        foreach (GameObject kGO in m_kChar)
        {
            kGO.SetActive(bActive);
        }
    }
    private void setCharActive(int nIndex, bool bActive)
    {
        m_kChar[nIndex].SetActive(bActive);
    }

    private void playFunctionBtnsFly(bool bIn)
    {
        if (bIn)
        {
            setFunctionBtnsActive(true);
            SetInvitObj(true);

            ResourceMgr.ReplayAnimatioinForwards(m_kBtnReturn, 2f);
            ResourceMgr.ReplayAnimatioinForwards(m_kBtnCharSelectOK, 2f);
            ResourceMgr.ReplayAnimatioinForwards(m_kCharName.gameObject, 2f);
            ResourceMgr.ReplayAnimatioinForwards(m_kBtnRandomName, 2f);
        }
        else
        {
            SetInvitObj(false);

            ResourceMgr.ReplayAnimatioinBackwards(m_kBtnReturn, 1f);
            ResourceMgr.ReplayAnimatioinBackwards(m_kBtnCharSelectOK, 1f);
            ResourceMgr.ReplayAnimatioinBackwards(m_kCharName.gameObject, 1f);
            ResourceMgr.ReplayAnimatioinBackwards(m_kBtnRandomName, 1f);
        }
    }
    private void setFunctionBtnsActive(bool bActive)
    {
        m_kBtnReturn.SetActive(bActive);
        m_kBtnCharSelectOK.SetActive(bActive);
        m_kCharName.gameObject.SetActive(bActive);

        // The random-name button stays hidden for Japanese and Korean whatever bActive is,
        // matching Start, which leaves their name empty.
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.Japanese:
            case RegionLanguage.Korean:
                m_kBtnRandomName.SetActive(false);
                break;
            default:
                m_kBtnRandomName.SetActive(bActive);
                break;
        }
        
    }

    private void selectedCharDetailFly(bool bInOrOut)
    {
        if (bInOrOut)
        {
            ResourceMgr.ReplayAnimatioinForwards(m_kCharBGGray, 1f);
            ResourceMgr.ReplayAnimatioinForwards(m_kCharBGIcon.gameObject, 1f);
            ResourceMgr.ReplayAnimatioinForwards(m_kCharGBWords.gameObject, 1f);
        }
        else
        {
            ResourceMgr.ReplayAnimatioinBackwards(m_kCharBGGray, 3f);
            ResourceMgr.ReplayAnimatioinBackwards(m_kCharBGIcon.gameObject, 4f);
            ResourceMgr.ReplayAnimatioinBackwards(m_kCharGBWords.gameObject, 4f);
        }
    }

    private void setDetailSprite(int nSelectedChar)
    {
        SetHeadTex(nSelectedChar);
    }
    private void SetHeadTex(int nCharType)
    {
        string strTex = SYSInfoSystem.Instance().GetCharBigHeadTexName(nCharType);

        string str = string.Empty;

        // An unknown character type clears the description label, while the head texture still
        // loads from the name SYSInfoSystem returns.
        switch (nCharType)
        {
            case (int)SanguoDef.CDT_UZ:
                str = ConstString.UI_CharCreate_Desc0;
                break;
            case (int)SanguoDef.CDT_DEFENDER:
                str = ConstString.UI_CharCreate_Desc1;
                break;
            case (int)SanguoDef.CDT_ATTACKER:
                str = ConstString.UI_CharCreate_Desc2;
                break;
            case (int)SanguoDef.CDT_ASSIST:
                str = ConstString.UI_CharCreate_Desc3;
                break;
            case (int)SanguoDef.CDT_MANEUVER:
                str = ConstString.UI_CharCreate_Desc4;
                break;
            case (int)SanguoDef.CDT_LT:
                str = ConstString.UI_CharCreate_Desc5;
                break;
            default:
                str = string.Empty;
                break;
        }

        m_kLabelWord.text = str;

        RenderUtility.LoadUITexture(m_kTexCharHead, strTex, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        m_kTexCharHead.MakePixelPerfect();
    }

    private void OnDestroy()
    {
        // Releases the background music that Start began under the same path.
        AudioPlayer.Instance().Release("cityBG/CreateChar");
    }

    void Update()
    {
    }

    private void OnCharBtnClick(GameObject kGo)
    {
        // The index is the clicked button's position in m_kBtnChar; the loop stops at the match,
        // so the first button gives 0.
        int nIndex = 0;
        foreach (GameObject kGO in m_kBtnChar)
        {
            if (kGo == kGO)
                break;
            nIndex++;
        }

        m_nCharSelected = nIndex;

        StartCoroutine(OnSelectOneChar(m_nCharSelected));


        m_kTexChooseChar.SetActive(false);
    }

    //点击角色确认结束动画的按键
    private void OnCreateCharOk(GameObject kGo)
    {
        CSCreateChar kMsg = new CSCreateChar();

        kMsg.prototype = 29;
        kMsg.avatar = m_nCharSelected;
        // The name is trimmed before every check, so surrounding spaces neither count toward the
        // length nor trip the blank-character test.
        kMsg.name = m_kCharName.text.Trim();

        // Rejects any whitespace, double or single quote, question mark, pipe, asterisk or slash
        // anywhere in the name.
        Regex sBlankRegex = new Regex("[\\s\\\"\\'?|*/]+");
        Match sBlankMatch = sBlankRegex.Match(kMsg.name);

        // Name length bounds are 2 to 8 characters by default, 2 to 12 for English and 1 to 8 for
        // CR_Japanese. The checks run in order, so a name that has a bad character and is also too
        // short gets only the invalid-name notice.
        int nMinLength = 2;
        int nMaxLength = 8;

        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.English:
                nMaxLength = 12;
                break;
            case RegionLanguage.CR_Japanese:
                nMinLength = 1;
                break;
        }

        if (sBlankMatch.Success)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.InvalidName);
        }
        else if (kMsg.name.Length < nMinLength)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(UTF8String.m_kCharacterNameError[(int)NameError.NE_Short]);
        }
        else if (kMsg.name.Length > nMaxLength)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(UTF8String.m_kCharacterNameError[(int)NameError.NE_Long]);
        }
        else if (Singleton<SYSSensitiveWord>.Instance().CheckSensitiveWord(kMsg.name))
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(UTF8String.m_kCharacterNameError[(int)NameError.NE_SensitiveWord]);
        }
        else
        {
            // With no invite code the request goes straight out; a code is accepted only after the
            // parse, self-invite and check-letter tests below.
            if (m_kInvite.text == string.Empty)
            {
                Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_CREATE_CHAR);
                return;
            }

            int inviter = 0;
            try
            {
                // The code is a number followed by one check letter. The last character is cut off
                // before parsing, so a one-character code parses an empty string and lands in the
                // catch.
                inviter = System.Convert.ToInt32(m_kInvite.text.Substring(0, m_kInvite.text.Length - 1));
            }
            catch (System.Exception)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Invite_ID_ERROOR);
                return;
            }

            // A code that parses to zero or less sends nothing and shows no notice.
            if (inviter > 0)
            {
                uint free = PlayerData.Instance().GetPlayerID();
                // The player's own code number is the player ID plus the avatar ID times
                // 100000000, and entering it is refused.
                uint appid = (uint)(PlayerData.Instance().GetCharAvatarID() * 100000000);
                if (free + appid == inviter)
                {
                    SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Invite_ID_ERROOR);
                    return;
                }

                int id = inviter;

                //计算ID的各个位累加之和
                int nSum = 0;
                while (id > 0)
                {
                    nSum += id % 10;
                    id /= 10;
                }
                // The check letter is the digit sum mod 26, counted from A or a. For example, code
                // 123G gives 1+2+3 = 6 and A+6 = G, so it is accepted, as is 123g.
                char A = 'A';
                char a = 'a';
                A = (char)(A + nSum % 26);
                a = (char)(a + nSum % 26);

                char key = m_kInvite.text[m_kInvite.text.Length - 1];

                if ((A == key)
                    || (a == key))
                {
                    Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_CREATE_CHAR);
                    Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventID.EV_ID_INVIT_NAME, inviter);
                    return;
                }
                else
                {
                    SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Invite_ID_ERROOR);
                }
            }
        }
    }

    private void OnMSGCreateCharReturned(int nResult)
    {
        if (nResult == 0)
        {
        }
        else if (nResult == 1)
        {
            Debug.LogError("the name your registering is existed!");
        }
    }

    private void OnBtnRandomName(GameObject kGo)
    {
        // Draws a name for the currently selected character, so the result depends on the last
        // click that set m_nCharSelected.
        m_kCharName.text = SYSNameSystem.Instance().GetRandomName(m_nCharSelected);
    }

    private void OnBtnReturn(GameObject kGo)
    {
        Debug.Log("stop");

        // Both coroutines are stopped by name before the reverse animation, so neither the pose
        // nor the idle loop keeps playing over it.
        StopCoroutine("PlayIdle");
        StopCoroutine("PlayPose");

        StartCoroutine(OnReSelectChar(m_nCharSelected));
    }
}
