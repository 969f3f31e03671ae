/*
 * Shows a treasure card and tracks the materials needed to craft from it. ShowCard must come after
 * Awake, since it uses the remote card Awake creates; it finds the shown card's material card,
 * then fills up to five slots from CSVChallenge rows for that material, each with a needed count
 * and a row id. RefreshLevelUI turns those row ids into collected counts and labels and passes
 * each to the matching row item. Update redraws on each change of the repeat dirty counter. The
 * craft button checks counts, asks for confirmation, then sends Compound with the material card
 * id.
 */
using UnityEngine;

/// <summary>
/// Crafting screen for a treasure card: five material stages, the collected and needed counts, and
/// a craft button.
/// </summary>
public class UIChallengeLevel : MonoBehaviour 
{
    const int MAXItemNum = 5;
    public int m_nCardID;
    public UILabel[] m_kItemsNum = new UILabel[MAXItemNum];

    public GameObject m_kPanel;
    public UILabel m_kOrderNum;
    public UILabel m_kChallengeCount;
    public GameObject m_kHelpBtn;
    public UILabel m_labCardName;
    /// <summary>
    /// Created once in Awake and reused for every ShowCard; DeleteRemoteCard only hides it.
    /// </summary>
    UIRemoteCard nRemotecard;

    public int nCardType;
    
    public GameObject m_kCompoundBtn;

    public UIChallengeLevelItem[] m_kLevelItems = new UIChallengeLevelItem[MAXItemNum];

    /// <summary>
    /// Both constants are 5, so one index runs over all the arrays and labels below.
    /// </summary>
    const int MAX_LEVEL_ITEM = 5;   // max challenge item, every item has 15 level

    /// <summary>
    /// CSVChallenge row ids per slot, or 0 for an unfilled slot; RefreshLevelUI passes them to
    /// GetChallengeItems and SetLevelItem.
    /// </summary>
    int[] nLevelIndex = new int[MAX_LEVEL_ITEM];

    string strTargetCardName;
    /// <summary>
    /// The shown card's material id, which is the card Compound is asked to produce.
    /// </summary>
    int nMaterialCardId;
    string[] m_strItemsName = new string[MAX_LEVEL_ITEM];

    int[] m_nItemsNum = new int[MAX_LEVEL_ITEM];
    int[] m_nNeedItemsNum = new int[MAX_LEVEL_ITEM];
    
