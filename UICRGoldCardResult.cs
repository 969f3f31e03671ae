/*
 * Init must run once first: it makes the got-card view and wires the buttons, with confirm sharing
 * change's handler. WaitResult starts polling; each Update takes the activity's result, deletes it
 * from the activity so it is shown only once, and shows it. Change and confirm return to the
 * parent's title; continue returns to card choosing, centred on the drawn card.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Shows a specified-card gold card draw result: the card, then progress counting up from the old
/// to the new percent. While the player picks a difficulty, a marquee label runs across the panel.
/// </summary>
public class UICRGoldCardResult : MonoBehaviour {

    public UIActivityCRGoldCard m_kParent;

    //卡片上
    public UICardShow m_kCardShowUI;
    public GameObject m_kGotCardPanel;
    private UIRemoteCard m_kGotCard;

    //获得文字
    public GameObject m_kGotDesc;
    public UILabel m_lblGetDesc;

    //返回点击
    public GameObject m_kChangeBtn;

    //继续点击
    public GameObject m_kContinueBtn;

    //确认消失
    public GameObject m_kConfirm;

    public UILabel m_lblGotPercent;

    public UITexture m_kGotPercentTex;

    //跑马灯
    public UILabel m_kMarquee;
    public float m_fMarqueeWidth = 600.0f;
    public float m_fMarqueeSpeed = 100.0f;
    private bool m_bMarquee;

    private bool m_bWatingResult;

    private int m_nActivityID;

    /// <summary>
    /// The last result taken; continue reads its card index, so it needs a result shown first.
    /// </summary>
    private CRGoldCardResult m_kResult;

    public void Init()
    {
        m_kGotCard = UICardFactory.GetUIRemoteCard();
        UIManager.AddChild(m_kGotCardPanel, m_kGotCard.gameObject);
        m_kGotCard.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_kGotCard.gameObject.transform.localScale = new Vector3(1, 1, 1);

        UIEventListener.Get(m_kChangeBtn).onClick += onChange;
        UIEventListener.Get(m_kContinueBtn).onClick += onContinue;
        UIEventListener.Get(m_kConfirm).onClick += onChange;
    }

    void onChange(GameObject kGo)
    {
        m_kParent.OnTitleReturnL();
        gameObject.SetActive(false);
    }

    void onContinue(GameObject kGo)
    {
        // The drawn card's index becomes the parent's selection, and the card show is centred on
        // the same index.
        m_kParent.SetSelectIndex(m_kResult.m_nCardIndex);
        m_kParent.SetPanelSelectMode();
        m_kCardShowUI.CenterToIndex(m_kResult.m_nCardIndex);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts the marquee from the right edge; it runs until a result is shown.
    /// </summary>
    public void StartMarquee()
    {
        // With the default width 600 and speed 100 the label starts at x = 300 and reaches -300
        // after 6 s, then wraps.
        m_kMarquee.transform.localPosition = new Vector3(m_fMarqueeWidth / 2, 0, 0);
        m_kMarquee.gameObject.SetActive(true);
        m_bMarquee = true;
    }

    void Update()
    {
        if (m_bMarquee)
        {
            // Once the label has run off the left edge it starts again from the right edge.
            Vector3 kPos = m_kMarquee.transform.localPosition;
            kPos.x -= m_fMarqueeSpeed * Time.deltaTime;
            if (kPos.x < -m_fMarqueeWidth / 2)
            {
                kPos.x = m_fMarqueeWidth / 2;
            }
            m_kMarquee.transform.localPosition = kPos;
        }

        if (!m_bWatingResult)
        {
            return;
        }

        // A missing activity or a null result keeps the flag set, so the poll repeats next frame.
        var activity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityCRGoldCard;
        if (activity != null)
        {
            var result = activity.GetResult();
            if (result != null)
            {
                m_kResult = result;
                // The result is deleted before it is shown, so a later wait sees only a new one.
                activity.DeleteResult();
                m_bWatingResult = false;
                showResult(activity);
            }
        }
    }

    public void WaitResult(int nActivityID)
    {
        m_nActivityID = nActivityID;
        m_bWatingResult = true;
    }

    private void showResult(SYSActivityCRGoldCard activity)
    {
        m_bMarquee = false;
        m_kMarquee.gameObject.SetActive(false);

        // The result carries only a slot index; the activity maps it to the card's table id.
        int nCardID = activity.GetCardCsvID(m_kResult.m_nCardIndex);
        Card kCard = new Card(nCardID, 1, 0);
        m_kGotCard.SetReomoteCard(kCard);
        m_kGotCard.gameObject.SetActive(true);
        m_lblGotPercent.gameObject.SetActive(true);
        m_kGotPercentTex.gameObject.SetActive(true);
        m_lblGetDesc.text = ConstString.CongratulationsToGet + kCard.Name();

        StartCoroutine(_playPercentAnim(m_kResult.m_nOriPercent, m_kResult.m_nCurPercent));
    }

    /// <summary>
    /// Adds one percent every 0.5 s; at 100 or more the card is won and only confirm is shown.
    /// </summary>
    IEnumerator _playPercentAnim(int nOriPercent, int nCurPercent)
    {
        setPercentDisplay(nOriPercent);

        // Waits one frame after showing the old percent before counting starts.
        yield return null;

        int nCurAnimPercent = nOriPercent;
        // From 37 to 40 takes three steps, 1.5 s; if the new percent is not above the old, no step
        // runs.
        while (nCurAnimPercent < nCurPercent)
        {
            yield return new WaitForSeconds(0.5f);
            nCurAnimPercent++;
            setPercentDisplay(nCurAnimPercent);
        }

        // Decided on the new percent, not the counted one, so 100 or more ends with confirm only.
        if (nCurPercent >= 100)
        {
            m_kGotDesc.SetActive(true);
            m_kGotPercentTex.gameObject.SetActive(false);
            m_lblGotPercent.gameObject.SetActive(false);
            m_kConfirm.SetActive(true);
            m_kContinueBtn.SetActive(false);
        }
        else
        {
            m_kGotDesc.SetActive(false);
            m_kChangeBtn.SetActive(true);
            m_kContinueBtn.SetActive(true);
        }
    }

    private void setPercentDisplay(int nPercent)
    {
        m_lblGotPercent.text = UTF8String.ActivityGoldCardPercentDesc(nPercent);
        // The shader's _AlphaCutoff gets the percent as a fraction: 40 gives 0.4.
        m_kGotPercentTex.material.SetFloat("_AlphaCutoff", nPercent / 100.0f);
    }
}
