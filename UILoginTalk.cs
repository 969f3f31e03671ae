/*
 * Plays a looping sequence of fifty login dialogue lines in a talk bubble. StartTalk or the
 * continue button shrinks the bubble and increments m_nCurFlag. Update then grows the bubble frame
 * by frame and, once it reaches full width, calls ShowText, which types the current line with a
 * TypewriterEffect. Update keeps checking for that effect; once it is gone the line counts as
 * finished and AddIndex moves on, wrapping to the first line. The continue button is ignored while
 * a line is typing, and SetEndFlag(true) stops StartTalk from reopening the panel.
 */
using UnityEngine;
using System.Collections.Generic;
public class UILoginTalk : MonoBehaviour
{
    private const int Max_Content_Num = 50;

    /// <summary>
    /// Characters per second given to each TypewriterEffect that ShowText adds.
    /// </summary>
    private int m_nSpeed = 30;
    /// <summary>
    /// Full-size scale of the bubble. Update grows it by a tenth of these values per frame and
    /// treats reaching fDefaultX as fully open.
    /// </summary>
    private float fDefaultX = 462f;
    private float fDefaultY = 130f;
    public UILabel m_kLabContent;
    public GameObject m_kTalkBgL;
    public GameObject m_kContinueBtn;
    public GameObject m_kStartBtn;
    public UILabel m_kCRLabVersion;

    /// <summary>
    /// Filled once in Awake, in order. m_nIndex indexes it, and AddIndex keeps that index within
    /// 0..Count-1.
    /// </summary>
    private List<string> kDialogList = new List<string>();
    public int m_nIndex = 0;

    /// <summary>
    /// The two flags differ only while the bubble is growing. StartTalk and OnBtnClick increment
    /// m_nCurFlag, and Update sets it back to m_nDialogFlag, which is never changed and so stays 0.
    /// </summary>
    private int m_nCurFlag = 0;
    private int m_nDialogFlag = 0;

    /// <summary>
    /// True from ShowText until Update finds the typing effect gone; OnBtnClick ignores clicks
    /// while it is set.
    /// </summary>
    private bool bIsTalking = false;
    private bool m_bEndFlag = false;

    void Awake()
    {
        kDialogList.Add(ConstString.UI_LoginTalk_Content01);
        kDialogList.Add(ConstString.UI_LoginTalk_Content02);
        kDialogList.Add(ConstString.UI_LoginTalk_Content03);
        kDialogList.Add(ConstString.UI_LoginTalk_Content04);
        kDialogList.Add(ConstString.UI_LoginTalk_Content05);
        kDialogList.Add(ConstString.UI_LoginTalk_Content06);
        kDialogList.Add(ConstString.UI_LoginTalk_Content07);
        kDialogList.Add(ConstString.UI_LoginTalk_Content08);
        kDialogList.Add(ConstString.UI_LoginTalk_Content09);
        kDialogList.Add(ConstString.UI_LoginTalk_Content10);
        kDialogList.Add(ConstString.UI_LoginTalk_Content11);
        kDialogList.Add(ConstString.UI_LoginTalk_Content12);
        kDialogList.Add(ConstString.UI_LoginTalk_Content13);
        kDialogList.Add(ConstString.UI_LoginTalk_Content14);
        kDialogList.Add(ConstString.UI_LoginTalk_Content15);
        kDialogList.Add(ConstString.UI_LoginTalk_Content16);
        kDialogList.Add(ConstString.UI_LoginTalk_Content17);
        kDialogList.Add(ConstString.UI_LoginTalk_Content18);
        kDialogList.Add(ConstString.UI_LoginTalk_Content19);
        kDialogList.Add(ConstString.UI_LoginTalk_Content20);
        kDialogList.Add(ConstString.UI_LoginTalk_Content21);
        kDialogList.Add(ConstString.UI_LoginTalk_Content22);
        kDialogList.Add(ConstString.UI_LoginTalk_Content23);
        kDialogList.Add(ConstString.UI_LoginTalk_Content24);
        kDialogList.Add(ConstString.UI_LoginTalk_Content25);
        kDialogList.Add(ConstString.UI_LoginTalk_Content26);
        kDialogList.Add(ConstString.UI_LoginTalk_Content27);
        kDialogList.Add(ConstString.UI_LoginTalk_Content28);
        kDialogList.Add(ConstString.UI_LoginTalk_Content29);
        kDialogList.Add(ConstString.UI_LoginTalk_Content30);
        kDialogList.Add(ConstString.UI_LoginTalk_Content31);
        kDialogList.Add(ConstString.UI_LoginTalk_Content32);
        kDialogList.Add(ConstString.UI_LoginTalk_Content33);
        kDialogList.Add(ConstString.UI_LoginTalk_Content34);
        kDialogList.Add(ConstString.UI_LoginTalk_Content35);
        kDialogList.Add(ConstString.UI_LoginTalk_Content36);
        kDialogList.Add(ConstString.UI_LoginTalk_Content37);
        kDialogList.Add(ConstString.UI_LoginTalk_Content38);
        kDialogList.Add(ConstString.UI_LoginTalk_Content39);
        kDialogList.Add(ConstString.UI_LoginTalk_Content40);
        kDialogList.Add(ConstString.UI_LoginTalk_Content41);
        kDialogList.Add(ConstString.UI_LoginTalk_Content42);
        kDialogList.Add(ConstString.UI_LoginTalk_Content43);
        kDialogList.Add(ConstString.UI_LoginTalk_Content44);
        kDialogList.Add(ConstString.UI_LoginTalk_Content45);
        kDialogList.Add(ConstString.UI_LoginTalk_Content46);
        kDialogList.Add(ConstString.UI_LoginTalk_Content47);
        kDialogList.Add(ConstString.UI_LoginTalk_Content48);
        kDialogList.Add(ConstString.UI_LoginTalk_Content49);
        kDialogList.Add(ConstString.UI_LoginTalk_Content50);
    }

