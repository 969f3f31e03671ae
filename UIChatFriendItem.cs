/*
 * Shows one friend in the friend picker: name, power title, portrait, card name, skill text and a
 * texture for the character type. The talk button opens a private channel for that friend in the
 * chat window and closes the picker. OnTalk uses the ID and name saved by the last SetData call
 * that got past the input checks.
 */
using UnityEngine;
using sanguoprotocol;

public class UIChatFriendItem : MonoBehaviour {
	public UILabel m_kNameLabel;
	public UILabel m_kZhanliLabel;
	public UILabel m_kLabSkillDes;
	public UILabel m_kLabCardName;
	public UITexture m_kTexCharType;
	public GameObject m_kBtnTalk;
	public GameObject m_kFriendPanel;
	public UIChat m_kPanelChat;
	private int m_nFriendId;
	private string m_strFriendName;
	private UIPortraitById kCard;


	public void Start()
	{
		UIEventListener.Get (m_kBtnTalk).onClick += OnTalk;
	}

	public void SetData(FriendData rInfo)
	{
		if (rInfo == null)
						return;
		// An empty name or a zero player ID leaves the previous friend's data in place, including
		// the ID that OnTalk will use.
		if(rInfo.strName == string.Empty || rInfo.iPlayerID == 0)
			return;
		m_nFriendId = rInfo.iPlayerID;
		m_strFriendName = rInfo.strName;
		m_kNameLabel.text = m_strFriendName;
		m_kZhanliLabel.text = SYSInfoSystem.Instance ().GetZhanliTitle (rInfo.iZhanli);
		// The portrait is created only the first time; each call gives it this friend's card.
		if (kCard == null) {
			kCard = UICardFactory.GetUIPortraitById();
			kCard.transform.parent = gameObject.transform;
			kCard.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			kCard.transform.localPosition = new Vector3 (-20,1,-2);
			kCard.gameObject.SetActive(true);
		}
		kCard.SetId(rInfo.iCardID);
		if (rInfo.iRankType >= 0) {
			// The top-list effect is turned on only for first place in the velocity ranking.
			if (rInfo.iRankType == (int)ref3v3GroupType.REFTYPE_VELOCITY && rInfo.iRankNum == 1) {
				UIPortrait port = kCard.GetComponent<UIPortrait>();
				// If the portrait has no UIPortrait component, the card name, skill text and
				// character texture are left unchanged.
				if (port == null)
					return;
				port.SetTopListFx(true);
			}
		}
		CSVCard.Item cardItem = CSVCard.Instance().GetItem(rInfo.iCardID);
		
		if (cardItem == null)
			return;
		m_kLabCardName.text = ConstString.CharInfContent24 + cardItem.strName;
		SYSBattleSystem.CSVSkillItem item = SYSBattleSystem.Instance().GetCSVSkill(rInfo.iSkill);
		if (item != null) {
			// The third format argument is an empty string, so only the skill label and name fill
			// the template.
			m_kLabSkillDes.text = string.Format(ConstString.FriendTroopSkillDesFormat, ConstString.FriendSkill, item.strName, string.Empty);
		}
		string texName = SYSInfoSystem.Instance().GetCharBigTexName((int)rInfo.iCharType);
		RenderUtility.LoadUITexture(m_kTexCharType,texName,RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED,null);
		
	}

	public void OnTalk(GameObject kGo)
	{
		ChatRecords kTalk = new ChatRecords ();
		// Channel type 2 with the friend's player ID as channel ID, an empty message list and
		// marked as read.
		kTalk.channelType = 2;
		kTalk.channelID = m_nFriendId;
		kTalk.msgList = new System.Collections.Generic.List<sanguoprotocol.ChatMsg>();
		kTalk.beRead = true;
		kTalk.channelName = m_strFriendName;
		m_kPanelChat.AddChannel (kTalk);
		m_kFriendPanel.SetActive (false);

	}
}
