/*
 * Hands out integer slot ids from a growable list of shadow records. For each slot it stores a UV
 * type, an attach type and four corners. ApplyShadow reuses the lowest free slot or appends a new
 * one; ReleaseShadow only marks a slot free, so ids stay stable and the list never shrinks.
 * Positions arrive either as four corners or as a centre and radius, which is expanded to a
 * square. When the pool is destroyed, every active FakeShadow is sent OnShadowPoolDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shared pool of fake shadows that Game keeps: each FakeShadow rents a slot, gives it the
/// military type's UV and moves it every frame, either by four corners (atlas material) or by a
/// centre and a radius (unified material).
/// </summary>
public class ShadowPool : MonoBehaviour
{
    public enum ShadowMaterial
    {
        SM_ATLAS,
        SM_UNIFIED,
        SM_TEXTURE,
    }

    public enum SHADOWTYPE
    {
        ST_ATTACH_GROUND_ZERO,
        ST_ATTACH_FEET,
    }

    class Shadow
    {
        public bool bInUse;
        public int nUVType;
        public SHADOWTYPE eType;
        public Vector3[] arrCorners = new Vector3[4];
    }

    public ShadowMaterial m_eMtlType = ShadowMaterial.SM_UNIFIED;

    private List<Shadow> m_lsShadows = new List<Shadow>();

    public int ApplyShadow(int nUVType)
    {
        // With slots 0 and 2 in use and slot 1 free, the result is 1; only when every slot is busy
        // is a new one appended.
        int nID = m_lsShadows.FindIndex(s => !s.bInUse);
        if (nID == -1)
        {
            nID = m_lsShadows.Count;
            m_lsShadows.Add(new Shadow());
        }
        m_lsShadows[nID].bInUse = true;
        m_lsShadows[nID].nUVType = nUVType;
        return nID;
    }

    public void ReleaseShadow(int nID)
    {
        // Out-of-range ids are ignored, and releasing a slot twice only clears the flag again. The
        // old corners and UV type stay until the slot is rented and updated again.
        if (nID >= 0 && nID < m_lsShadows.Count)
        {
            m_lsShadows[nID].bInUse = false;
        }
    }

    public void ResetUV(int nUVType, int nID)
    {
        if (nID >= 0 && nID < m_lsShadows.Count)
        {
            m_lsShadows[nID].nUVType = nUVType;
        }
    }

    public void UpdateShadowPosition(int nID, Vector3 ld, Vector3 rd, Vector3 ru, Vector3 lu, SHADOWTYPE eType)
    {
        if (nID < 0 || nID >= m_lsShadows.Count)
            return;
        Shadow kShadow = m_lsShadows[nID];
        kShadow.eType = eType;
        kShadow.arrCorners[0] = ld;
        kShadow.arrCorners[1] = rd;
        kShadow.arrCorners[2] = ru;
        kShadow.arrCorners[3] = lu;
        // Ground zero flattens all four corners to y = 0; attach-to-feet keeps the heights given.
        if (eType == SHADOWTYPE.ST_ATTACH_GROUND_ZERO)
        {
            for (int i = 0; i < 4; ++i)
                kShadow.arrCorners[i].y = 0;
        }
    }

    public void UpdateShadowPosition(int nID, Vector3 kCenter, SHADOWTYPE eType, float fRadius)
    {
        // Centre (5, 1, 5) with radius 0.5 gives ld (4.5, 1, 4.5), rd (5.5, 1, 4.5), ru (5.5, 1,
        // 5.5) and lu (4.5, 1, 5.5). With ground zero, the y of 1 then becomes 0.
        UpdateShadowPosition(nID, kCenter + new Vector3(-fRadius, 0, -fRadius), kCenter + new Vector3(fRadius, 0, -fRadius),
            kCenter + new Vector3(fRadius, 0, fRadius), kCenter + new Vector3(-fRadius, 0, fRadius), eType);
    }

    void OnDestroy()
    {
        foreach (FakeShadow kShadow in FindObjectsOfType<FakeShadow>())
        {
            // FindObjectsOfType returns only active objects. DontRequireReceiver means a shadow
            // without the handler raises no error.
            kShadow.SendMessage("OnShadowPoolDestroy", SendMessageOptions.DontRequireReceiver);
        }
    }
}
