/*
 * Runs the guild scene's main buttons: info, members, activity, tech, shop and quit. Each button
 * opens its panel through UIManager, and the quit button asks for confirmation before leaving.
 * Awake deactivates and then reactivates the UI camera object. Start adjusts the layout for
 * Japanese, wires the clicks, and sets the guild-war effect once from server time. Leaving resumes
 * the scene music, stops guild audio and loads the previously recorded scene.
 */
using UnityEngine;

public class UIGuildScene : MonoBehaviour
{
    public GameObject m_kBtnInfo;
    public GameObject m_kBtnMember;
    public GameObject m_kBtnActivity;
    public GameObject m_kBtnTech;
    public GameObject m_kBtnShop;
    public GameObject m_kBtnQuit;
    public GameObject m_kBtnGuildFX;

    public UIGuildScene()
    {
    }

    void Awake()
    {
        GameObject uiCamObj = GameObject.Find("UI_CAMERA_Prefab");
        if (uiCamObj == null)
        {
            Debug.LogError("fatal issue: UI_CAMERA_Prefab isn't found!");
            return;
        }

        // Turning the camera object off and on again re-runs its OnDisable and OnEnable handlers.
        // If the object is not found, an error is logged and this step is skipped.
        uiCamObj.SetActive(false);
        uiCamObj.SetActive(true);
    }

    void Start()
    {
        RegionLanguage regionType = Singleton<SdkInterface>.Instance().Data.Language;
        // For Japanese, five buttons are scaled by 1.5 and given fixed positions. The quit and
        // effect buttons are left unchanged.
        if (regionType == RegionLanguage.CR_Japanese)
        {
            m_kBtnInfo.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            m_kBtnMember.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            m_kBtnActivity.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            m_kBtnTech.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            m_kBtnShop.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

            m_kBtnInfo.transform.localPosition = new Vector3(329.67f, -202.34f, 0);
            m_kBtnMember.transform.localPosition = new Vector3(625.37f, -112.64f, 0);
            m_kBtnActivity.transform.localPosition = new Vector3(431.28f, 61.7f, 0);
            m_kBtnTech.transform.localPosition = new Vector3(-768.76f, -186.48f, 0);
            m_kBtnShop.transform.localPosition = new Vector3(-951.9f, -208.7f, 0);
        }

        UIEventListener.Get(m_kBtnInfo).onClick += OnOpenUI;
        UIEventListener.Get(m_kBtnMember).onClick += OnOpenUI;
        UIEventListener.Get(m_kBtnActivity).onClick += OnOpenUI;
        UIEventListener.Get(m_kBtnTech).onClick += OnOpenUI;
        UIEventListener.Get(m_kBtnShop).onClick += OnOpenUI;
        UIEventListener.Get(m_kBtnQuit).onClick += OnOpenUI;

        SetGuildWarFx();
    }

    void OnOpenUI(GameObject kGo)
    {
        GameObject kPanelObj = null;
        if (kGo == m_kBtnInfo)
        {
            kPanelObj = Singleton<UIManager>.Instance().ShowGuildInfo();
            // Every opened panel is placed at the origin with z = -0.5.
            kPanelObj.transform.localPosition = new Vector3(0f, 0f, -0.5f);
        }
        else if (kGo == m_kBtnMember)
        {
            kPanelObj = Singleton<UIManager>.Instance().ShowGuildMember();
            kPanelObj.transform.localPosition = new Vector3(0f, 0f, -0.5f);
        }
        else if (kGo == m_kBtnActivity)
        {
            kPanelObj = Singleton<UIManager>.Instance().ShowGuildActivity();
            kPanelObj.transform.localPosition = new Vector3(0f, 0f, -0.5f);
        }
        else if (kGo == m_kBtnTech)
        {
            kPanelObj = Singleton<UIManager>.Instance().ShowGuildTech();
            kPanelObj.transform.localPosition = new Vector3(0f, 0f, -0.5f);
        }
        else if (kGo == m_kBtnShop)
        {
            // The shop opens with argument 2.
            kPanelObj = Singleton<UIManager>.Instance().ShowSMarketUI(2);
            kPanelObj.transform.localPosition = new Vector3(0f, 0f, -0.5f);
        }
        else if (kGo == m_kBtnQuit)
        {
            GameObject go = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Guild_LeaveScene);
            go.transform.localPosition += new Vector3(0, 0, -1f);
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnQuit;
            go.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }
    }

    void OnQuit()
    {
        // Scene music resumes and guild audio stops before the last recorded scene loads.
        AudioPlayer.Instance().Resume(AUDIO_TYPE.AT_SCENE_BGM);
        AudioPlayer.Instance().Stop(AUDIO_TYPE.AT_Guild);
        ELevel kLevel = SYSInfoSystem.Instance().GetLastScene();
        Game.Instance().LoadScene(kLevel, false);
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    void SetGuildWarFx()
    {
        string textStr = string.Empty;
        // Converts the server time to a date and asks the guild battle system whether the effect
        // should show at that moment.
        System.DateTime datetime = UT_TimeSystem.CTimeToDate(Singleton<UT_TimeSystem>.Instance().GetServerTime());
        bool bShowFx = Singleton<SYSGuildBattleSystem>.Instance().GetTextInfo(EGWTextType.EGWTT_FX, datetime, 0, out textStr);
        // Changes the effect's state only when it differs from the current one. The check runs
        // once from Start, so it does not follow later time changes.
        if (m_kBtnGuildFX != null && m_kBtnGuildFX.activeSelf != bShowFx)
        {
            m_kBtnGuildFX.SetActive(bShowFx);
        }
    }
}
