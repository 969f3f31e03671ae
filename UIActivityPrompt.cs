/*
 * Walks a city-scene activity prompt through two screens: a message box, then activity panels from
 * the rich and card prompt tables. Nothing happens until SetActivity supplies an ID. Update then
 * shows the message box once, a click moves m_iStep from 0 to 1, and once the box's animation has
 * stopped both activity tables are applied and the step becomes 2. A click at step 2 closes the
 * prompt unless an activity panel is still animating, and destruction broadcasts
 * MN_ActivityPromptFinish.
 */
using UnityEngine;

public class UIActivityPrompt : MonoBehaviour
{

    public UnityEngine.GameObject m_kBtnBG;
    public UnityEngine.GameObject m_kPanelMsgBox;
    public UILabel m_kMsgBoxTitle;
    public UILabel m_kMsgBoxText;

    /// <summary>
    /// Panels are indexed by each table row's nActivityType, and the arrays are sized by the
    /// MessageName count.
    /// </summary>
    public UILabel[] m_kActivityTitle = new UILabel[(int)MessageName.MN_Count];
    public UILabel[] m_kActivityText = new UILabel[(int)MessageName.MN_Count];
    public UITexture[] m_kActivityTexture = new UITexture[(int)MessageName.MN_Count];
    public GameObject[] m_kPanelActivity = new UnityEngine.GameObject[(int)MessageName.MN_Count];
    public UILabel m_kRichLabelName;
    public UITexture m_kRichPortrait;

    private int m_iActivityID = -1;
    private int m_iStep = -1;// -1:not init, 0:msg box init, 1:activity init, 2:finish init
    /// <summary>
    /// Set by updateMsg, so the message box is filled at most once per prompt.
    /// </summary>
    private bool m_bMsgFinish = false;

    void Start()
    {
        m_iStep = -1;

        m_kBtnBG.SetActive(true);
        // The background button is the only input; each click advances or closes the prompt
        // through OnClick.
        UIEventListener.Get(m_kBtnBG).onClick += OnClick;

        for (int i = 0; i < (int)MessageName.MN_Count; i++)
        {
            if (m_kPanelActivity[i] != null)
            {
                m_kPanelActivity[i].SetActive(false);
            }
        }
    }

    void Update()
    {
        int iCurScene = (int)Game.Instance().GetCurScene();
        // Outside the city scene the prompt waits without advancing.
        if (!Singleton<SYSSceneHelp>.Instance().IsInCityScene(iCurScene))
        {
            return;
        }

        if (m_iActivityID == -1)
        {
            return;
        }

        if (!m_bMsgFinish)
        {
            updateMsg();
            // Step 0 is set even when no message row exists, so a click is still needed to move
            // on.
            m_iStep = 0;
        }
        else if (!m_kPanelMsgBox.GetComponent<Animation>().isPlaying && m_iStep == 1)
        {//upate to activity
            // The rich prompt must be read before the card prompt, because UpdateCardActivity
            // resets m_iActivityID to -1. That reset also makes later Updates return early.
            UpdateRichActivity();
            UpdateCardActivity();
            m_iStep = 2;
        }
    }

    private void updateMsg()
    {
        CSVActivityPrompt.Item kItem = CSVActivityPrompt.Instance().GetItem(m_iActivityID);
        // Marked finished before the lookup, so a missing row is not retried every frame.
        m_bMsgFinish = true;
        if (null == kItem)
        {
            return;
        }

        m_kPanelMsgBox.SetActive(true);
        m_kMsgBoxText.text = kItem.strMsgText;
        m_kMsgBoxTitle.text = kItem.strMsgTitle;
    }

    private void UpdateRichActivity()
    {
        CSVActivityPromptRich.Item kItem = CSVActivityPromptRich.Instance().GetItem(m_iActivityID);
        m_kPanelMsgBox.SetActive(false);
        if (null == kItem)
        {
            return;
        }

        // The row's nActivityType selects which panel, text and texture slot to fill.
        m_kPanelActivity[kItem.nActivityType].SetActive(true);
        m_kActivityText[kItem.nActivityType].text = kItem.strText;
        RenderUtility.LoadUITexture(m_kActivityTexture[kItem.nActivityType], ("UI/Adventure/" + kItem.strTexture),
            RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
        // The last argument is passed as a fallback path alongside the portrait name.
        RenderUtility.LoadUITexture(m_kRichPortrait, kItem.strHead, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, "UITexture/card_list/whosmall");
        m_kRichLabelName.text = kItem.strName;
    }

    private void UpdateCardActivity()
    {
        CSVActivityPromptCard.Item kItem = CSVActivityPromptCard.Instance().GetItem(m_iActivityID);
        // Clearing the ID here ends the per-frame work in Update after this pass.
        m_iActivityID = -1;
        m_kPanelMsgBox.SetActive(false);
        if (null == kItem)
        {
            return;
        }
        m_kPanelActivity[kItem.nActivityType].SetActive(true);
        m_kActivityTitle[kItem.nActivityType].text = kItem.strTitle;
        m_kActivityText[kItem.nActivityType].text = kItem.strText;
        RenderUtility.LoadUITexture(m_kActivityTexture[kItem.nActivityType], ("UI/Adventure/" + kItem.strTexture),
            RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
    }

    void OnDestroy()
    {
        MessageHelper.Broadcast(MessageName.MN_ActivityPromptFinish);
    }

    void OnClick(GameObject kGo)
    {
        // The first click only acknowledges the message box. Clicks before step 0 or during step 1
        // do nothing.
        if (m_iStep == 0)
        {
            m_iStep = 1;
            return;
        }
        if (m_iStep != 2)
        {
            return;
        }

        // Closing is refused while any activity panel is still playing its animation.
        for (int i = 0; i < (int)MessageName.MN_Count; i++)
        {
            if (m_kPanelActivity[i] != null && m_kPanelActivity[i].GetComponent<Animation>().isPlaying)
            {
                return;
            }
        }

        Singleton<UIManager>.Instance().CloseActivityOpen();
    }

    public void SetActivity(int iActivityID)
    {
        // Assigning a non-negative ID is what lets Update start the prompt sequence.
        m_iActivityID = iActivityID;
    }

}
