/*
 * Fills one row of the card-selection list from the data the drag panel assigns to it. The data is
 * either a UICardData or a bare guid. A guid with no matching card shows the empty layout, which
 * covers the empty entry. A found card shows its portrait, name, level, militype icon and three
 * stats. The last label shows either a commander-specific bonus or combat power, and selection
 * only toggles the check mark.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 选择界面的武将显示
/// </summary>
public class UICardSelectItem : UIDragBaseItem
{
    private int m_nGuid = -1;                           /// <summary>武将Guid</summary>
    private int m_nCommonderId;
    private ECardAbility m_eType;
    public GameObject m_kCheckState;                    /// <summary>选择状态</summary>
    public UILabel m_kName;                             /// <summary>武将名称</summary>
    public UILabel m_kLevel;                            /// <summary>武将等级</summary>
    public UITexture m_kMiliTypeIcon;                   /// <summary>兵种图标</summary>
    public UILabel m_kWuli;                             /// <summary>武力</summary>
    public UILabel m_kZhili;                            /// <summary>智力</summary>
    public UILabel m_kBingli;                           /// <summary>兵力</summary>
    public UILabel m_kZhanli;                           /// <summary>战力</summary>
	public UIPrompt m_kSelectPrompt;					/// <summary>选中时显示的标签</summary>
    public GameObject m_kWarriorDisplay;                /// <summary>武将界面</summary>
    public GameObject m_kEmptyDisplay;                  /// <summary>空武将界面</summary>
    private UIPortraitByGuid m_kUIPortraitByGuid;       /// <summary>武将头像</summary>

    public void SetGuid(int nGuid)
    {
    }

    /// <summary>
    /// isCommodSelect is true only for UICardData rows. It decides whether the last label shows the
    /// bonus toward the commander or the card's combat power.
    /// </summary>
    protected override void RefreshData()
    {
        bool isCommodSelect = false;
        UICardSelect.UICardData kData = Data as UICardSelect.UICardData;
        if (kData != null)
        {
            m_nGuid = kData.guid;
            m_nCommonderId = kData.commonderid;
            m_eType = kData.eType;
            isCommodSelect = true;
        }
        else
        {
            m_nGuid = (int)Data;
        }
        Card kCard = SYSCardSystem.Instance().FindOneCard(m_nGuid);
        m_kWarriorDisplay.SetActive(kCard != null);
        m_kEmptyDisplay.SetActive(kCard == null);
        // The portrait is created on the first row that has a card and then reused, so it must be
        // hidden when the same row is refilled with an empty entry.
        if (m_kUIPortraitByGuid != null)
            m_kUIPortraitByGuid.gameObject.SetActive(kCard != null);
        if (kCard != null)
        {
            if (m_kUIPortraitByGuid == null)
            {
                m_kUIPortraitByGuid = UICardFactory.GetUIPortraitByGuid();
                UIManager.AddChild(gameObject, m_kUIPortraitByGuid.gameObject);
                m_kUIPortraitByGuid.gameObject.transform.localPosition = new Vector3(-157f, 0f, -5f);
            }
            m_kUIPortraitByGuid.SetGuid(m_nGuid);
            m_kUIPortraitByGuid.gameObject.SetActive(true);

            CSVCard.Item kCSVCard = CSVCard.Instance().GetItem(kCard.GetCsvId());

            int nWuli = 0;
            int nZhili = 0;
            int nBingli = 0;
            int nZhanli = 0;


            // The same dictionary is passed by ref into all four ability lookups.
            Dictionary<ECardBonusType, int> kBonusDict = null;
            SYSCardSystem.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Wuli, out nWuli, null, ref kBonusDict, 0);

            SYSCardSystem.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhili, out nZhili, null, ref kBonusDict, 0);

            SYSCardSystem.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Bingli, out nBingli, null, ref kBonusDict, 0);

            SYSCardSystem.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhanli, out nZhanli, null, ref kBonusDict, 0);

            m_kWuli.text = ConstString.Force + " [ffd700]" + nWuli + "[-]";
            m_kZhili.text = ConstString.Intelligence + " [ffd700]" + nZhili + "[-]";
            m_kBingli.text = ConstString.Strength + " [ffd700]" + nBingli + "[-]";
            if (isCommodSelect)
            {
                float retinueValue = 0f;
                // Morale is the card's battle morale bonus scaled by the cooperation percent with
                // the commander. For example, 20 with 0.25 gives 25. The other abilities add the
                // retinue bonus and the cooperation bonus.
                if (m_eType == ECardAbility.CA_Morale)
                {
                    Card kOne = SYSCardSystem.Instance().FindOneCard(m_nGuid);
                    if (null != kOne)
                    {
                        var baseMorale = kOne.BattleMoraleBonus();
                        var coopBonusPercent = SYSCardSystem.Instance().CoopBonusPercent(m_nCommonderId, m_nGuid);
                        retinueValue = baseMorale * (1f + coopBonusPercent);
                    }
                }
                else
                {
                    retinueValue = SYSCardSystem.Instance().GetRetinueBonusByGuid(m_nGuid, m_eType) + SYSCardSystem.Instance().GetCoopBonusByGuid(m_nCommonderId, m_nGuid, m_eType);
                }
                string strMsg = string.Empty;
                // An ability type outside these four leaves the prefix empty, so only the number
                // is shown.
                if (m_eType == ECardAbility.CA_Wuli)
                {
                    strMsg = ConstString.Force + " +";

                }
                else if (m_eType == ECardAbility.CA_Zhili)
                {
                    strMsg = ConstString.Intelligence + " +";
                }
                else if (m_eType == ECardAbility.CA_Bingli)
                {
                    strMsg = ConstString.Strength + " +";
                }
                else if (m_eType == ECardAbility.CA_Morale)
                {
                    strMsg = ConstString.InitialMorale + " +";
                }
                m_kZhanli.text = strMsg + " [ffd700]" + retinueValue + "[-]";
            }
            else
                m_kZhanli.text = ConstString.UI_Weapon_Zhanli + "[ffd700]" + nZhanli + "[-]";
            m_kName.text = kCard.Name();
            m_kLevel.text = "Lv.[ffd700]" + kCard.GetLevel();
            string atlas = SYSCardSystem.Instance().GetMiliTypeIcon(kCard.GetCsvId());
            RenderUtility.LoadUITexture(m_kMiliTypeIcon, atlas, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        }
		// Resets the row's select prompt each time the row is refilled.
		m_kSelectPrompt.SetData (0);
	}

    protected override void OnDragSelect(bool selected)
    {
        m_kCheckState.gameObject.SetActive(selected);
    }
}