    void Start()
    {
        UIEventListener.Get(m_kContinueBtn).onClick += OnBtnClick;

        // The background adjustment is skipped only when the language data is Japanese.
        if (Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.CR_Japanese)
        {
            _AdjustBackgroundImage(m_kContinueBtn);
        }
    }

    void Update()
    {
        if (m_nCurFlag != m_nDialogFlag)
        {
            // Example: starting from 0.01, the x scale goes 46.21, 92.41 and so on, reaching
            // 462.01 on the tenth frame, which passes the check below. The z component is not
            // changed.
            m_kTalkBgL.gameObject.transform.localScale += new Vector3(fDefaultX / 10f, fDefaultY / 10f, 0);

            if (m_kTalkBgL.gameObject.transform.localScale.x >= fDefaultX)
            {
                // Making the flags equal first stops the growth, so ShowText runs once per
                // opening.
                m_nCurFlag = m_nDialogFlag;
                ShowText();
            }
        }

        if (bIsTalking)
        {
            // This check runs every frame. A line counts as finished only when the label has no
            // TypewriterEffect left, so it relies on the effect removing itself once typing ends.
            TypewriterEffect tyLabel = m_kLabContent.GetComponent<TypewriterEffect>();
            if (tyLabel == null)
            {
                bIsTalking = false;
                AddIndex();
            }
        }
    }

    public void StartTalk()
    {
        // Resets the bubble to a tiny scale and makes the flags differ, so Update replays the
        // opening animation. It does nothing after SetEndFlag(true).
        if (m_bEndFlag)
            return;
        this.gameObject.SetActive(true);
        m_kTalkBgL.gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 1);
        m_nCurFlag++;
    }

    void AddIndex()
    {
        // Wraps after the last line: with 50 lines, index 49 goes back to 0 rather than to 50.
        if (m_nIndex >= kDialogList.Count - 1)
        {
            m_nIndex = 0;
        }
        else
        {
            m_nIndex++;
        }
    }

    void OnBtnClick(GameObject kGo)
    {
        // Clicks during typing are dropped. Otherwise the old text is cleared and the bubble
        // reopens the same way as in StartTalk, showing the line AddIndex already chose.
        if (bIsTalking == true)
            return;
        m_kLabContent.text = string.Empty;
        m_kTalkBgL.gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 1);
        m_nCurFlag++;
    }

    void ShowText()
    {
        // The label is hidden while its text is swapped and a new TypewriterEffect is added, then
        // shown again, so typing starts on the new line. Each call adds a new effect component,
        // and Update waits for it to disappear.
        m_kLabContent.gameObject.SetActive(false);
        m_kLabContent.text = kDialogList[m_nIndex];
        TypewriterEffect _te = m_kLabContent.gameObject.AddComponent<TypewriterEffect>();
        _te.charsPerSecond = m_nSpeed;
        m_kLabContent.gameObject.SetActive(true);

        bIsTalking = true;
    }

    public void SetEndFlag(bool flag)
    {
        // Hides the panel whatever the flag is; only true blocks later StartTalk calls.
        m_bEndFlag = flag;
        this.gameObject.SetActive(false);
    }

    void _AdjustBackgroundImage(GameObject bg)
    {
        // Compares width and height with a 960x640 base to tell whether the screen is narrower or
        // wider than 3:2.
        float _fScale = (float)Screen.width / 960f;
        float _oScale = (float)Screen.height / 640f;
        if (_fScale < _oScale)
        {
            // Narrower screens, for example 1024x768 (1.07 < 1.2), are sized from the UI camera's
            // orthographic size. If the camera object isn't found, the scale is left as it was.
            GameObject _cameraGO = GameObject.Find("UI_CAMERA_Prefab");
            if (_cameraGO == null)
            {
                return;
            }
            UISingleCamera _manager = _cameraGO.GetComponent("UISingleCamera") as UISingleCamera;
            bg.transform.localScale = new Vector3(960f * _manager.m_kCam.orthographicSize, 640f * _manager.m_kCam.orthographicSize, 1);
        }
        else
        {
            // Wider screens use integer maths: 1136x640 gives width 1136*640/640 = 1136 and height
            // 1136*640/960 = 757, with the fraction truncated.
            int _newWidth = (Screen.width * 640) / Screen.height;
            int _newHeight = (_newWidth * 640) / 960;
            bg.transform.localScale = new Vector3((float)_newWidth, (float)_newHeight, 1);
        }
    }
}
