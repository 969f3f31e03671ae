/*
 * One area tab of the server list. It labels a block of ten server indexes. On click, it has
 * UIServerList clear the area states, highlights itself and asks the list to show that area's
 * servers.
 */
using UnityEngine;

public class UIServerAreaItem : MonoBehaviour
{
    public UILabel m_kLabName;
    public UIServerList m_kServerList;
    public GameObject m_kSelectBg;
    private int m_nId;

    #region 函数

    #region MonoBehaviour类

    void Awake()
    {
        m_kSelectBg.SetActive(false);
    }    
    // Use this for initialization
    void Start()
    {

    }

    #endregion

    /// <summary>
    /// Area n covers indexes (n-1)*10+1 to n*10, capped at nMaxIndex. For example, area 3 with
    /// nMaxIndex 25 shows 21 to 25.
    /// </summary>
    public void SetData(string strPlatName, int nAreaId, int nMaxIndex)
    {
        m_nId = nAreaId;
        int p = (m_nId - 1) * 10 + 1;
        int q = m_nId * 10;
        if (q > nMaxIndex)
        {
            q = nMaxIndex;
        }
        m_kLabName.text = string.Format(ConstString.UI_Login_AreaName, strPlatName, p.ToString(),q.ToString());
        m_kLabName.color = new Color(236f / 255f, 142f / 255f, 23f / 255f);
    }

    public void OnClick()
    {
        m_kServerList.ClearAreaListState();
        m_kSelectBg.SetActive(true);
        // Uses the selected colour; ClearState restores the orange that SetData sets.
        m_kLabName.color = new Color(1f, 238f / 255f, 2f / 255f);
        m_kServerList.RefreshServerList(m_nId);
    }
    public void ClearState()
    {
        m_kSelectBg.SetActive(false);
        m_kLabName.color = new Color(236f / 255f, 142f / 255f, 23f / 255f);
    }

    #endregion
}
