using UnityEngine;

/// <summary>
/// One formula in the recast tab's list; clicking it makes it the recast's chosen formula.
/// </summary>
public class UIWeaponRecastItem : MonoBehaviour
{
    public UIWeaponRecast m_kRecast;
    public UILabel m_kLabName;
    public UISprite m_kSprIcon;

    private int m_nFormulaCsvID;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnClick;
    }

    public void SetFormulaParam(CSVMagicWeaponFormula.Item kItem)
    {
        m_nFormulaCsvID = kItem.id;
        m_kLabName.text = kItem.strName;
        m_kSprIcon.spriteName = kItem.strSprite;
    }

    void OnClick(GameObject go)
    {
        m_kRecast.SetFormulaId(m_nFormulaCsvID);
    }
}
