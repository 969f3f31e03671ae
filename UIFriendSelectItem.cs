/*
 * One selectable row of the friend selection panel. The panel calls Init with itself, the row
 * index and whether the add button is shown. Start then wires the select, add and optional refuse
 * buttons, and in Kakao builds it adds a nickname label. SetData fills the labels, the portrait,
 * the large head texture and the friend-value tag from a FriendData. The select button reports the
 * player ID and index to the panel, and the add and refuse buttons send requests to the friend
 * system for the stored ID.
 */
using UnityEngine;
using sanguoprotocol;

public class UIFriendSelectItem :MonoBehaviour
{
    #region 私有成员

    private UIFriendSelectPanel m_kPanel;
    private int m_iIndex;
    /// <summary>
    /// Set by Init. SetData uses it to decide whether the friend-value tag can show.
    /// </summary>
    private bool m_bShowAddBtn;

    /// <summary>
    /// This stays 0 until SetData gets past the card lookup and the rank effect. The add and refuse
    /// handlers do nothing for 0, because they require a positive ID.
    /// </summary>
    private int m_iPlayerID;

    public UILabel m_kLabPlayerName;
    public UILabel m_kLabZhanliLevel;
    public UILabel m_kLabCardName;
    public UILabel m_kLabSkillDes;
    public UILabel m_kLabFriendValue;
    private UIPortraitById m_kHead;
    public GameObject m_kBtnAdd;
    public GameObject m_kBtnRefuse;

    public UISprite m_kSprSelect;

    public UITexture m_kTexHead;

    // 点击选择按钮
    public GameObject m_kBtnChick;

    private UILabel m_kKakaoName;

    /// <summary>
    /// Holds the name of the last head texture that was loaded. SetData compares against it so it
    /// does not reload the same texture on every refresh.
    /// </summary>
    private string m_strTextureHead = string.Empty;

    #endregion

    #region 操作

    void Start()
    {
        // Start reads m_iPlayerID, so the Kakao nickname appears only if SetData ran before this
        // row's first frame and the ID matches a Kakao account.
        if (CSVUtility.IsKakao())
        {
            Friend_KK fdKK = Singleton<SYSFriendSystemKK>.Instance().GetFriendAccountByPid(m_iPlayerID);
            if (null != fdKK)
            {
                // This clones the power-title label as a sibling, so the nickname label gets the
                // same look. The clone takes the title label's spot, and the title label moves 30
                // units down.
                m_kKakaoName = NGUITools.AddChild(m_kLabZhanliLevel.transform.parent.gameObject, m_kLabZhanliLevel.gameObject).GetComponent<UILabel>();
                Vector3 position = m_kLabZhanliLevel.transform.localPosition;

                m_kKakaoName.transform.localPosition = position;
                m_kKakaoName.transform.localScale = m_kLabZhanliLevel.transform.localScale;
                m_kKakaoName.text = ConstString.UI_KAKAOSELECT_KAKAO + fdKK.nickname;

                position.y -= 30;
                m_kLabZhanliLevel.transform.localPosition = position;
            }
        }

        UIEventListener.Get(m_kBtnChick).onClick += new UIEventListener.VoidDelegate(OnBtnSelectClick);
        UIEventListener.Get(m_kBtnAdd).onClick += new UIEventListener.VoidDelegate(OnBtnAddClick);

        // The refuse button is optional on the prefab, so it is wired only when it is assigned.
        if (null != m_kBtnRefuse)
            UIEventListener.Get(m_kBtnRefuse).onClick += new UIEventListener.VoidDelegate(OnBtnRefuse);

    }

    // 初始化一条，每一极点击处理函数存在不同,i为哪一条
    public void Init(UIFriendSelectPanel rPanel, int iIndex, bool bShowAddBtn)
    {
        m_kPanel = rPanel;
        m_iIndex = iIndex;
        m_bShowAddBtn = bShowAddBtn;

        m_kBtnAdd.SetActive(bShowAddBtn);
        // SetData later decides again whether the friend-value label is visible, whatever is set
        // here.
        m_kLabFriendValue.gameObject.SetActive(bShowAddBtn);
    }