    /// <summary>
    /// The field starts from the current flag, so Update stays quiet until the data changes and
    /// ShowCard draws first.
    /// </summary>
    private int m_nRepeatDirty = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChallengeRepeat);
	
    void Awake()
    {
        nRemotecard = UICardFactory.GetUIRemoteCard();
        // The remote card is parented to the panel first, so the position and scale below are
        // relative to the panel.
        nRemotecard.gameObject.transform.parent = m_kPanel.transform;
        nRemotecard.transform.localPosition = new Vector3(-295f, -35f, -0.5f);
        nRemotecard.transform.localScale = new Vector3(1f, 1f, 1f);

        UIEventListener.Get(m_kCompoundBtn).onClick += OnConfirm;
        UIEventListener.Get(m_kHelpBtn).onClick += OnHelp;
    }

    void OnConfirm(GameObject kGO)
    {
        for (int i = 0; i < MAX_LEVEL_ITEM; i++)
        {
            // Crafting is offered only when every material count meets its need. Slots left
            // unfilled need 0 and always pass.
            if (m_nItemsNum[i] < m_nNeedItemsNum[i])
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Challenge_ItemNotEnough);
                return;
            }
        }

        string strTip = string.Format(ConstString.UI_Challenge_Compound, strTargetCardName);

        GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(strTip);
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnSendCompoundRequest;
        go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    void OnSendCompoundRequest()
    {
        // nMaterialCardId stays 0 until ShowCard finds the card, so no request is sent before
        // then.
        if (nMaterialCardId <= 0)
            return;

        Singleton<SYSCardSystem>.Instance().Compound(nMaterialCardId);
    }

	void Update ()
    {
        int m_nDirty = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChallengeRepeat);
        if (m_nDirty != m_nRepeatDirty)
        {
            m_nRepeatDirty = m_nDirty;
            this.RefreshLevelUI();
        }
    }

    void RefreshLevelUI()
    {
        m_kOrderNum.text = SYSInfoSystem.Instance().GetMilitaryOrder().ToString();
        string str = string.Empty;
        if (Singleton<SYSChallengeSystem>.Instance().GetChallengeCount() > 0)
        {
            str = Singleton<SYSChallengeSystem>.Instance().GetChallengeCount().ToString();
        }
        else
        {
            // NGUI colour tags mark the count red once no attempts remain. The shown maximum of 15
            // is fixed here.
            str = "[F70909]" + Singleton<SYSChallengeSystem>.Instance().GetChallengeCount().ToString() +"[-]";
        }
        // The count is shown against 15, e.g. 0 attempts reads as a red 0 followed by /15.
        m_kChallengeCount.text = str + "/" + 15;

        for (int i = 0; i < MAX_LEVEL_ITEM; i++)
        {
            m_nItemsNum[i] = Singleton<SYSChallengeSystem>.Instance().GetChallengeItems(nLevelIndex[i]);
            if (m_nItemsNum[i] < m_nNeedItemsNum[i])
            {
                // Only the collected count turns red, e.g. 3 of 5 needed reads as the name, a red
                // 3, then /5.
                m_kItemsNum[i].text = m_strItemsName[i] + ": [FF0000]" + m_nItemsNum[i] + "[-]/" + m_nNeedItemsNum[i].ToString();
            }
            else
            {
                m_kItemsNum[i].text = m_strItemsName[i] + ": " + m_nItemsNum[i] + "/" + m_nNeedItemsNum[i].ToString();
            }

            // The slot index i is passed as the item's type index, and the row item reads its
            // stage progress from the row id.
            m_kLevelItems[i].SetLevelItem(nLevelIndex[i], m_strItemsName[i], i);
        }
    }

    public void DeleteRemoteCard()
    {
        // Only hides the card; ShowCard activates it again.
        nRemotecard.gameObject.SetActive(false);
    }

    public void ShowCard(int nCardId)
    {
        m_nCardID = nCardId;

        Card pkCard = new Card(m_nCardID, 1, 0);
        if (pkCard == null)
            return;

        nRemotecard.SetReomoteCard(pkCard);
        nRemotecard.gameObject.SetActive(true);


        CSVCard.Item kCardItem = CSVCard.Instance().GetItem(m_nCardID);
        if (kCardItem == null)
            return;

        nMaterialCardId = kCardItem.nMaterialID;
        CSVCard.Item kTargetCardItem = CSVCard.Instance().GetItem(nMaterialCardId);
        if (kTargetCardItem == null)
            return;

        nCardType = kTargetCardItem.nUncommon;   //card quality
        strTargetCardName = kTargetCardItem.strName;

        // Only quality 2 and 3 have material names. Other qualities keep the names from an earlier
        // card.
        switch (nCardType)
        {
            case 2: //green 2
                m_strItemsName[0] = ConstString.UI_Challenge_JueXing_Yong;
                m_strItemsName[1] = ConstString.UI_Challenge_JueXing_Zhi;
                m_strItemsName[2] = ConstString.UI_Challenge_JueXing_Li;
                m_strItemsName[3] = ConstString.UI_Challenge_JueXing_Ti;
                m_strItemsName[4] = ConstString.UI_Challenge_JueXing_Xin;
                break;
            case 3: //blue 3
                m_strItemsName[0] = ConstString.UI_Challenge_DuoTian_Yong;
                m_strItemsName[1] = ConstString.UI_Challenge_DuoTian_Zhi;
                m_strItemsName[2] = ConstString.UI_Challenge_DuoTian_Li;
                m_strItemsName[3] = ConstString.UI_Challenge_DuoTian_Ti;
                m_strItemsName[4] = ConstString.UI_Challenge_DuoTian_Xin;
                break;
            default:
                break;
        }


        {
            int nIndex = 0;
            // Both arrays are cleared before the scan, so a card with fewer matching rows than the
            // previous one leaves no old needs or row ids behind.
            System.Array.Clear(m_nNeedItemsNum, 0, MAX_LEVEL_ITEM);
            System.Array.Clear(nLevelIndex, 0, MAX_LEVEL_ITEM);
            CSVCard.Item pkItem = CSVCard.Instance().GetItem(m_nCardID);
            if (pkItem == null)
            {
                return;
            }
            /// 通过此宝物卡获得需要的材料以及必须通过的关卡数
            foreach (CSVChallenge.Item _iter in CSVChallenge.Instance().m_kItems.Values)
            {
                // Each row whose card id equals the material id takes the next slot in the
                // dictionary's enumeration order, e.g. two matching rows fill slots 0 and 1 and
                // leave slots 2 to 4 at 0.
                if (_iter.nCardID == pkItem.nMaterialID)
                {
                    m_nNeedItemsNum[nIndex] = _iter.nNeedItemNum;

                    nLevelIndex[nIndex] = _iter.id; //**获得需要关卡的挑战记录 指数
                    nIndex++;
                }
                else
                {
                    continue;
                }
            }
        }

        CSVCard.Item kFinalTargetCardItem = CSVCard.Instance().GetItem(m_nCardID);
        if (kFinalTargetCardItem == null)
            return;

        CSVCard.Item kFinalMaterialItem = CSVCard.Instance().GetItem(kFinalTargetCardItem.nMaterialID);
        if (kFinalMaterialItem == null)
            return;

        string strLabCardName = kFinalMaterialItem.strName;
        // The label names the material card, the same card named in the craft confirmation.
        m_labCardName.text = string.Format(ConstString.UI_Challenge_CompoundNeed, strLabCardName);
        // Called directly because Update redraws only when the dirty counter changes, and showing
        // a new card does not change it.
        RefreshLevelUI();
    }

    private void OnHelp(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_Challenge);
    }
}
