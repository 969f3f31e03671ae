/*
 * Shows up to four weapon icon buttons for weapons gained in battle, with a tooltip shown while a
 * button is pressed. Update polls the battle system's weapon list, appends it to m_lWeapons, puts
 * an icon under one button per stored weapon, and then clears the battle system's list so the same
 * batch is not read again. OnPress shows a tip filled from the pressed button's weapon and
 * destroys the tip on release.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBattleResultWeapon : MonoBehaviour
{
    public GameObject[] m_kBtns;
    public GameObject   m_kTips;
    public Transform    m_kTranTipBG;
    private GameObject  m_kTip;
    private int[]       m_nClickWeapon = new int[4];
    private List<int>   m_lWeapons = new List<int>();
    const int           weaponcount = 4;

    void Awake()
    {
        m_kTips.SetActive(false);
    }

    void Start()
    {
        for (int i = 0; i < weaponcount; i++)
        {
            UIEventListener.Get(m_kBtns[i]).onPress += OnPress;
            m_kBtns[i].SetActive(false);
        }
    }

    void Update()
    {
        List<int> lWeapon = Singleton<SYSBattleSystem>.Instance().GetBattleWeapons();

        if (lWeapon != null && lWeapon.Count>0)
        {
            int idx = 0;
            m_lWeapons.AddRange(lWeapon);
            // Icons are assigned from the start of m_lWeapons, so button idx lines up with the
            // list index that OnPress uses.
            foreach (int weaponID in m_lWeapons)
            {
                m_kBtns[idx].SetActive(true);
                GameObject kPrefab = ResourceMgr.SyncLoadResource("UI/UIWeaponIconPrefab", true);
                if (kPrefab == null)
                {
                    return;
                }

                // set icon
                UIManager.AddChild(m_kBtns[idx], kPrefab);
                kPrefab.SetActive(true);
                kPrefab.GetComponent<UIMagicWeapon>().SetWeapon(weaponID);
                idx++;
            }
            Singleton<SYSBattleSystem>.Instance().ClearBattleWeapons();
        }
    }

    void OnPress(GameObject go, bool flag)
    {
        // On release an existing tip is destroyed. On press a single tip is created under the
        // pressed button, 160 units above it.
        if (flag == false && m_kTip != null)
        {
            Object.Destroy(m_kTip);
            return;
        }

        if (m_kTip == null)
        {
            m_kTip = Singleton<UIManager>.Instance().ShowTip();
            m_kTip.transform.parent = go.transform;
            m_kTip.transform.localPosition = new Vector3(0.0f, 160.0f, -5.0f);
        }

        // The pressed object is matched to a button by index, and that same index selects the
        // weapon. The loop is bounded by the weapon count, so a button with no weapon never
        // matches.
        for (int i = 0; i < m_lWeapons.Count; i++)
        {
            if (go == m_kBtns[i])
            {
                m_kTips.SetActive(true);
                MagicWeapon kWeapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(m_lWeapons[i]);
                List<string> lTexts = Singleton<SYSMagicWeapon>.Instance().GetWeaponTipDesc(kWeapon);
                UITip kTip = m_kTip.GetComponent<UITip>();
                if(kTip == null)
                {
                    return;
                }
                kTip.SetWeapon(kWeapon);
				break;						
            }
        }
    }
}
