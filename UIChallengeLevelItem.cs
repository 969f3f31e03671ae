/*
 * Shows one challenge entry's current stage, taken from a CSVChallenge row of fifteen level ids,
 * and on tap opens the repeat panel for it. SetLevelItem reads the player's progress in that entry
 * from SYSChallengeSystem, picks the matching level, and fills the name, stage label, boss effect
 * and military order cost. OnFight checks the finished state, order and remaining count before
 * handing index, type and level to m_kPanelRepeat.
 */
using UnityEngine;

public class UIChallengeLevelItem : MonoBehaviour
{
    /// <summary>
    /// Progress values 5, 10 and 15 are boss stages, marked by m_kFXBoss.
    /// </summary>
    const int MAX_LEVEL_NUM = 15;   // total level in every level item
    public UILabel m_labLevelName;
    public UILabel m_labLevelCount;
    public UILabel m_labNeedOrder;
    public GameObject m_kFXBoss;

    private int[] m_nLevelID;
    /// <summary>
    /// -1 marks an entry whose stages are all done; OnFight then only shows a notice.
    /// </summary>
    public int m_nCurLevelID;
    /// <summary>
    /// Military order cost of the shown level, checked in OnFight before the repeat panel opens.
    /// </summary>
    private int m_nNeedOrder;
    public int m_nChallengeIndex;
    public int m_nLevelTypeIndex;

    public UIChallengeRepeat m_kPanelRepeat;

    void Awake()
    {
    }

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += this.OnFight;
    }

    void Update()
    {
    }

    public void SetLevelItem(int nLevelIndex, string strName, int nType)
    {
        m_nChallengeIndex = nLevelIndex;
        m_nLevelTypeIndex = nType;

        // 1-based progress: 1 is the first stage, any value above 15 means all stages are done,
        // and any value below 1 leaves the labels untouched.
        int nIndex = Singleton<SYSChallengeSystem>.Instance().GetChallengeLevel(nLevelIndex);
        // A slot the screen has no stage for (index 0) has no CSVChallenge row and keeps its labels.
        CSVChallenge.Item pkItem = CSVChallenge.Instance().GetItem(nLevelIndex);
        if (pkItem == null)
        {
            return;
        }

        m_nLevelID = new int[MAX_LEVEL_NUM];
        m_nLevelID[0] = pkItem.nLevelIndex1;
        m_nLevelID[1] = pkItem.nLevelIndex2;
        m_nLevelID[2] = pkItem.nLevelIndex3;
        m_nLevelID[3] = pkItem.nLevelIndex4;
        m_nLevelID[4] = pkItem.nLevelIndex5; //boss
        m_nLevelID[5] = pkItem.nLevelIndex6;
        m_nLevelID[6] = pkItem.nLevelIndex7;
        m_nLevelID[7] = pkItem.nLevelIndex8;
        m_nLevelID[8] = pkItem.nLevelIndex9;
        m_nLevelID[9] = pkItem.nLevelIndex10; //boss
        m_nLevelID[10] = pkItem.nLevelIndex11;
        m_nLevelID[11] = pkItem.nLevelIndex12;
        m_nLevelID[12] = pkItem.nLevelIndex13;
        m_nLevelID[13] = pkItem.nLevelIndex14;
        m_nLevelID[14] = pkItem.nLevelIndex15; //MAXboss

        if (nIndex < 1)
        {
            return;
        }
        else if (nIndex > MAX_LEVEL_NUM)
        {
            m_labLevelCount.text = ConstString.UI_Challenge_Finish;
            m_kFXBoss.SetActive(false);
            // A finished entry shows the cost of the last level; if that row is missing, the
            // method returns before m_nCurLevelID becomes -1, so the old value stays.
            CSVLevel.Item pkItemLevel = CSVLevel.Instance().GetItem(m_nLevelID[14]);
            if (pkItemLevel == null)
            {
                return;
            }
            m_nCurLevelID = -1; //over all fight
            m_labLevelName.text = strName;
            m_nNeedOrder = pkItemLevel.nNeedMilitaryOrder;
            m_labNeedOrder.text = "x " + m_nNeedOrder.ToString();
        }
        else
        {
            if ((nIndex == 5) || (nIndex == 10) || (nIndex == MAX_LEVEL_NUM))
            {
                m_kFXBoss.SetActive(true);
                m_labLevelCount.text = ConstString.UI_Challenge_Boss;
            }
            else
            {
                m_kFXBoss.SetActive(false);
                m_labLevelCount.text = string.Format(ConstString.UI_Challenge_LevelCount, nIndex);
            }

            m_labLevelName.text = strName;
            // Progress n reads slot n-1, e.g. 3 reads nLevelIndex3.
            CSVLevel.Item pkItemLevel = CSVLevel.Instance().GetItem(m_nLevelID[nIndex - 1]);
            if (pkItemLevel == null)
            {
                return;
            }
            m_nCurLevelID = pkItemLevel.id;
            m_nNeedOrder = pkItemLevel.nNeedMilitaryOrder;
            m_labNeedOrder.text = "x " + m_nNeedOrder.ToString();
        }
    }

    void OnFight(GameObject kGo)
    {
        // Checks run in this order: finished, military order, then remaining challenge count; each
        // failure shows a notice and stops.
        if (m_nCurLevelID < 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Challenge_YouFinished);
            return;
        }
        if (SYSInfoSystem.Instance().GetMilitaryOrder() < m_nNeedOrder)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MilitaryOrdersNotEnough);
            return;
        }

        if (Singleton<SYSChallengeSystem>.Instance().GetChallengeCount() < 1)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.ChallengeCountOut);
            return;
        }

        this.ShowRepeatUI();      //查看重置关卡UI
    }

    private void ShowRepeatUI()
    {
        m_kPanelRepeat.gameObject.SetActive(true);
        // Passes the entry index, type and current level id so the panel works on the same stage
        // this item shows.
        m_kPanelRepeat.SetData(m_nChallengeIndex, m_nLevelTypeIndex, m_nCurLevelID);
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }
}
