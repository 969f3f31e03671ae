using UnityEngine;

/// <summary>
/// Level panel of the story map once repeat battles are open: the level's name, needed zhanli and
/// order cost, the repeats left; it repeats the level (game event EVENT_REQ_REPEAT_BATTLE with the
/// level id) or opens the formation screen to fight it. The result comes as message 105.
/// </summary>
public class UITuituRepeatBattle : MonoBehaviour
{
    public const int EVENT_REQ_REPEAT_BATTLE = 47;

    public UILabel m_kLabLevelName;
    public UILabel m_kLabLevelZhanli;
    public UILabel m_kLabNeedOrder;
    public UILabel m_kLabRepeatCount;
    public GameObject m_kBtnRepeat;
    public GameObject m_kBtnFight;
    public GameObject m_kBtnClose;

    private int m_nLevel;
    private int m_nType;
    private CSVLevel.Item m_kLevelItem;

    void Start()
    {
        UIEventListener.Get(m_kBtnRepeat).onClick += OnRepeat;
        UIEventListener.Get(m_kBtnFight).onClick += OnFight;
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    public void ShowLevelInfo(int nLevel, int nType)
    {
        m_nLevel = nLevel;
        m_nType = nType;
        m_kLevelItem = CSVLevel.Instance().GetItem(nLevel);
        if (m_kLevelItem == null)
        {
            return;
        }
        m_kLabLevelName.text = m_kLevelItem.strSectionName;
        m_kLabLevelZhanli.text = ConstString.UI_Tuitu_Zhanli + "  [FFFFFF]" + m_kLevelItem.nNeedZhanli + "[-]";
        m_kLabNeedOrder.text = "x " + m_kLevelItem.nNeedMilitaryOrder;
        m_kLabRepeatCount.text = ConstString.UI_Tuitu_Count + " [FFFFFF]" + PlayerData.Instance().m_iRepeatBattleCount + "[-]";
    }

    /// <summary>
    /// The rules fighting the level needs: enough zhanli and orders, room for a weapon and a card.
    /// Null means they all hold (a notice's text may be empty where the string table lacks it).
    /// </summary>
    private string CheckFightCondition()
    {
        if (m_kLevelItem == null)
            return ConstString.UI_Challenge_YouFinished;
        if (PlayerData.Instance().GetReservedInt32Value(0) < m_kLevelItem.nNeedZhanli)
            return string.Format(ConstString.LevelLimit, m_kLevelItem.nNeedZhanli);
        if (SYSInfoSystem.Instance().GetMilitaryOrder() < m_kLevelItem.nNeedMilitaryOrder)
            return ConstString.MilitaryOrdersNotEnough;
        if (Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Count >= 96)
            return string.Format(ConstString.RepeatBattleWeaponFull, new object[0]);
        if (Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count >= 500)
            return ConstString.CardCopiesFull;
        return null;
    }

    private void OnRepeat(GameObject go)
    {
        string strResult = CheckFightCondition();
        // A repeat is used up by each repeat battle.
        if (strResult == null && PlayerData.Instance().m_iRepeatBattleCount < 1)
            strResult = string.Format(ConstString.RepeatBattleCountNotEnough, 1);
        if (strResult != null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strResult);
            return;
        }
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REQ_REPEAT_BATTLE, m_nLevel);
        gameObject.SetActive(false);
    }

    private void OnFight(GameObject go)
    {
        string strResult = CheckFightCondition();
        if (strResult != null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strResult);
            return;
        }
        Singleton<GameGlobalData>.Instance().SetSelectedLevel(m_nLevel);
        Singleton<UIManager>.Instance().ShowBuzhenUI(m_nLevel);
    }

    private void OnClose(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
