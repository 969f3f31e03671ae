/*
 * Shows a three-difficulty activity screen. Start adds the title, wires four buttons and shows
 * easy mode. RefreshUI looks up the current activity and its config, and changes nothing unless
 * the config type is 17 and both reward lists have more than two entries. It then fills the name,
 * battles left, power requirement, reward icons and counts for the chosen mode, highlights that
 * tab, and stores the level id. Battle checks again that the activity is open and has battles left
 * before opening the Buzhen activity UI for the stored level.
 */
using System;
using UnityEngine;
using sanguoprotocol;

//------------------------战备物资
public class UIActivityEquipment : MonoBehaviour
{
    /// <summary>
    /// The order matters: the value is cast to int into SYSEquipmentSystem.m_CurModeType (easy 0,
    /// normal 1, hard 2), and RefreshUI reads list entries 0, 1 and 2 for the same modes.
    /// </summary>
    private enum ModeType
    {
        MT_EASY,
        MT_NORMAL,
        MT_HARD,
    }
    public UILabel m_kLabName;
    public UILabel m_kLabLeftCount;
    public UILabel m_kLabLimit;
    public UILabel m_kLabMode;
    public UILabel m_kLabResCount;
    public UILabel m_kLabTicketCount;
    public GameObject m_kBtnEasy;
    public GameObject m_kBtnNormal;
    public GameObject m_kBtnHard;
    public GameObject m_kBtnBattle;
    public GameObject m_kPanelRoot;
    public GameObject m_kOBJRes;
    public GameObject m_kOBJTicket;
    public UITexture m_kTexRes;
    public UITexture m_kTexTicket;
    public UITexture m_kTexEasy;
    public UITexture m_kTexNormal;
    public UITexture m_kTexHard;
    private ModeType m_CurModeType = ModeType.MT_EASY;
    /// <summary>
    /// Level id of the last mode shown by a successful RefreshUI. It is 0 until then and is passed
    /// to the Buzhen UI on Battle.
    /// </summary>
    private int m_iLevel = 0;
    /// <summary>
    /// Captured once in Awake so each refresh offsets from the original position instead of
    /// accumulating.
    /// </summary>
    private Vector3 m_fOldResPos = Vector3.zero;
    void Awake()
    {
        m_fOldResPos = m_kOBJRes.transform.localPosition;
    }
    void Start()
    {
        Singleton<UIManager>.Instance().AddTitleToPanel(m_kPanelRoot, 0, false);
        UIEventListener.Get(m_kBtnEasy).onClick += OnClickEasy;
        UIEventListener.Get(m_kBtnNormal).onClick += OnClickNormal;
        UIEventListener.Get(m_kBtnHard).onClick += OnClickHard;
        UIEventListener.Get(m_kBtnBattle).onClick += OnClickBattle;
        RefreshUI(ModeType.MT_EASY);
    }
    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Activity_Equipment);
    }
    void OnClickEasy(GameObject go)
    {
        RefreshUI(ModeType.MT_EASY);
    }
    void OnClickNormal(GameObject go)
    {
        RefreshUI(ModeType.MT_NORMAL);
    }
    void OnClickHard(GameObject go)
    {
        RefreshUI(ModeType.MT_HARD);
    }
    void OnClickBattle(GameObject go)
    {
        int iActivityID = Singleton<SYSActivitySystem>.Instance().GetCurrentActivityID();
        SYSActivityEquipment activity = Singleton<SYSActivitySystem>.Instance().GetAcivity(iActivityID) as SYSActivityEquipment;
        if (activity == null || !activity.IsOpen())
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_WarEquipment_Activity_Close);
            return;
        }
        // Battles left = max − used. For example, max 3 with 3 used gives 0, and the click only
        // shows a notice.
        int battleLeftCount = activity.m_iMaxBattleNum - Singleton<SYSEquipmentSystem>.Instance().GetEquipActivityCount(iActivityID);
        if (battleLeftCount <= 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_WarEquipment_No_Chance);
            return;
        }
        // Uses the level stored by the last RefreshUI, so it matches the highlighted mode.
        Singleton<UIManager>.Instance().ShowBuzhenActivityUI(m_iLevel);
    }
    void RefreshUI(ModeType eType)
    {
        int iActivityID = Singleton<SYSActivitySystem>.Instance().GetCurrentActivityID();
        SYSActivityEquipment activity = Singleton<SYSActivitySystem>.Instance().GetAcivity(iActivityID) as SYSActivityEquipment;
        if (activity == null)
        {
            return;
        }
        CSVActivity.Item activityConf = CSVActivity.Instance().GetItem(iActivityID);
        if (activityConf == null || activityConf.nType != 17)
        {
            return;
        }
        // Entries 0 to 2 are read below, so each list needs at least three entries. Otherwise the
        // screen is left as it was.
        if (activity.m_kResList.m_kParamList.Count <= 2 || activity.m_kTicketList.m_kParamList.Count <= 2)
        {
            return;
        }

        // The mode is recorded only after every check passes, so a refresh that returns early
        // keeps the previous mode.
        m_CurModeType = eType;
        Singleton<SYSEquipmentSystem>.Instance().m_CurModeType = (int)eType;

        m_kLabName.text = activityConf.strParam3;
        m_kLabLeftCount.text = ConstString.ArenaBattleCountLab + ": " + (activity.m_iMaxBattleNum - Singleton<SYSEquipmentSystem>.Instance().GetEquipActivityCount(iActivityID));
        int iResCount = 0;
        int iTicketCount = 0;
        int iZhanli = 0;
        int iResType = 0;
        int iTicketType = 0;
        string modeName = string.Empty;
        // Each case reads the list entry matching the mode: m_iParam1 is the reward type and
        // m_iParam2 the count. It also takes the level from LevelID1 to LevelID3, and turns the
        // chosen tab white and the others gray.
        switch (eType)
        {
            case ModeType.MT_EASY:
                modeName = ConstString.UI_WarEquipment_Easy;
                iResCount = activity.m_kResList.m_kParamList[0].m_iParam2;
                iResType = activity.m_kResList.m_kParamList[0].m_iParam1;
                iTicketType = activity.m_kTicketList.m_kParamList[0].m_iParam1;
                iTicketCount = activity.m_kTicketList.m_kParamList[0].m_iParam2;
                m_kTexEasy.color = Color.white;
                m_kTexNormal.color = Color.gray;
                m_kTexHard.color = Color.gray;
                iZhanli = activity.m_kZhanliList[0];
                m_iLevel = activity.m_iLevelID1;
                break;
            case ModeType.MT_NORMAL:
                modeName = ConstString.UI_WarEquipment_Normal;
                iResCount = activity.m_kResList.m_kParamList[1].m_iParam2;
                iResType = activity.m_kResList.m_kParamList[1].m_iParam1;
                iTicketType = activity.m_kTicketList.m_kParamList[1].m_iParam1;
                iTicketCount = activity.m_kTicketList.m_kParamList[1].m_iParam2;
                m_kTexEasy.color = Color.gray;
                m_kTexNormal.color = Color.white;
                m_kTexHard.color = Color.gray;
                iZhanli = activity.m_kZhanliList[1];
                m_iLevel = activity.m_iLevelID2;
                break;
            case ModeType.MT_HARD:
                modeName = ConstString.UI_WarEquipment_Hard;
                iResCount = activity.m_kResList.m_kParamList[2].m_iParam2;
                iResType = activity.m_kResList.m_kParamList[2].m_iParam1;
                iTicketType = activity.m_kTicketList.m_kParamList[2].m_iParam1;
                iTicketCount = activity.m_kTicketList.m_kParamList[2].m_iParam2;
                m_kTexEasy.color = Color.gray;
                m_kTexNormal.color = Color.gray;
                m_kTexHard.color = Color.white;
                iZhanli = activity.m_kZhanliList[2];
                m_iLevel = activity.m_iLevelID3;
                break;
        }
        m_kLabLimit.text = ConstString.UI_WarEquipment_Zhanli + iZhanli.ToString();
        m_kLabMode.text = modeName;
        m_kLabResCount.text = "X  " + iResCount.ToString();
        m_kLabTicketCount.text = "X  " + iTicketCount.ToString();
        // Icons load only for positive types. A type of 0 leaves the texture as it was.
        if (iResType > 0)
        {
            RenderUtility.LoadUITexture(m_kTexRes, SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)iResType, 0, -1), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
        }
        if (iTicketType > 0)
        {
            RenderUtility.LoadUITexture(m_kTexTicket, SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)iTicketType, 0, -1), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
        }
        // A ticket count of 0 hides the ticket row and moves the resource row 50 units below its
        // Awake position.
        bool bTicketShow = iTicketCount > 0;
        m_kOBJTicket.SetActive(bTicketShow);
        if (bTicketShow)
        {
            m_kOBJRes.transform.localPosition = m_fOldResPos;
        }
        else
        {
            m_kOBJRes.transform.localPosition = m_fOldResPos + new Vector3(0, -50, 0);
        }
    }
}
