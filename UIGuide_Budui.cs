/*
 * Step-by-step tutorial for the troop screen. Four highlight objects in m_kGoList are shown one at
 * a time, and clicking the visible one passes the click to UIMain, UIBudui or UICardSelect before
 * advancing. Update looks up those three screens each frame until they exist. When it first finds
 * UIMain, it clones the troop button under the first highlight and aligns the collider and
 * m_kBtnBuidui with the clone. A separate background button counts stray clicks and ends the guide
 * after more than twice the step count. GuideFinish reports completion, closes the guide and
 * destroys this object.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuide_Budui : UIGuideBase
{
    public GameObject[] m_kGoList = new GameObject[4];

    public GameObject m_kBtnBuidui;
    public GameObject m_kBtn;

    UIMain m_kUIMain;
    UIBudui m_kUIBudui;
    UICardSelect m_kUICardSelect;

    /// <summary>
    /// Index of the highlight now shown. OnBtnClick uses it to pick where to pass the click, then
    /// hides that entry and shows the next.
    /// </summary>
    int m_nCurStep;
    /// <summary>
    /// Counts clicks on the background button; with four steps the guide finishes on the ninth
    /// click.
    /// </summary>
    int m_nTestStep;

    void Awake()
    {
        for (int i = 0; i < m_kGoList.Length; ++i)
        {
            UIEventListener.Get(m_kGoList[i]).onClick += OnBtnClick;
        }
    }

    public void Update()
    {
        if (m_kUIMain == null)
        {
            m_kUIMain = GameObject.FindObjectOfType(typeof(UIMain)) as UIMain;
            Transform trans = NGUITools.AddChild(m_kGoList[0], m_kUIMain.m_kBtnTroop).transform;
            trans.localPosition = new Vector3(m_kUIMain.m_kBtnTroop.transform.localPosition.x, m_kUIMain.m_kBtnTroop.transform.localPosition.y, -1);
            m_kGoList[0].SetActive(true);
            // The collider center is moved to the clone's position so that taps on the copied
            // button hit this highlight.
            m_kGoList[0].GetComponent<BoxCollider>().center = trans.localPosition;

            m_kBtnBuidui.transform.localPosition = trans.localPosition;
        }

        if (m_kUIBudui == null)
        {
            m_kUIBudui = GameObject.FindObjectOfType(typeof(UIBudui)) as UIBudui;
        }
        if (m_kUICardSelect == null)
        {
            m_kUICardSelect = GameObject.FindObjectOfType(typeof(UICardSelect)) as UICardSelect;
        }
    }

    public override void Show(GameObject kParent)
    {
        m_kParent = kParent;
        UIEventListener.Get(m_kBtn).onClick += OnBtnBGClick;
        gameObject.SetActive(true);

    }

    void OnBtnBGClick(GameObject go)
    {
        ++m_nTestStep;
        if (m_nTestStep > m_kGoList.Length * 2)
        {
            GuideFinish();
        }
    }

    void OnBtnClick(GameObject kGo)
    {
        if (m_nCurStep >= m_kGoList.Length)
        {
            GuideFinish();
            return;
        }

        switch (m_nCurStep)
        {
            case 0:
                m_kUIMain.GuideBuduiSelect(0);
                break;
            case 1:
                m_kUIBudui.GuideBuduiSelect(m_nCurStep);
                break;
            case 2:
                m_kUICardSelect.GuideBuduiSelect(2);
                break;
            case 3:
                m_kUICardSelect.GuideBuduiSelect(m_nCurStep);
                break;
            default:
                break;
        }

        m_kGoList[m_nCurStep++].SetActive(false);
        if (m_nCurStep < m_kGoList.Length)
        {
            m_kGoList[m_nCurStep].SetActive(true);
        }
        else
        {
            GuideFinish();
        }
    }

    void GuideFinish()
    {
        sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
        guideReq.prototype = 301;
        guideReq.eGuideType = 4;
        Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);
        Game.Instance().GetGuide().Close();

        Destroy(transform.gameObject);
    }
}
