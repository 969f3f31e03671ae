/*
 * Hosts the upgrade, fuse and recast tabs for one weapon and pushes that weapon into all three
 * panels through RefreshUI. SetWeapon is the entry point after the screen opens, and Start sets up
 * the title bar, the tab buttons, upgrade visibility and a language-specific layout. Update polls
 * the player data dirty counter for magic weapons; when it changes, the active tab reacts (fuse
 * effect, recast notice or nothing) and a RefreshUI is scheduled with a per-tab delay, so the
 * panels reload after the server data changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWeaponOperation : MonoBehaviour 
{
    public GameObject m_kAnchor;
    GameObject kTitle;
    public GameObject m_kBtnUpgrade;
    public GameObject m_kBtnFuse;
    public GameObject m_kBtnRecast;
    public GameObject m_kPanelUpgrade;
    public GameObject m_kPanelFuse;
    public GameObject m_kPanelRecast;
    public UISprite m_kSprUpgrade;
    public UISprite m_kSprFuse;
    public UISprite m_kSprRecast;
    MagicWeapon m_kWeapon;

    string strSprChecked = "ButtonBgG3";
    string strSprNormal = "ButtonBgG2";

    /// <summary>
    /// The field initializer captures the counter when the component is constructed, so the first
    /// change after the screen exists triggers a refresh.
    /// </summary>
    private int m_nDecFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon);

	void Awake () 
    {	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Any difference counts as a change; the stored value is updated first so each change is
        // handled once.
        if (m_nDecFlag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon))
        {
            m_nDecFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon);

            if (m_kPanelFuse.activeSelf)
            {
                UIWeaponFuse fuse = m_kPanelFuse.GetComponent<UIWeaponFuse>();
                if (fuse!=null)
                {
                    fuse.PlayFx();
                    // The 1.5 second delay lets the fuse effect play before the panels reload with
                    // the new data.
                    Invoke("RefreshUI", 1.5f);
                }
            }
            else if (m_kPanelRecast.activeSelf)
            {
                UIWeaponRecast recast = m_kPanelRecast.GetComponent<UIWeaponRecast>();
                if (recast!=null)
                {
                    // For recast, the success notice shows at once and the panels reload after
                    // half a second.
                    Invoke("RefreshUI", 0.5f);
                    recast.ShowNotice();
                }
            }
            else if (m_kPanelUpgrade.activeSelf)
            {
                UIWeaponUpgrade upgrade = m_kPanelUpgrade.GetComponent<UIWeaponUpgrade>();
                if (upgrade!=null)
                {
                    // Upgrade only refreshes, after 0.1 seconds; if no tab is active the change is
                    // consumed without a refresh.
                    Invoke("RefreshUI", 0.1f);
                }
            }
        }
	}

    /// <summary>
    /// Stores the weapon and immediately pushes it into all three panels.
    /// </summary>
    public void SetWeapon(MagicWeapon kWeapon)
    {
        m_kWeapon = kWeapon;
        RefreshUI();
    }

    public MagicWeapon GetWeapon()
    {
        return m_kWeapon;
    }
	private void Start () 
    {
        kTitle = UIManager.GetTitleUI();
		UIManager.AddChild(m_kAnchor, kTitle);
        kTitle.transform.localPosition = new Vector3(0, 285.2761f, -11);

        UIEventListener.Get(m_kBtnUpgrade).onClick += OnChangePanel;
        UIEventListener.Get(m_kBtnFuse).onClick += OnChangePanel;
        UIEventListener.Get(m_kBtnRecast).onClick += OnChangePanel;

        kTitle.GetComponent<UITitle>().SetTitleType(0);

        // The upgrade tab button shows only when that system is open for the player.
        bool enable = SYSInfoSystem.Instance().IsOpened((int)SystemType.ST_MagicWeaponImproveCorrespond);
        m_kBtnUpgrade.SetActive(enable);

        DefaultUIAdjust();
    }

    /// <summary>
    /// Only Japanese changes the layout: fuse and upgrade swap positions and, if upgrade is
    /// visible, it becomes the initial tab; other languages keep the inspector layout.
    /// </summary>
    private void DefaultUIAdjust()
    {
        RegionLanguage eLang = Singleton<SdkInterface>.Instance().Data.Language;
        switch (eLang)
        {
            case RegionLanguage.CR_Japanese:
                Vector3 v = m_kBtnFuse.transform.localPosition;
                m_kBtnFuse.transform.localPosition = m_kBtnUpgrade.transform.localPosition;
                m_kBtnUpgrade.transform.localPosition = v;

                if (m_kBtnUpgrade.activeSelf)
                    OnChangePanel(m_kBtnUpgrade);
                break;
        }
    }

    /// <summary>
    /// Applies only for Japanese: it hides recast and moves fuse into recast's position.
    /// </summary>
    private void DisableRecast()
    {
        if (Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.CR_Japanese)
            return;

        m_kBtnRecast.SetActive(false);
        m_kBtnFuse.transform.localPosition = m_kBtnRecast.transform.localPosition;
    }

    private void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Weapon_Operation);
    }

    /// <summary>
    /// Each branch activates one panel and marks its button sprite as checked; upgrade sets title
    /// type 2, and fuse and recast set 0.
    /// </summary>
    private void OnChangePanel(GameObject kGo)
    {
        if(kGo==m_kBtnUpgrade)
        {
			m_kPanelUpgrade.SetActive(true);
			m_kPanelFuse.SetActive(false);
            m_kPanelRecast.SetActive(false);

            m_kSprUpgrade.spriteName = strSprChecked;
            m_kSprFuse.spriteName = strSprNormal;
            m_kSprRecast.spriteName = strSprNormal;

            kTitle.GetComponent<UITitle>().SetTitleType(2);
        }
        else if(kGo==m_kBtnFuse)
        {
			m_kPanelFuse.SetActive(true);
			m_kPanelUpgrade.SetActive(false);
            m_kPanelRecast.SetActive(false);

            m_kSprUpgrade.spriteName = strSprNormal;
            m_kSprFuse.spriteName = strSprChecked;
            m_kSprRecast.spriteName = strSprNormal;

            kTitle.GetComponent<UITitle>().SetTitleType(0);
        }
        else
            if (kGo == m_kBtnRecast)
            {
                // The recast tab is refused only when the weapon has no matching formulas and its
                // quality is below purple; a purple or better weapon with no formulas still opens
                // the panel, which then shows its max-level view.
                List<CSVMagicWeaponFormula.Item> kList = Singleton<SYSMagicWeapon>.Instance().GetMatchFormulas(m_kWeapon.Guid);
                if (kList == null || kList.Count < 1)
                {
                    //若无洗练属性，洗练要提示多多少少的不行，还是看不到该界面好。紫色以上武器才能洗练。
                    if (m_kWeapon.GetQuality() < (int)PlayerData.PLAYER_QUALITY.PQ_PURPLE)
                    {
                        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Weapon_Cannot_Recast);
                        return;
                    }
                }

			    m_kPanelRecast.SetActive(true); 
                m_kPanelFuse.SetActive(false);
                m_kPanelUpgrade.SetActive(false);

                m_kSprUpgrade.spriteName = strSprNormal;
                m_kSprFuse.spriteName = strSprNormal;
                m_kSprRecast.spriteName = strSprChecked;

                kTitle.GetComponent<UITitle>().SetTitleType(0);
            }
    }
    /// <summary>
    /// Fetches each panel's component on every call, so all three panels must carry their script;
    /// the same weapon reference goes to each.
    /// </summary>
    public void RefreshUI()
    {
        m_kPanelFuse.GetComponent<UIWeaponFuse>().SetWeapon(m_kWeapon);
        m_kPanelRecast.GetComponent<UIWeaponRecast>().SetWeapon(m_kWeapon);
        m_kPanelUpgrade.GetComponent<UIWeaponUpgrade>().SetWeapon(m_kWeapon);
    }
}
