/*
 * One row of the friend list. It fills the name, skill, card, gift count and power-title labels
 * and the online sprite from a FriendData, and it shows a portrait that it creates on first use.
 * The owning UIFriend first calls Init with itself and the row index, and SetData can then refill
 * the row any number of times. A click sends the stored player ID and index back to the owner's
 * SetSelectFriend, and the owner sets the row's highlight through SetSelectData.
 */
using UnityEngine;
using sanguoprotocol;

public class UIFriendBaseItem : MonoBehaviour
{
    public UILabel m_kLabPlayerName;
    public UILabel m_kLabZhanliLevel;
    public UILabel m_kLabGiftCount;
    public UILabel m_kLabCardName;
    public UILabel m_kLabSkillDes;

    private UIPortraitById m_kHead;

    public UISprite m_kSprState;

    public UISprite m_kSprSelect;

    /// <summary>
    /// SetData resets this to 0 and sets the real ID only after the card lookup succeeds, so a row
    /// with null data or an unknown card reports 0 when clicked.
    /// </summary>
    private int m_iPlayerID;
    private int m_iIndex;

    private UIFriend m_kUIFriend;

    public UIFriendBaseItem()
    {
        m_iPlayerID = 0;
    }

    // Use this for initialization
    void Start()
    {
    }

    void OnDestroy()
    {
        // After the owner reference is cleared, OnClick no longer forwards clicks.
        m_kUIFriend = null;
    }

    public void Init(UIFriend rFriend, int iIndex)
    {
        m_kUIFriend = rFriend;
        m_iIndex = iIndex;
    }

    public void SetData(FriendData rData)
    {
        m_iPlayerID = 0;

        if (null == rData)
            return;
        m_kLabPlayerName.text = rData.strName;

        // The portrait is created once per row and reused on later refreshes. It stays hidden
        // until the end of SetData.
        if (null == m_kHead)
        {
            m_kHead = UICardFactory.GetUIPortraitById();
            m_kHead.gameObject.SetActive(false);
            m_kHead.transform.parent = this.gameObject.transform;
            m_kHead.transform.localScale = new Vector3(1, 1, 1);
            m_kHead.transform.localPosition = new Vector3(2.8f, 0, -5);
        }

        SYSBattleSystem.CSVSkillItem skillItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(rData.iSkill);
        if (skillItem != null)
            m_kLabSkillDes.text = string.Format(ConstString.FriendTroopSkillDesFormat, ConstString.FriendSkill, skillItem.strName, string.Empty);

        CSVCard.Item cardItem = CSVCard.Instance().GetItem(rData.iCardID);
        // If the card ID is unknown, SetData stops here, so the card name, gift count, title,
        // portrait and player ID keep their earlier values.
        if (cardItem == null)
            return;

        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.CR_Japanese:
                m_kLabCardName.text = string.Format(ConstString.UI_FRIEND_FriendCard, "\n") + cardItem.strName;
                break;
            default:
                m_kLabCardName.text = string.Format(ConstString.UI_FRIEND_FriendCard, cardItem.strName);
                break;
        }


        // For example, an iReciveGiftCount of 2 shows the access-order text followed by "2/3".
        m_kLabGiftCount.text = ConstString.UI_Friend_AccessOrder + rData.iReciveGiftCount.ToString() + "/3";

        m_kHead.SetId(rData.iCardID);

        m_iPlayerID = rData.iPlayerID;

        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.CR_Japanese:
                m_kLabZhanliLevel.text = SYSInfoSystem.Instance().GetZhanliTitle(rData.iZhanli);
                break;
            default:
                m_kLabZhanliLevel.text = ConstString.UI_Friend_ZhanliLv + SYSInfoSystem.Instance().GetZhanliTitle(rData.iZhanli);
                break;
        }


        // Any positive bOnLine selects the online sprite, and zero or a negative value selects the
        // other one.
        if (rData.bOnLine > 0)
            m_kSprState.spriteName = "friend_btm_01";
        else
            m_kSprState.spriteName = "friend_btm_02";

        //排行榜处理
        if (rData.iRankType >= 0 && rData.iRankType == 100 && rData.iRankNum == 1)
        {
            UIPortrait UIPo = m_kHead.GetComponent<UIPortrait>();
            if (UIPo == null)
                return;
            UIPo.SetTopListFx(true);
        }

        m_kHead.gameObject.SetActive(true);
        // Only z is changed, to -5, so any x and y that a grid has assigned are kept.
        this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y, -5.0f);
        this.gameObject.SetActive(true);
    }

    private void OnClick()
    {
        // This does nothing until Init has set the owner.
        if (null != m_kUIFriend)
            m_kUIFriend.SetSelectFriend(m_iPlayerID, m_iIndex);
    }

    public void SetSelectData(bool bSelect)
    {
        if (bSelect)
            m_kSprSelect.spriteName = "friend_btm_bg_03";
        else
            m_kSprSelect.spriteName = "friend_btm_bg_04";

    }
}
