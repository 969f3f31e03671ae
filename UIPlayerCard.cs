/*
 * Keeps a UICard showing the card with a stored guid and redraws it by polling. Update compares
 * the card system's dirty flag and the troop data dirty flag with cached copies, and refreshes
 * whenever either one changes.
 */
using UnityEngine;

public class UIPlayerCard : MonoBehaviour
{ 
    int m_nGuid;
    /// <summary>
    /// Both flags start at 0, so the first Update refreshes if either source flag is nonzero.
    /// </summary>
    int m_nCardDirtyflag = 0;
    int m_nTroopDirtyflag = 0;

    public void SetCardGuid(int nGuid ,bool bTroop)
    {
        // bTroop is not used here; the card is set right away.
        m_nGuid = nGuid;
        refresh();
    }

    public void SetCardWithOutTroop(int nGuid, bool bTroop)
    {
        m_nGuid = nGuid;
        // When bTroop is false, the troops flag is turned off before SetCard runs; when it is
        // true, a flag turned off earlier stays off.
        if(!bTroop)
        {
            SetCardWithOutTroops();
        }
        refresh();
    }

    public int GetGuid()
    {
        return m_nGuid;
    }

    public void SetDisplayType(EBigCardDisplayType eDisplayType)
    {
        gameObject.GetComponent<UICard>().SetDisplayType(eDisplayType);
    }

    void Update()
    {
        if (m_nCardDirtyflag != Singleton<SYSCardSystem>.Instance().GetDirtyFlag())
        {
            refresh();
            m_nCardDirtyflag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();
        }
        if (m_nTroopDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops))
        {
            refresh();
            m_nTroopDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops);
        }
    }

    void refresh()
    {
        gameObject.GetComponent<UICard>().SetCard(m_nGuid);
    }

    void SetCardWithOutTroops()
    {
        gameObject.GetComponent<UICard>().SetTroopsFlag(false);
    }
}
