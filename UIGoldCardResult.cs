/*
 * Shows the outcome of a gold card draw. After Init builds the result card and wires the buttons,
 * WaitResult stores the activity ID and sets a waiting flag. Update then polls that activity every
 * frame until a result appears, takes it, deletes it from the activity and calls showResult.
 * showResult shows the won card and starts a coroutine that steps the percentage up and then picks
 * the closing buttons. Return and confirm go back through the parent's OnTitleReturnL, while
 * continue sends the parent back to selection, centered on the result's card index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIGoldCardResult : MonoBehaviour {

    public UIActivityGoldCard m_kParent;
    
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

    /// <summary>
    /// Set by WaitResult and cleared once a result is taken. While it is false, Update does
    /// nothing.
    /// </summary>
    private bool m_bWatingResult;

    private int m_nActivityID;

    /// <summary>
    /// The result is kept after it is shown so that onContinue can read its card index.
    /// </summary>
    private GoldCardResult m_kResult;

    // Use this for initialization
    void Start () {
	}

    public void Init()
    {
        initCardUI();
        uiListen();
    }

    void initCardUI()
    {
        m_kGotCard = UICardFactory.GetUIRemoteCard();
        UIManager.AddChild(m_kGotCardPanel, m_kGotCard.gameObject);
        m_kGotCard.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_kGotCard.gameObject.transform.localScale = new Vector3(1, 1, 1);
    }
    
    void uiListen()
    {
        //显示返回卡片
        UIEventListener.Get(m_kChangeBtn).onClick += onChange;
        
        //显示继续卡片
        UIEventListener.Get(m_kContinueBtn).onClick += onContinue;

        //确认后返回
        UIEventListener.Get(m_kConfirm).onClick += onChange;
    }

    void onChange(GameObject kGo)
    {
        m_kParent.OnTitleReturnL();
        gameObject.SetActive(false);
    }

    void onContinue(GameObject kGo)
    {
        m_kParent.SetSelectIndex(m_kResult.m_nCardIndex);
        m_kParent.SetPanelSelectMode();
        m_kCardShowUI.CenterToIndex(m_kResult.m_nCardIndex);
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update () 
    {
        if (!m_bWatingResult)
        {
            return;
        }

        var activity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityGoldCard;
        if (activity != null)
        {
            var result = activity.GetResult();
            if (result != null)
            {
                m_kResult = result;
                // The result is deleted from the activity as soon as it is taken, so each result
                // is shown only once.
                activity.DeleteResult();
                m_bWatingResult = false;
                showResult();
            }
        }
    }

    /// <summary>
    /// WaitResult must come after Init, because showResult uses the card created in initCardUI.
    /// </summary>
    public void WaitResult(int nActivityID)
    {
        this.m_nActivityID = nActivityID;
        m_bWatingResult = true;
    }

    private void showResult()
    {
        if (m_kResult == null)
        {
            return;
        }
        var activity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityGoldCard;
        if (activity == null)
        {
            return;
        }
        
        int nCardID = activity.GetCardCsvID(m_kResult.m_nCardIndex);
        Card kCard = new Card(nCardID, 1, 0);
        m_kGotCard.SetReomoteCard(kCard);
        m_kGotCard.gameObject.SetActive(true);
        m_lblGotPercent.gameObject.SetActive(true);
        m_kGotPercentTex.gameObject.SetActive(true);
        m_lblGetDesc.text = ConstString.CongratulationsToGet + kCard.Name(); 
        Debug.Log("ori percent: " + m_kResult.m_nOriPercent);
        Debug.Log("cur percent: " + m_kResult.m_nCurPercent);

        StartCoroutine(_playPercentAnim(m_kResult.m_nOriPercent, m_kResult.m_nCurPercent));
    }
    
    IEnumerator _playPercentAnim(int nOriPercent, int nCurPercent)
    {
        setPercentDisplay(nOriPercent);

        // The starting value stays on screen for one frame before the stepping begins.
        yield return null;

        int nCurAnimPercent = nOriPercent;
        while (true)
        {
            // Every half second the shown value goes up by one until it reaches nCurPercent. For
            // example, going from 40 to 43 shows 41, 42 and 43 after three waits, and a fourth
            // wait ends the loop, about 2 s in all. If nOriPercent is already at or above
            // nCurPercent, the loop ends after one wait.
            yield return new WaitForSeconds(0.5f);
            
            if (nCurAnimPercent < nCurPercent)
            {
                nCurAnimPercent++;
                setPercentDisplay(nCurAnimPercent);
            }
            else
            {
                break;
            }
        }

        // At 100 or more, the percent display is hidden and only confirm is offered, with continue
        // turned off. Below 100, the return and continue buttons are shown instead.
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
        // The percent becomes a 0–1 value for the material's _AlphaCutoff property. For example,
        // 43 gives 0.43.
        m_kGotPercentTex.material.SetFloat("_AlphaCutoff", nPercent / 100.0f);
    }
}
