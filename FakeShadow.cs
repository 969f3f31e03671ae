/*
 * Keeps one slot in the shared ShadowPool for this object and moves it each frame. Start takes the
 * pool from Game and applies for a slot; m_nShadowID is -1 while no slot is held. Update first
 * resets the UVs if the pool's material type has changed. It then sends either the four corners
 * from SetPositions (atlas material) or the transform position and m_radius (unified material).
 * HideShadow, ShowShadow and OnDestroy release or reacquire the slot.
 */
using UnityEngine;

public class FakeShadow : MonoBehaviour {

    Transform m_playerTransform;
    public ShadowPool m_kShadowPool;
    int m_nShadowID = -1;
    ShadowPool.ShadowMaterial m_prevMtl;
    EMiliType m_miliType;

    public ShadowPool.SHADOWTYPE m_eShadowType = ShadowPool.SHADOWTYPE.ST_ATTACH_GROUND_ZERO;

    float m_radius = 0.7f;

    Vector3 m_ld, m_rd, m_ru, m_lu;
    public void SetPositions(Vector3 ld, Vector3 rd, Vector3 ru, Vector3 lu)
    {
        m_ld = ld;
        m_rd = rd;
        m_ru = ru;
        m_lu = lu;
    }

    public void SetRadius(float radius)
    {
        m_radius = radius;
    }

	public void SetMiliType( EMiliType miliType )
    {
        m_miliType = miliType;
        if (m_nShadowID == -1)
        {
            // Calling Start early makes sure the pool and a slot exist before ResetUV. When Unity
            // later calls Start itself, the -1 check there stops a second slot being applied for.
            Start();
        }
        if (m_kShadowPool != null)
        {
            m_kShadowPool.ResetUV((int)miliType, m_nShadowID);
        }
	}

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }
	// Update is called once per frame
	void Update () {

        if (m_kShadowPool != null && m_nShadowID != -1)
        {
            OnShadowMtlChange();

            if (m_kShadowPool.m_eMtlType == ShadowPool.ShadowMaterial.SM_ATLAS)
            {
                m_kShadowPool.UpdateShadowPosition(m_nShadowID, m_ld, m_rd, m_ru, m_lu, m_eShadowType);
            }
            else if (m_kShadowPool.m_eMtlType == ShadowPool.ShadowMaterial.SM_UNIFIED)
            {
                m_kShadowPool.UpdateShadowPosition(m_nShadowID, m_playerTransform.position, m_eShadowType, m_radius);
            }
        }
	}

	void Start()
    {
        m_playerTransform = transform;
        // Overwrites any pool assigned in the Inspector with the one held by Game.
        m_kShadowPool = Game.Instance().GetShadowPool();
        if (m_kShadowPool != null)
        {
            m_prevMtl = m_kShadowPool.m_eMtlType;
            if (m_nShadowID == -1)
            {
                m_nShadowID = m_kShadowPool.ApplyShadow((int)m_miliType);
            }
        }
	}

    /// <summary>
    /// ShadowMtlChange
    /// </summary>
    void OnShadowMtlChange()
    {
        if (m_kShadowPool != null)
        {
            if (m_kShadowPool.m_eMtlType != m_prevMtl)
            {
                m_kShadowPool.ResetUV((int)m_miliType, m_nShadowID);

                m_prevMtl = m_kShadowPool.m_eMtlType;
            }
        }
    }

    public void ShowShadow()
    {
        if (m_kShadowPool != null)
        {
            if (m_nShadowID == -1)
            {
                m_nShadowID = m_kShadowPool.ApplyShadow((int)m_miliType);
            }
        }
    }

    public void HideShadow()
    {
        if (m_kShadowPool != null)
        {
            // The ID is cleared after release, so a later ShowShadow applies for a new slot.
            if (m_nShadowID != -1)
            {
                m_kShadowPool.ReleaseShadow(m_nShadowID);
                m_nShadowID = -1;
            }
        }
    }

    void OnDestroy()
    {
        // Releases only while a slot is held, so a shadow already hidden is not released a second
        // time.
        if (m_kShadowPool != null && m_nShadowID != -1)
        {
            m_kShadowPool.ReleaseShadow(m_nShadowID);
        }
    }

    void OnShadowPoolDestroy()
    {
        // Update, ShowShadow, HideShadow and OnDestroy then skip their pool calls.
        m_kShadowPool = null;
    }
   
}
