/*
 * Battle skill tutorial in two stages. Show turns on the first guide and places a portrait of a
 * matching card and the button marker where the battlefield UI says. A click on the first button
 * tries to press the first active warrior button in the scene. If one was pressed, or on any later
 * click, the guide moves to its second stage. A click on the second button presses the skill
 * button only if a card was pressed, then reports completion and closes the guide.
 */
using UnityEngine;

public class UIGuide_Skill : UIGuideBase 
{
	public GameObject m_kFirstBtn;
	public GameObject m_kSecondBtn;
	public GameObject m_kGuideOne;
	public GameObject m_kGuideTwo;
	public Transform m_kHead;
    public Transform m_kButton;

	/// <summary>
	/// Set by the first button's latest click; the second button triggers the skill only when it is
	/// true.
	/// </summary>
	bool m_bCardSelected;

    int m_nClickBtnOneCount;
    int m_nClickBtnTwoCount;

	public override void Show(GameObject kParent)
	{
	    gameObject.SetActive(true);
		
		m_kGuideOne.SetActive(true);
        ShowGuideCard();
		
		UIEventListener.Get(m_kFirstBtn).onClick += OnClick;
		UIEventListener.Get(m_kSecondBtn).onClick += OnClick;
	}
	
	void ShowGuideCard()
	{
		Card card = null;
		// Scans card slots 0 to 99 and stops at the first card whose GetCsvId is 198 to 202. If
		// none matches, card keeps whatever slot 99 returned, which may be null or a card outside
		// that range.
		for(int i = 0; i < 100; ++i)
		{
			card = Singleton<SYSCardSystem>.Instance().FindOneCard(i);
			if(card != null && card.GetCsvId() >= 198 && card.GetCsvId() < 203)
				break;
		}

        if (card != null)
        {
            UIPortraitById pUIPortrait = UICardFactory.GetUIPortraitById();
            UIManager.AddChild(m_kHead.gameObject, pUIPortrait.gameObject);
            pUIPortrait.transform.parent = m_kHead;
            pUIPortrait.SetCard(card);
            pUIPortrait.gameObject.SetActive(true);

            m_kHead.localPosition = Game.Instance().GetBattlefield().m_kUIBattlefield.GetSkillGuideButton1();

            m_kButton.localPosition = Game.Instance().GetBattlefield().m_kUIBattlefield.GetSkillGuideButton2();
        }
	}

    bool GetGuideCardBtn()
    {
        UIBattlefieldBtnItem[] btns = GameObject.FindObjectsOfType<UIBattlefieldBtnItem>();
        if (btns == null)
        {
            return false;
        }
        for (int i = 0; i < btns.Length; ++i)
        {
            if (btns[i].gameObject.activeSelf)
            {
                btns[i].OnWarriorBtnClick(gameObject);
                return true;
            }
        }
        return false;
    }

    void GetSkillBtn()
    {
        UIBattlefield UIbattle = GameObject.FindObjectOfType(typeof(UIBattlefield)) as UIBattlefield;

        if (UIbattle == null)
        {
            return;
        }
        UIbattle.OnSkillBtnClick(gameObject);
    }

	void OnClick(GameObject kGo)
	{
		if(kGo == m_kFirstBtn)
		{
            ++m_nClickBtnOneCount;
            // A second or later click advances the guide even when no warrior button was found.
            if (m_nClickBtnOneCount > 1)
            {
                m_kGuideOne.SetActive(false);
                m_kGuideTwo.SetActive(true);
            }

            if (GetGuideCardBtn())
            {
                m_kGuideOne.SetActive(false);
                m_kGuideTwo.SetActive(true);
                m_bCardSelected = true;
            }
            else
            {
                m_bCardSelected = false;
            }
		}
		else if(kGo == m_kSecondBtn)
		{
            ++m_nClickBtnTwoCount;
            // Both branches send the same finish request; only the first click can also press the
            // skill button.
            if (m_nClickBtnTwoCount > 1)
            {
                sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
                guideReq.prototype = 301;
                guideReq.eGuideType = 5;
                Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

                Game.Instance().GetGuide().Close();
            }
            else
            {
                if (m_bCardSelected)
                {
                    GetSkillBtn();
                }
                sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
                guideReq.prototype = 301;
                guideReq.eGuideType = 5;
                Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

                Game.Instance().GetGuide().Close();
            }
		}
	}
}
