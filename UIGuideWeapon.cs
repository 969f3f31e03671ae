/*
 * Walks the player through a four-step tutorial overlay. Each click on a highlighted button is
 * passed on to the real UI underneath, and then the guide moves to the next panel. Awake shows
 * only the main panel and caches UIMain. Update looks up UIBudui until it is found, and while the
 * main panel is visible it keeps the main button over UIMain's troop button. DoNext owns the step
 * counter: it hides every panel, shows the one for the new step, and after the last step reports
 * the guide finished and closes it.
 */
using UnityEngine;

public class UIGuideWeapon : MonoBehaviour 
{
    public GameObject m_kPanelMain;
    public GameObject m_kPanelIcon;
    public GameObject m_kPanelSelect;
    public GameObject m_kPanelSet;

    public GameObject m_kBtnMain;
    public GameObject m_kBtnIcon;
    public GameObject m_kBtnSelect;
    public GameObject m_kBtnSet;

    UIMain m_kUIMain;
    UIBudui m_kUIBudui;
    /// <summary>
    /// Starts at 0 with the main panel shown. DoNext increments it before choosing, so 1, 2 and 3
    /// map to the icon, set and select panels, and 4 or more ends the guide.
    /// </summary>
    int m_nCurStep;

    void Awake() 
    {
        m_kPanelMain.SetActive(true);
        m_kPanelSet.SetActive(false);
        m_kPanelIcon.SetActive(false);
        m_kPanelSelect.SetActive(false);

        m_kUIMain = GameObject.FindObjectOfType(typeof(UIMain)) as UIMain;
    }

    void Start() 
    {
        UIEventListener.Get(m_kBtnMain).onClick += OnClickMain;
        UIEventListener.Get(m_kBtnIcon).onClick += OnClickIcon;
        UIEventListener.Get(m_kBtnSelect).onClick += OnClickSelect;
        UIEventListener.Get(m_kBtnSet).onClick += OnClickSet;
    }

    void Update()
    {
        if (m_kUIBudui == null)
        {
            m_kUIBudui = GameObject.FindObjectOfType(typeof(UIBudui)) as UIBudui;
        }

        if (m_kPanelMain.activeSelf)
        {
            // Copied every frame while the main panel is up, so the highlight follows the troop
            // button if it moves.
            m_kBtnMain.transform.localPosition = m_kUIMain.m_kBtnTroop.transform.localPosition;
        }
    }

    void DoNext()
    {
        ++m_nCurStep;
        CloseAll();

        switch (m_nCurStep)
        {
            case 1:
                m_kPanelIcon.SetActive(true);
                break;
            case 2:
                m_kPanelSet.SetActive(true);
                break;
            case 3:
                m_kPanelSelect.SetActive(true);
                break;
            default:
                sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
                guideReq.prototype = 301;
                guideReq.eGuideType = 9;
                Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);
                Game.Instance().GetGuide().Close();
                break;
        }
    }

    void CloseAll()
    {
        m_kPanelMain.SetActive(false);
        m_kPanelSelect.SetActive(false);
        m_kPanelSet.SetActive(false);
        m_kPanelIcon.SetActive(false);
    }

    void OnClickMain(GameObject go)
    {
        m_kUIMain.OnBtnTroopClick(null, false);
        DoNext();
    }

    void OnClickIcon(GameObject go)
    {
        m_kUIBudui.OnButtonClick(m_kUIBudui.m_kBtnWeapon);
        DoNext();
    }

    void OnClickSet(GameObject go)
    {
        m_kUIBudui.OnChangeWeapon(null);
        UIWeaponList UIlist = GameObject.FindObjectOfType(typeof(UIWeaponList)) as UIWeaponList;
        if (UIlist != null)
        {
            UIlist.GuideSelect();
        }
        DoNext();
    }

    void OnClickSelect(GameObject go)
    {
        UIWeaponList UIlist = GameObject.FindObjectOfType(typeof(UIWeaponList)) as UIWeaponList;
        if (UIlist != null)
        {
            UIlist.ClickGuideFirstWeapon();
        }
        DoNext();
    }
}
