/*
 * Shows the rewards of a finished equipment-activity battle. Start hides the reward rows and the
 * background button, and schedules Finish after 20 seconds. Each frame, Update compares
 * SYSEquipmentSystem's data and show version ids. When they differ, it starts a reveal coroutine
 * and copies the data id into the show id, so each new result plays once. The reveal shows the
 * rows, then after 1 second the icons and outlines, then after another second the counts and the
 * close button. Finish broadcasts the activity-finish message and closes the screen.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using sanguoprotocol;

//------------------------战备物资完成
public class UIActivityEquipmentFinish : MonoBehaviour
{
    public UILabel m_kLabRes;
    public UILabel m_kLabTicket;
    public UITexture m_kTexRes;
    public UITexture m_kTexTicket;
    public GameObject m_kOBJTicket;
    public GameObject m_kOBJRes;
    public GameObject m_kOBJOutLineTicket;
    public GameObject m_kOBJOutLineRes;
    public GameObject m_kBtnBG;
    public GameObject m_kPanelRoot;
    /// <summary>
    /// Baseline taken in Awake, so the downward offset is applied from the original position each
    /// time.
    /// </summary>
    private Vector3 m_fOldResPos = Vector3.zero;
    void Awake()
    {
        m_fOldResPos = m_kOBJRes.transform.localPosition;
    }
    void Start()
    {
        Singleton<UIManager>.Instance().AddTitleToPanel(m_kPanelRoot, 0, false);
        m_kOBJTicket.SetActive(false);
        m_kOBJRes.SetActive(false);
        m_kBtnBG.SetActive(false);
        UIEventListener.Get(m_kBtnBG).onClick += OnClickBattle;
        // Closes the screen after 20 seconds even if the button is never clicked.
        Invoke("Finish", 20.0f);
    }
    void OnDesdroy()
    {

    }
    void Update()
    {
        OnEventResult();
    }
    void OnEventResult()
    {
        // Equal ids mean no new result has arrived since the last reveal.
        if (Singleton<SYSEquipmentSystem>.Instance().m_iFinishDataVersionID == Singleton<SYSEquipmentSystem>.Instance().m_iFinishShowVersionID)
        {
            return;
        }
        StartCoroutine(_ShowResult());
        // Set in the same frame the coroutine starts, so later Updates return early until new data
        // raises the data id.
        Singleton<SYSEquipmentSystem>.Instance().m_iFinishShowVersionID = Singleton<SYSEquipmentSystem>.Instance().m_iFinishDataVersionID;
    }
    IEnumerator _ShowResult()
    {
        // Rewards are read once at the start, so changes made during the reveal do not affect this
        // run.
        int iRewardResType = Singleton<SYSEquipmentSystem>.Instance().m_iRewardResType;
        int iRewardResNum = Singleton<SYSEquipmentSystem>.Instance().m_iRewardResNum;
        int iRewardTicketType = Singleton<SYSEquipmentSystem>.Instance().m_iRewardTicketType;
        int iRewardTicketNum = Singleton<SYSEquipmentSystem>.Instance().m_iRewardTicketNum;
        m_kOBJRes.SetActive(false);
        m_kOBJTicket.SetActive(false);

        // The ticket row needs both a positive type and a positive count, while the resource row
        // needs only a positive type.
        bool bTicketShow = iRewardTicketType > 0 && iRewardTicketNum > 0;
        if (bTicketShow)
        {
            m_kOBJRes.transform.localPosition = m_fOldResPos;
        }
        else
        {
            // With no ticket, the resource row moves 82 units below its baseline.
            m_kOBJRes.transform.localPosition = m_fOldResPos + new Vector3(0, -82, 0);
        }

        if (iRewardResType > 0)
        {
            RenderUtility.LoadUITexture(m_kTexRes, SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)iRewardResType, 0, -1), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
            // The row is turned on here, but its outline, icon and count stay hidden until the
            // timed steps below.
            m_kLabRes.text = "X      " + iRewardResNum;
            m_kOBJRes.SetActive(true);
            m_kOBJOutLineRes.SetActive(false);
            m_kTexRes.gameObject.SetActive(false);
            m_kLabRes.gameObject.SetActive(false);
        }
        if (bTicketShow)
        {
            RenderUtility.LoadUITexture(m_kTexTicket, SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)iRewardTicketType, 0, -1), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
            m_kLabTicket.text = "X      " + iRewardTicketNum;
            m_kOBJTicket.SetActive(true);
            m_kOBJOutLineTicket.SetActive(false);
            m_kTexTicket.gameObject.SetActive(false);
            m_kLabTicket.gameObject.SetActive(false);
        }

        // First step: after 1 second, outlines and icons appear.
        yield return new WaitForSeconds(1);

        if (iRewardResType > 0)
        {
            m_kOBJOutLineRes.SetActive(true);
            m_kTexRes.gameObject.SetActive(true);
        }
        if (bTicketShow)
        {
            m_kOBJOutLineTicket.SetActive(true);
            m_kTexTicket.gameObject.SetActive(true);
        }

        // Second step: after another second, counts appear.
        yield return new WaitForSeconds(1);

        if (iRewardResType > 0)
        {
            m_kLabRes.gameObject.SetActive(true);
        }
        if (bTicketShow)
        {
            m_kLabTicket.gameObject.SetActive(true);
        }
        // The background button becomes clickable only after the full reveal. Before that, only
        // the 20-second timer can close the screen.
        m_kBtnBG.SetActive(true);
    }
    void OnClickBattle(GameObject go)
    {
        Finish();
    }
    void Finish()
    {
        MessageHelper.Broadcast(MessageName.MN_BattleActivityFinish);
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Activity_Equipment_Finish);
    }
}
