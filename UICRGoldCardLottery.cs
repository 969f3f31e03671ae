/*
 * Runs a card lottery screen for an activity owned by a UIActivityCRGoldCard. Start hides the exit
 * button and builds the base prefab, the title and the lottery card item. It wires the card click
 * to send the lottery request and the finish callback to show the exit button. The lottery
 * response message feeds the drawn cards to the card item, and exit or title return hands control
 * back through OnLotteryFinish.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICRGoldCardLottery : MonoBehaviour {
	public GameObject m_kLabelGet;
	public GameObject m_kPanel;
	public GameObject m_kExitButton;
	private UILotteryShow m_kUILotteryCardItem;
	public UIActivityCRGoldCard m_kUICRGoldCard;
	
	void ActiveExitButton() {
		m_kExitButton.SetActive(true);
	}

	void OnTitleReturn() {
		m_kUICRGoldCard.OnLotteryFinish();
	}
	// Use this for initialization
	void Start () {
		m_kExitButton.SetActive(false);
		GameObject go = ResourceMgr.LoadUIResources("UI/UI_LOTTERY_BASE_Prefab");
		UIManager.AddChild(m_kPanel, go);
		UIEventListener.Get(m_kExitButton).onClick += onExit;
		Singleton<UIManager>.Instance().AddTitleToPanel(m_kPanel, 0, false);
		m_kUILotteryCardItem = UICardFactory.GetUILotteryCardItem(false);
		m_kUILotteryCardItem.AddToPanel(m_kPanel);
		m_kUILotteryCardItem.SetClicker (OnCSLottery);
		m_kUILotteryCardItem.SetFinishDealer(ActiveExitButton);
		
		MessageHelper.AddListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, OnLotteryCardFinish);
	}

	void OnDestroy() {
		MessageHelper.RemoveListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, OnLotteryCardFinish);
	}
	

	bool OnCSLottery(GameObject go) {
		int nActivityID = m_kUICRGoldCard.GetActivityId();
		
		sanguoprotocol.GameEvent kMsg = new sanguoprotocol.GameEvent();

		kMsg.intparam = new List<int>();
		// The request carries the activity id followed by 6.
		kMsg.intparam.Add(nActivityID);
		kMsg.intparam.Add(6);
		Game.Instance().GetNetMsgSender().Send(kMsg, ProtocolType.CS_ACTIVITY_EVENT);

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ENUM_MESSAGE_SC.SC_SPECIFIED_CARD_LOTTERY, 0.0f, 5.0f);
		return true;
	}

	int GetLotteryType() {
		CSVLevel.Item lvItem =  CSVLevel.Instance().GetItem(Singleton<GameGlobalData>.Instance().GetSelectedLevel());
		if (lvItem != null) {
			return lvItem.nCardLotteryType;
		}
		// Returns -1 when the selected level has no row.
		return -1;
	}

	public void OnLotteryCardFinish(Card realCard, List<Card> lieCards) {
		// A response arriving before Start has created the card item is ignored.
		if (m_kUILotteryCardItem != null) {
			 // The result of Collected for the real card is passed as the fourth argument.
			 bool bNew = Singleton<SYSCardSystem>.Instance().Collected(realCard.GetCsvId());
			 m_kUILotteryCardItem.LotteryCardsShow(realCard, lieCards, false, bNew);
		}
	}
	
	 void onExit(GameObject go) {
		m_kUICRGoldCard.OnLotteryFinish();
	}
}
