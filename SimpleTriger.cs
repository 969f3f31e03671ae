/*
 * Fires a one-shot callback to a CityPlayer when the position passed to Update comes within 2
 * units horizontally of a fixed center on a given map. m_bPreInTriger remembers whether the last
 * check was inside, so PositionTriger is called only on entry. Leaving the radius, or being on
 * another scene, resets it and re-arms the trigger.
 */
using UnityEngine;

public class SimpleTriger
{
    public enum eTrigerType
    {
        TT_TUITU,
    }

    public bool m_bPreInTriger;
    public bool m_bNowInTriger;
    public Vector3 m_kTrigerCenter;
    public eTrigerType m_eType;
    public int m_iMapID;

    private CityPlayer m_kPlayer;

    public SimpleTriger(int iMapID, Vector3 kCenter, eTrigerType eType, CityPlayer kPlayer)
    {
        m_iMapID = iMapID;
        m_kTrigerCenter = kCenter;
        m_eType = eType;
        m_kPlayer = kPlayer;
    }

    public static readonly float m_fRadius = 2f;

    public void Update(Vector3 kCurPos)
    {
        int iMapID = (int)Game.Instance().GetCurScene();
        if(iMapID != m_iMapID)
        {
            m_bPreInTriger = false;
            return;
        }

        float fDis = CityHelper.GetHorizontalDistance(kCurPos, m_kTrigerCenter);

        if (fDis < m_fRadius)
        {
            if (m_bPreInTriger == false)
            {
                m_kPlayer.PositionTriger(m_eType);
                m_bPreInTriger = true;
            }
        }
        else
        {
            m_bPreInTriger = false;
        }
    }
}
