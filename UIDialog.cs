/*
 * Shows the story dialogue for the current SYSTaskSystem task. Update calls SetDialog every frame,
 * and it reloads only when the task index changes. On reload it sets the portrait (player on the
 * left, NPC on the right), the background, the name and the text position. It then starts a
 * coroutine that types the conversation one token at a time. A click on the background first
 * completes the typing; the next click finishes the task or, for the first story ending in
 * Japanese, loads character creation. The coroutine and the click handler share m_strConversation,
 * the text not yet shown, and m_bTextAnimFinished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//*****************************************************************************************
//类**型： public class UIDialog
//用**途： 剧情对白框用户界面
//*****************************************************************************************
public class UIDialog : MonoBehaviour
{
    public GameObject m_kBackGround;            // 对白背景
    public UITexture m_kLeftIcon;               // 左侧头像
    public UITexture m_kRightIcon;              // 右侧头像
    public UITexture m_kBackGroudIcon;         // 背景图片
    public UILabel m_TextName;                  // 姓名
    public UILabel m_TextLine1;                 // 文字
    public Transform m_kWordRootTrans;          // 对话文字的节点

    /// <summary>
    /// -1 matches no task index, so the first Update always loads the current dialogue.
    /// </summary>
    private int m_nCurrentTaskIndex = -1;       // 当前任务索引

    private string m_strConversation;           // 对白文本
    private string m_strBG;                     // 背景图片名

    private bool m_bTextAnimFinished;           // 文字是否播放完毕

    /// <summary>
    /// The text root sits at Right when the player speaks, beside the left portrait, and at Left
    /// for NPCs. The dock offset is subtracted in both cases.
    /// </summary>
    private Vector3 m_kWordRootPosLeft = new Vector3(-302, 0 , 0);
    private Vector3 m_kWordRootPosRight = new Vector3(-50, 0, 0);

    /// <summary>
    /// 激活
    /// </summary>
    void Awake()
    {
        m_TextName.gameObject.SetActive(false);
        m_TextLine1.gameObject.SetActive(false);

        // In Japanese the text width follows the screen aspect against a 960x640 reference. For
        // example, 1136x640 gives floor(645*1136*640/(640*960)) = floor(763.25) = 763.
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kLeftIcon.transform.localPosition = new Vector3(-351, -242f, -1);
            m_kRightIcon.transform.localPosition = new Vector3(378, -209, -1);
            m_TextLine1.lineWidth = Mathf.FloorToInt(645 * Screen.width * 640f / (Screen.height * 960f));
        }
        else
        {
            m_kLeftIcon.transform.localPosition = new Vector3(-351, -230f, -1);
            m_kRightIcon.transform.localPosition = new Vector3(352, -191, -1);
        }
    }

    /// <summary>
    /// 开始
    /// </summary>
    void Start()
    {
        // Keeps the dialogue object alive across scene loads.
        DontDestroyOnLoad(transform.gameObject);
        UIEventListener.Get(m_kBackGround).onClick += OnBtnClick;
        m_nCurrentTaskIndex = -1;

        // Pushes the portraits outward by the dock offset: the left one further left and the right
        // one further right.
        m_kLeftIcon.transform.localPosition -= new Vector3(UIUtility.GetDockOffsetX(), 0, 0);
        m_kRightIcon.transform.localPosition += new Vector3(UIUtility.GetDockOffsetX(), 0, 0);
    }

    void OnEnable()
    {
        MessageHelper.Broadcast<bool>(MessageName.MN_StoryTypeChanged, true);
    }

    void OnDisable()
    {
        MessageHelper.Broadcast<bool>(MessageName.MN_StoryTypeChanged, false);
    }

    /// <summary>
    /// 携程功能函数
    /// </summary>
    /// <returns></returns>
    IEnumerator CoroutineFunction()
    {
        // 开启携程
        yield return new WaitForSeconds(0.051f);
        // Each step waits 0.051 s and then stops if a click has already shown the whole text.
        // Otherwise it appends one token, or marks the text finished when none is left, and starts
        // a fresh coroutine for the next step.
        if (m_bTextAnimFinished == true)
        {
            yield break;
        }

        // 取出下一个Token，并且将它从m_strConversation中删除。
        string strToken;
        if (_getNextToken(ref m_strConversation, out strToken))
        {
            m_TextLine1.text += strToken;
        }
        else
        {
            m_bTextAnimFinished = true;
        }

        // 继续开启携程
        StartCoroutine(CoroutineFunction());
    }

    /// <summary>
    /// A normal character is one token. Text starting with '[' is taken through the first "[-]" so
    /// that a colour tag and its content appear together. For example, "[ff0000]Hi[-] you" yields
    /// "[ff0000]Hi[-]" and leaves " you". Without "[-]" the rest is one token; empty input returns
    /// false.
    /// </summary>
    private bool _getNextToken(ref string strSrc, out string strToken)
    {
        if (strSrc.Length < 1)
        {
            strToken = string.Empty;
            return false;
        }

        int nIndex = 0;
        if (strSrc[0] != '[')
        {
            nIndex = 1;
        }
        else
        {
            int pos = strSrc.IndexOf("[-]");
            if (pos == -1)
            {
                nIndex = strSrc.Length;
            }
            else
            {
                nIndex = pos + 3;
            }
        }
        strToken = strSrc.Substring(0, nIndex);
        strSrc = strSrc.Substring(nIndex);

        return true;
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
        // SetDialog returns at once while the task index is unchanged, so polling it every frame
        // stays cheap.
        SetDialog();
    }

    /// <summary>
    /// 设置对白内容
    /// </summary>
    public void SetDialog()
    {
        // 判断是否是同一对话
        if (Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex() == m_nCurrentTaskIndex)
        {
            return;
        }

        // 取得当前对白的CSV
        int nCurrentTaskIndex = Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex();
        // On a missing row m_nCurrentTaskIndex is not updated, so the lookup is retried on the
        // next frame.
        CSVStory.Item item = CSVStory.Instance().GetItem(nCurrentTaskIndex);

        // 异常判定
        if (item == null)
        {
            return;
        }

        // 角色参数
        string strTextureName;
        string strCharacterName;
        bool bIsPlayer = true;

        // 如果说话都是主角，显示左边头像
        if (item.nSpeaker == -1)
        {
            // 头像设置
            strTextureName = PlayerData.Instance().GetPlayerTexture();

            // 姓名设置
            strCharacterName = PlayerData.Instance().GetPlayerName();

            // 是否是自己
            bIsPlayer = true;

            // 设置贴图
            bool bLoadResult = RenderUtility.LoadUITexture(m_kLeftIcon, strTextureName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT);

            // 贴图加载失败
            if (!bLoadResult)
            {
                // If the portrait fails to load, both portraits are hidden, but the name and text
                // are still shown.
                m_kRightIcon.gameObject.SetActive(false);
                m_kLeftIcon.gameObject.SetActive(false);
            }
            else // 贴图加载成功
            {
                m_kLeftIcon.transform.localScale = new Vector3(320, 320, 1);
                m_kLeftIcon.gameObject.SetActive(true);
                m_kRightIcon.gameObject.SetActive(false);
            }
        }
        else // NPC
        {
            // 取得NPC的CSV
            CSVNPC.Item npc = CSVNPC.Instance().GetItem(item.nSpeaker);

            // 头像设置
            strTextureName = npc.strTexture;

            // 姓名设置
            strCharacterName = npc.strName;

            // 是否是自己
            bIsPlayer = false;

            // 设置贴图
            bool bLoadResult = RenderUtility.LoadUITexture(m_kRightIcon, strTextureName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT);

            // 贴图加载失败
            if (!bLoadResult)
            {
                m_kRightIcon.gameObject.SetActive(false);
                m_kLeftIcon.gameObject.SetActive(false);
            }
            else // 贴图加载成功
            {
                if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
                    m_kRightIcon.transform.localScale = new Vector3(256, 256, 1);
                else
                    m_kRightIcon.transform.localScale = new Vector3(226, 256, 1);

                m_kLeftIcon.gameObject.SetActive(false);
                m_kRightIcon.gameObject.SetActive(true);
            }
        }

        // The background is reloaded only when its name differs from the last one, and an empty
        // name hides it.
        if (m_strBG != item.strBG)
        {
            m_strBG = item.strBG;

            // 设置背景贴图
            if (item.strBG != string.Empty)
            {
                RenderUtility.LoadUITexture(m_kBackGroudIcon, m_strBG, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT);
                m_kBackGroudIcon.gameObject.SetActive(true);
            }
            else
            {
                m_kBackGroudIcon.gameObject.SetActive(false);
            }
        }

        // 获取文字信息
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese && PlayerData.Instance().GetCharAvatarID() == SanguoDef.INVALID_CHARID)
        {
            // In Japanese, before an avatar has been chosen, the name is shown without the " :"
            // suffix.
            m_TextName.text = strCharacterName;
        }
        else
        {
            m_TextName.text = strCharacterName + " :";
        }

        // Stores the full conversation for the coroutine to consume and clears the shown text.
        m_strConversation = item.strConversation;
        m_TextLine1.text = string.Empty;
        m_TextName.gameObject.SetActive(true);
        m_TextLine1.gameObject.SetActive(true);

        // 设置当前对话
        m_nCurrentTaskIndex = Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex();

        // 加载携程
        StartCoroutine(CoroutineFunction());

        // 设置动画标志
        m_bTextAnimFinished = false;

        // The new coroutine is still in its first 0.051 s wait at this point, so setting
        // m_bTextAnimFinished to false just above takes effect before its first check.
        if (m_kBackGround.activeSelf == false)
        {
            m_kBackGround.SetActive(true);
        }

        setPosition(bIsPlayer);
    }

    private void setPosition(bool bIsPlayer)
    {

        if (bIsPlayer)
        {
            m_kWordRootTrans.localPosition = m_kWordRootPosRight - new Vector3(UIUtility.GetDockOffsetX(), 0, 0);
        }
        else
        {
            m_kWordRootTrans.localPosition = m_kWordRootPosLeft - new Vector3(UIUtility.GetDockOffsetX(), 0, 0);
        }
    }

    /// <summary>
    /// 按钮被单击
    /// </summary>
    void OnBtnClick(GameObject go)
    {
        // 空处理
        if (m_strConversation == null)
        {
            // Null only before any dialogue has been loaded.
            return;
        }

        //如果动画没结束
        if (!m_bTextAnimFinished)
        {
            //直接显示
            m_TextLine1.text += m_strConversation;
            // The first click while typing appends the untyped remainder, and the flag makes the
            // coroutine stop at its next step.
            m_bTextAnimFinished = true;
        }
        else
        {
            // A click after the text is complete either finishes the current task or, for the
            // first story ending in Japanese, loads character creation and returns early.
            if (Singleton<SYSTaskSystem>.Instance().firstStoryEnding(Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex()))
            {
                if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
                {
                    Game.Instance().LoadScene(ELevel.LVL_CharCreate);
                    return;
                }
            }
            else
            {
                Singleton<SYSTaskSystem>.Instance().TaskFinished(Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex());
            }
            
            // 剧情对话是一个有系统等待的任务
            if (Singleton<SYSTaskSystem>.Instance().GetWaitingState())
            {
                // The 20 is passed unchanged to SYSMsgWaitSystem; it is used only when the task
                // system reports it is waiting.
                Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(20);
            }
        }
        Debug.Log("对话结束时，task id = " + Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex());
    }
}