    // 设置为使用
    public void SetData(FriendData rData)
    {
        m_iPlayerID = 0;

        if (null == rData)
            return;
        m_kLabPlayerName.text = rData.strName;
        
        CSVCard.Item cardItem = CSVCard.Instance().GetItem(rData.iCardID);
        if (cardItem == null)
            return;

        // Japanese and English show the bare card name. CR_Japanese puts the colored prefix on its
        // own line. All other languages keep the prefix and the name on one line. The [fedc6f]…[-]
        // pair is NGUI color markup.
        switch (Singleton<SdkInterface>.Instance().Data.Language)
        {
            case RegionLanguage.Japanese:
            case RegionLanguage.English:
                m_kLabCardName.text = cardItem.strName;
                break;
            case RegionLanguage.CR_Japanese:
                m_kLabCardName.text = "[fedc6f]" + ConstString.CharInfContent24 + "\n[-]" + cardItem.strName;
                break;
            default:
                m_kLabCardName.text = "[fedc6f]" + ConstString.CharInfContent24 + "[-]" + cardItem.strName;
                break;
        }

        SYSBattleSystem.CSVSkillItem skillItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(rData.iSkill);
        if( skillItem != null)
            m_kLabSkillDes.text = "[fedc6f]" + ConstString.FriendSkill + "[-]" + skillItem.strName + "\n" + skillItem.strBrife;

        if (null == m_kHead)
        {
            m_kHead = UICardFactory.GetUIPortraitById();
            m_kHead.transform.parent = this.gameObject.transform;
            m_kHead.transform.localScale = new Vector3(1, 1, 1);
            m_kHead.transform.localPosition = new Vector3(10, 0, -1);
        }
        m_kHead.SetId(rData.iCardID);

        // Here the portrait is shown before the rank check, so it is visible even when SetData
        // returns early below.
        m_kHead.gameObject.SetActive(true);

        //排行榜处理
        if (rData.iRankType >= 0 && rData.iRankType == 100 && rData.iRankNum == 1)
        {
            UIPortrait UIPo = m_kHead.GetComponent<UIPortrait>();
            if (UIPo == null)
                return;
            UIPo.SetTopListFx(true);
        }

        m_iPlayerID = rData.iPlayerID;

        // An empty power title clears the label instead of showing the prefix alone.
        if (SYSInfoSystem.Instance().GetZhanliTitle(rData.iZhanli) != string.Empty)
        {
            switch (Singleton<SdkInterface>.Instance().Data.Language)
            {
                case RegionLanguage.CR_Japanese:
                    m_kLabZhanliLevel.text = SYSInfoSystem.Instance().GetZhanliTitle(rData.iZhanli);
                    break;
                default:
                    m_kLabZhanliLevel.text = "[fedc6f]" + ConstString.UI_Friend_ZhanliLv + "[-]" + SYSInfoSystem.Instance().GetZhanliTitle(rData.iZhanli);
                    break;
            }
        }
        else
            m_kLabZhanliLevel.text = string.Empty;

        string strTexName = GetHeadTexString(rData.iCharType);
        // When a row is refreshed with the same character type, the texture load and the
        // CR_Japanese repositioning are both skipped. They run only when a different texture name
        // comes in.
        if (m_strTextureHead != strTexName)
        {
            RenderUtility.LoadUITexture(m_kTexHead, strTexName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
            m_strTextureHead = strTexName;
            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            { 
                m_kTexHead.transform.localPosition = new Vector3(-305.28f, -22.59f, m_kTexHead.transform.localPosition.z);
                m_kTexHead.transform.localScale = new Vector3(179f, 179f, m_kTexHead.transform.localScale.z);
            }
        }

        // The friend-value tag shows only when the add button is off and the friend system already
        // counts the player as a friend. In add-button mode the tag is always hidden, overriding
        // what Init set.
        if (!m_bShowAddBtn && Singleton<SYSFriendSystem>.Instance().IsFriend(m_iPlayerID))
        {
            m_kLabFriendValue.gameObject.SetActive(true);
            m_kLabFriendValue.text = ConstString.FriendSelectValue;

        }
        else
            m_kLabFriendValue.gameObject.SetActive(false);

        // Only z changes, to -15, so the x and y from the grid are kept.
        this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y, -15.0f);
    }

    private string GetHeadTexString(int iCharType)
    {
        string strTexName = SYSInfoSystem.Instance().GetCharBigTexName(iCharType);
        return strTexName;
    }

    // 选择好友按钮
    private void OnBtnSelectClick(GameObject go)
    {
        if (null != m_kPanel)
            m_kPanel.SetSelectFriend(m_iPlayerID, m_iIndex);
    }
    
    private void OnBtnAddClick(GameObject go)
    {
        // Both request handlers skip an ID of 0, which is what a row holds before valid data has
        // been set.
        if(m_iPlayerID > 0)
            Singleton<SYSFriendSystem>.Instance().ReqConfirmAddFriend( m_iPlayerID);
    }

    private void OnBtnRefuse(GameObject go)
    {
        if (m_iPlayerID > 0)
            Singleton<SYSFriendSystem>.Instance().ReqRefuseFriend( m_iPlayerID);
    }

    public void SetSelectData(bool bSelect)
    {
        if (bSelect)
            m_kSprSelect.spriteName = "friend_btm_bg_03";
        else
            m_kSprSelect.spriteName = "friend_btm_bg_04";
    }

    #endregion
}
