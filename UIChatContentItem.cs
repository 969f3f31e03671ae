/*
 * Renders one chat message as a bubble on either the left side or the right side of the item. The
 * side is chosen by comparing the sender's ID with the local player's ID. Init hides every label
 * and sprite. Then SetData creates the two portraits on its first call and reuses them afterwards.
 * It shows the widgets for the chosen side and hides the other side's. It fills in the text and
 * the name line, and stretches the bubble sprite to fit the text's width.
 */
using UnityEngine;
using sanguoprotocol;
public class UIChatContentItem : MonoBehaviour 
{
	public UILabel m_kLabelOther;
	public UISprite m_kSpriteOther;
	/// <summary>
	/// Created on the first SetData call rather than set in the Inspector, so it stays null until a
	/// message has been shown.
	/// </summary>
	UIPortraitById m_kHeadOther;
	public UILabel m_kNameOther;
	
	public UILabel m_kLabelMine;
	public UISprite m_kSpriteMine;
	UIPortraitById m_kHeadMine;
	public UILabel m_kNameMine;
	void Start () {
		
	}
	/// <summary>
	/// Local positions for the two portraits: the other sender's sits on the left, the player's own
	/// on the right.
	/// </summary>
	Vector3 vOtherPos = new Vector3(-289, -8, 1);
	Vector3 vMinePos = new Vector3(297, -8, 1);
	/// <summary>
	/// Neither argument is read; the call only hides the text, bubble and name widgets of both
	/// sides.
	/// </summary>
	public void Init(UIChatContentPanel rPanel, int index)
	{
		m_kSpriteOther.gameObject.SetActive(false);
		m_kLabelOther.gameObject.SetActive(false);
		m_kNameOther.gameObject.SetActive(false);
		m_kSpriteMine.gameObject.SetActive(false);
		m_kLabelMine.gameObject.SetActive(false);
		m_kNameMine.gameObject.SetActive(false);
	}
	public void SetData(ChatMsg rInfo)
	{
		if (rInfo == null)
			return;
		// An empty message leaves the item exactly as it was, with no widgets shown or hidden.
		if (rInfo.strContent == string.Empty)
			return;
		if(m_kHeadOther == null){
			m_kHeadOther = UICardFactory.GetUIPortraitById();
			m_kHeadOther.transform.parent = gameObject.transform;
			m_kHeadOther.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			m_kHeadOther.transform.localPosition = vOtherPos;
		}
		if(m_kHeadMine == null){
			m_kHeadMine = UICardFactory.GetUIPortraitById();
			m_kHeadMine.transform.parent = gameObject.transform;
			m_kHeadMine.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			m_kHeadMine.transform.localPosition = vMinePos;
		}
		
		// Any message whose sender ID differs from the local player's ID goes on the left side.
		if(rInfo.iSrcID != PlayerData.Instance().GetPlayerID())
		{
			m_kHeadOther.gameObject.SetActive(true);
			m_kSpriteOther.gameObject.SetActive (true);
			m_kLabelOther.gameObject.SetActive (true);
			m_kNameOther.gameObject.SetActive (true);
			
			m_kHeadMine.gameObject.SetActive(false);
			m_kSpriteMine.gameObject.SetActive (false);
			m_kLabelMine.gameObject.SetActive (false);
			m_kNameMine.gameObject.SetActive (false);
			
			m_kLabelOther.text = rInfo.strContent;
			string zhanliTitle = string.Empty;
			// The sender's power value is mapped to a level, and that level looks up a title row;
			// with no row, the name is shown without a bracketed title.
			int nZhanli = SYSInfoSystem.Instance().GetZhanliLevel (rInfo.iZhanliLevel);
			CSVZhanliLevel.Item item = CSVZhanliLevel.Instance ().GetItem (nZhanli);
			if (item != null) {
				zhanliTitle = item.strTitle;
				m_kNameOther.text = rInfo.strSrcName + "  [" + zhanliTitle + "]";
			} else {
				m_kNameOther.text = rInfo.strSrcName;
			}
			if (rInfo.iRankType >= 0) {
				// Rank text is added only for ranks 1 to 10 of a non-negative rank type.
				if (rInfo.iRankNum >= 1 && rInfo.iRankNum <= 10) {
					m_kNameOther.text += UTF8String.GetChatRankDesc(rInfo.iRankType, rInfo.iRankNum);
					if (rInfo.iRankType == (int)ref3v3GroupType.REFTYPE_VELOCITY && rInfo.iRankNum == 1) {
						UIPortrait port = m_kHeadOther.GetComponent<UIPortrait>();
						// A portrait without a UIPortrait component ends the call here, so the
						// bubble is not resized and the head card ID is not set.
						if (port == null)
							return;
						port.SetTopListFx(true);
					}
				}
			}
			Vector2 labelSize = m_kLabelOther.relativeSize;
			// Bubble width comes from the label's rendered width: a relative width of 10 at scale
			// 20 gives 200, so the sprite becomes 250 wide.
			float xOffset = labelSize.x * m_kLabelOther.transform.localScale.x;
			if (xOffset < 550f && xOffset > 0f)
			{
				m_kLabelOther.lineWidth = 0;
				m_kSpriteOther.transform.localScale = new Vector3(50 + xOffset, 80, 1);
			}
			else
			{
				// Text of width 550 or more, or of zero width, is wrapped at 555 and gets a
				// fixed-width bubble.
				m_kLabelOther.lineWidth = 555;
				m_kSpriteOther.transform.localScale = new Vector3(590, 80, 1);
			}
			m_kHeadOther.SetId(rInfo.iHeadCardID);
		}
		else
		{
			m_kHeadMine.gameObject.SetActive(true);
			m_kSpriteMine.gameObject.SetActive (true);
			m_kLabelMine.gameObject.SetActive (true);
			m_kNameMine.gameObject.SetActive (true);
			
			m_kHeadOther.gameObject.SetActive(false);
			m_kSpriteOther.gameObject.SetActive (false);
			m_kLabelOther.gameObject.SetActive (false);
			m_kNameOther.gameObject.SetActive (false);
			
			m_kLabelMine.text = rInfo.strContent;
			string zhanliTitle = string.Empty;
			int nZhanli = SYSInfoSystem.Instance().GetZhanliLevel (rInfo.iZhanliLevel);
			CSVZhanliLevel.Item item = CSVZhanliLevel.Instance ().GetItem (nZhanli);
			if (item != null) {
				zhanliTitle = item.strTitle;
				m_kNameMine.text = rInfo.strSrcName + "  [" + zhanliTitle + "]";
			} else {
				m_kNameMine.text = rInfo.strSrcName;
			}
			if (rInfo.iRankType >= 0) {
				if (rInfo.iRankNum >= 1 && rInfo.iRankNum <= 10) {
					m_kNameMine.text += UTF8String.GetChatRankDesc(rInfo.iRankType, rInfo.iRankNum);
					if (rInfo.iRankType == (int)ref3v3GroupType.REFTYPE_VELOCITY && rInfo.iRankNum == 1) {
						UIPortrait port = m_kHeadMine.GetComponent<UIPortrait>();
						if (port == null)
							return;
						port.SetTopListFx(true);
					}
				}
			}
			float xOffset = m_kLabelMine.relativeSize.x * m_kLabelMine.transform.localScale.x;
			if (xOffset < 550f && xOffset > 0f)
			{
				m_kLabelMine.lineWidth = 0;
				// A short own message is anchored on its right edge so it lines up toward the
				// player's portrait; wrapped text goes back to a left pivot.
				m_kLabelMine.pivot = UIWidget.Pivot.Right;
				m_kSpriteMine.transform.localScale = new Vector3(50 + xOffset, 80, 1);
			}
			else
			{
				m_kLabelMine.lineWidth = 555;
				m_kLabelMine.pivot = UIWidget.Pivot.Left;
				m_kSpriteMine.transform.localScale = new Vector3(593, 80, 1);
			}
			m_kHeadMine.SetId(rInfo.iHeadCardID);
		}
	}
	void Update () {
	
	}
}
