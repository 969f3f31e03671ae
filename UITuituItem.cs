/*
 * Shows one level node on the map page: a normal or city button, link lines, a name and up to five
 * stars, all set by SetData from UITuitu. A click broadcasts the node's level ID as
 * MN_UITuituItemSelected. Every node listens for MN_SetSelectedLevelItem to switch its background
 * between the selected and unselected textures and to show the current-task flag.
 */
using UnityEngine;

public class UITuituItem : MonoBehaviour
{
    private const int ms_nMaxStars = 5;

    public UILabel m_kLevelName;
    public GameObject m_kLevelBtn;
    public UITexture m_kLevelBtnBG;
    public GameObject m_kLevelCityBtn;
    public UITexture m_kLevelCityBtnBG;
    public GameObject m_kLineRight;
    public GameObject m_kLineBottom;
    public GameObject m_kLineLeft;
    public GameObject m_kLIneTop;
    public UISprite m_kCurlevelFlag;
    /// <summary>
    /// Level ID including the type offset; compared with the broadcast selected and task levels.
    /// </summary>
    private int m_nIndex;
    private bool m_bOpened;
    private bool m_bCity;
    private int m_iType;
    public UISprite[] m_kStars = new UISprite[ms_nMaxStars];

    private void Awake()
    {
        // Registered in Awake and removed in OnDestroy, so the listener lasts as long as the
        // object.
        MessageHelper.AddListener<int, int>(MessageName.MN_SetSelectedLevelItem, OnMSGSetSelectedLevelItem);
    }

    private void Start()
    {
        UIEventListener.Get(m_kLevelBtn).onClick += OnBtnClick;
        UIEventListener.Get(m_kLevelCityBtn).onClick += OnBtnClick;
    }

    private void OnDestroy()
    {
        MessageHelper.RemoveListener<int, int>(MessageName.MN_SetSelectedLevelItem, OnMSGSetSelectedLevelItem);
    }

    private void Update()
    {
    }

    public void SetData(int nIndex, bool bOpen, bool bCity, int nLinkType, int nStars, string strLevelName, int iType)
    {
        m_nIndex = nIndex;
        m_bOpened = bOpen;
        m_bCity = bCity;
        m_iType = iType;
        // An unopened level hides the whole node and skips the layout below.
        if (!bOpen)
        {
            gameObject.SetActive(false);
            return;
        }
        m_kLevelBtn.SetActive(!bCity);
        m_kLevelCityBtn.SetActive(bCity);
        // nLinkType is a bit set: 1 top, 2 bottom, 4 left, 8 right; for example, 5 shows the top
        // and left lines.
        m_kLIneTop.SetActive((nLinkType & 1) != 0);
        m_kLineBottom.SetActive((nLinkType & 2) != 0);
        m_kLineLeft.SetActive((nLinkType & 4) != 0);
        m_kLineRight.SetActive((nLinkType & 8) != 0);
        m_kLevelName.text = strLevelName;
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kLevelName.lineWidth = 80;
            // Same Japanese layout test as the chapter name, with fixed positions for the centered
            // and left-pivoted cases.
            if (m_kLevelName.relativeSize.y * m_kLevelName.transform.localScale.y == m_kLevelName.transform.localScale.y)
            {
                m_kLevelName.pivot = UIWidget.Pivot.Center;
                m_kLevelName.transform.localPosition = new Vector3(0f, 0f, -10f);
            }
            else
            {
                m_kLevelName.pivot = UIWidget.Pivot.Left;
                m_kLevelName.transform.localPosition = new Vector3(-33f, 0f, -10f);
            }
        }
        // Starts from the unselected textures; OnMSGSetSelectedLevelItem later swaps in the
        // selected one.
        if (m_iType == 0)
        {
            RenderUtility.LoadUITexture(m_kLevelBtnBG, "UI/Tuitu/icon_btn02_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
            RenderUtility.LoadUITexture(m_kLevelCityBtnBG, "UI/Tuitu/icon_city02_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        }
        else
        {
            RenderUtility.LoadUITexture(m_kLevelBtnBG, "UI/Tuitu/icon_btn02_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
            RenderUtility.LoadUITexture(m_kLevelCityBtnBG, "UI/Tuitu/icon_city02_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        }
        for (int i = 0; i < ms_nMaxStars; i++)
        {
            // An nStars of 3 shows stars 0 to 2; any value of 5 or more shows all five.
            m_kStars[i].gameObject.SetActive(i < nStars);
        }
    }

    public int GetIndex()
    {
        return m_nIndex;
    }

    private void OnBtnClick(GameObject kGo)
    {
        MessageHelper.Broadcast<int>(MessageName.MN_UITuituItemSelected, m_nIndex);
    }

    private void OnMSGSetSelectedLevelItem(int nCurSelectedLevel, int nCurTaskLevel)
    {
        // Unopened nodes ignore the broadcast and keep their current textures and flag.
        if (!m_bOpened)
        {
            return;
        }
        // Only the selected node gets the 01 texture; every other opened node goes back to 02.
        if (nCurSelectedLevel == m_nIndex)
        {
            if (m_bCity)
            {
                RenderUtility.LoadUITexture(m_kLevelCityBtnBG, "UI/Tuitu/icon_city01_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
            }
            else
            {
                RenderUtility.LoadUITexture(m_kLevelBtnBG, "UI/Tuitu/icon_btn01_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
            }
        }
        else if (m_bCity)
        {
            RenderUtility.LoadUITexture(m_kLevelCityBtnBG, "UI/Tuitu/icon_city02_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        }
        else
        {
            RenderUtility.LoadUITexture(m_kLevelBtnBG, "UI/Tuitu/icon_btn02_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        }
        // The flag appears only on the node whose ID equals the task level.
        m_kCurlevelFlag.gameObject.SetActive(nCurTaskLevel == m_nIndex);
    }
}
