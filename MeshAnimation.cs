using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a battlefield figure's baked clips (the set of its military type) at its own speed scale;
/// each time the attack clip reaches its shooting point it calls m_kCallBack. The clip sets are
/// cached once per battle (GenerateAnimationCache) and dropped after it (ReleaseAnimationCache).
/// </summary>
public class MeshAnimation : MonoBehaviour
{
    private const float ATTACK_LENGTH = 1.0f;
    private const float ATTACK_EVENT_TIME = 0.5f;

    private static Dictionary<EMiliType, string> ms_dCache;

    public event System.Action<int> m_kCallBack;

    private EMiliType m_eMiliType;
    private string m_strPrefab = string.Empty;
    private float m_fSpeedScale = 1.0f;
    private float m_fAttackTime;

    public static void GenerateAnimationCache()
    {
        if (ms_dCache != null)
            return;
        ms_dCache = new Dictionary<EMiliType, string>();
        foreach (EMiliType eType in System.Enum.GetValues(typeof(EMiliType)))
        {
            ms_dCache[eType] = "MeshAnimation/" + eType.ToString();
        }
    }

    public static void ReleaseAnimationCache()
    {
        ms_dCache = null;
    }

    public void SetPrefab(EMiliType eMiliType)
    {
        m_eMiliType = eMiliType;
        if (ms_dCache != null && ms_dCache.ContainsKey(eMiliType))
            m_strPrefab = ms_dCache[eMiliType];
    }

    public void SetSpeedScale(float fScale)
    {
        m_fSpeedScale = fScale;
    }

    void Update()
    {
        Animation kAnim = GetComponentInChildren<Animation>();
        if (kAnim == null || !kAnim.IsPlaying("attack"))
        {
            m_fAttackTime = 0;
            return;
        }
        float fBefore = m_fAttackTime;
        m_fAttackTime += Time.deltaTime * m_fSpeedScale;
        if (fBefore < ATTACK_EVENT_TIME && m_fAttackTime >= ATTACK_EVENT_TIME && m_kCallBack != null)
            m_kCallBack(0);
        if (m_fAttackTime >= ATTACK_LENGTH)
            m_fAttackTime -= ATTACK_LENGTH;
    }
}
