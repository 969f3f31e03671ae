using UnityEngine;

/// <summary>
/// Where a warrior's soldiers stand around their commander: the offsets of the formation table of
/// the soldier kind (id = soldier index), turned to the commander's direction.
/// </summary>
public class Formation
{
    public enum eFormationType
    {
        FT_QIANG = 0,
        FT_GONG,
        FT_QI
    }

    eFormationType m_eType;
    Vector3 m_kPos;
    Vector3 m_kDir;
    int m_nSoldires;

    public Formation(eFormationType eType, Vector3 kPos, Vector3 kDir, int nSoldires)
    {
        m_eType = eType;
        m_nSoldires = nSoldires;
        SetCammanderPosAndDir(kPos, kDir);
    }

    public void SetCammanderPosAndDir(Vector3 kPos, Vector3 kDir)
    {
        m_kPos = kPos;
        kDir.y = 0;
        m_kDir = kDir.sqrMagnitude > 0 ? kDir.normalized : new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// The world position of soldier nIndex (1 to the soldier count); an index with no table row
    /// stands on the commander.
    /// </summary>
    public Vector3 GetPosG(int nIndex)
    {
        float fX = 0;
        float fZ = 0;
        if (nIndex >= 1 && nIndex <= m_nSoldires && getOffset(nIndex, out fX, out fZ))
        {
            Vector3 kRight = new Vector3(m_kDir.z, 0, -m_kDir.x);
            return m_kPos + kRight * fX + m_kDir * fZ;
        }
        return m_kPos;
    }

    bool getOffset(int nIndex, out float fX, out float fZ)
    {
        fX = 0;
        fZ = 0;
        if (m_eType == eFormationType.FT_QIANG)
        {
            CSVFormationSpear.Item kItem = CSVFormationSpear.Instance().GetItem(nIndex);
            if (kItem == null) return false;
            fX = kItem.fX; fZ = kItem.fZ;
        }
        else if (m_eType == eFormationType.FT_GONG)
        {
            CSVArcherFormation.Item kItem = CSVArcherFormation.Instance().GetItem(nIndex);
            if (kItem == null) return false;
            fX = kItem.fX; fZ = kItem.fZ;
        }
        else
        {
            CSVFormationCavalry.Item kItem = CSVFormationCavalry.Instance().GetItem(nIndex);
            if (kItem == null) return false;
            fX = kItem.fX; fZ = kItem.fZ;
        }
        return true;
    }
}
