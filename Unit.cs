/*
 * Moves one figure's transform each frame. Update does nothing while the figure is paused or dead.
 * A pending knock-back takes priority and pushes the figure along the knock direction. Otherwise
 * the figure turns toward its target on the ground plane and steps at its velocity's magnitude,
 * snapping to the target when a step would overshoot. The suffer setters arm the knock-back timer:
 * charge and trap take their direction from separate setters, while Yingji knocks the figure
 * straight backward. Attack, death and idle switch clips through crossfades.
 */
using UnityEngine;

/// <summary>
/// One figure of a warrior's troop on the battlefield (the commander is a BOSS, the soldiers NPCs):
/// it walks toward its target position at its velocity, plays its clips, is knocked back when hit
/// by a charge, a heavy blow or a trap, shoots at a far target and dies.
/// </summary>
public class Unit
{
    /// <summary>
    /// Total knock-back distance, covered at constant speed over KNOCK_BACK_TIME: 1.0 / 0.2 gives 5
    /// units a second.
    /// </summary>
    private const float KNOCK_BACK_DIST = 1.0f;
    private const float KNOCK_BACK_TIME = 0.2f;

    protected GameObject m_kGameObject;
    protected Transform m_kTransform;
    protected Warrior m_kWarrior;
    protected int m_nIndex;
    protected EMiliType m_eMiliType;

    public FadeBlackCtrl m_kFadeBlackCtrl;

    private Vector3 m_kTargetPos;
    private Vector3 m_kVel = Vector3.zero;
    private bool m_bDeath;
    private bool m_bPaused;
    private bool m_bTargetTower;
    private Vector3 m_kKnockDir = Vector3.zero;
    /// <summary>
    /// Seconds of knock-back left; while this is above zero, Update moves the figure only by
    /// knock-back.
    /// </summary>
    private float m_fKnockTime;

    public Unit(GameObject kObj, Warrior kWarrior, int nIndex, EMiliType eMiliType)
    {
        m_kGameObject = kObj;
        m_kTransform = kObj.transform;
        m_kWarrior = kWarrior;
        m_nIndex = nIndex;
        m_eMiliType = eMiliType;
        // The target starts at the spawn position, so the figure stands still until a target and a
        // velocity are set.
        m_kTargetPos = m_kTransform.position;
        m_kFadeBlackCtrl = kObj.GetComponent<FadeBlackCtrl>();
    }

    public GameObject GetGameObject() { return m_kGameObject; }
    public Transform GetTransform() { return m_kTransform; }
    public Vector3 GetPos() { return m_kTransform.position; }
    public Vector3 GetDir() { return m_kTransform.forward; }
    public bool GetDeath() { return m_bDeath; }

    public void SetTargetPos(Vector3 kPos)
    {
        m_kTargetPos = kPos;
    }

    public void SetVel(Vector3 kVel)
    {
        m_kVel = kVel;
    }

    public void SetTargetTower(bool bTower)
    {
        m_bTargetTower = bTower;
    }

    public void Idle()
    {
        m_kVel = Vector3.zero;
        // Resetting the target to the current position, as well as zeroing the velocity, keeps
        // Update from walking the figure on.
        m_kTargetPos = m_kTransform.position;
        PlayAnim("idle");
    }

    public void Hide()
    {
        m_kGameObject.SetActive(false);
    }

    public void Pause()
    {
        m_bPaused = true;
    }

    public void Resume()
    {
        m_bPaused = false;
    }

    public void PlayAnim(string strAnim)
    {
        ResourceMgr.CrossfadeAnimation(m_kGameObject, strAnim);
    }

    public void SetDeath()
    {
        m_bDeath = true;
        m_kVel = Vector3.zero;
        PlayAnim("die");
    }

    public void LongDistanceAttack(Vector3 kTarget)
    {
        GongAnimEvent kGong = m_kGameObject.GetComponent<GongAnimEvent>();
        // A figure may have a bow component, a turret, both or neither; each one found is aimed
        // before the attack clip starts.
        if (kGong != null)
            kGong.SetTarget(kTarget);
        TurretAnim kTurret = m_kGameObject.GetComponent<TurretAnim>();
        if (kTurret != null)
            kTurret.SetTarget(kTarget);
        PlayAnim("attack");
    }

    /// <summary>
    /// Gives the figure's bow (if it has one) the arrow colour and the height arrows leave from.
    /// </summary>
    public void SetArrow(BattlefieldArrowPool.eArrowColor eClr, float fHeight)
    {
        GongAnimEvent kGong = m_kGameObject.GetComponent<GongAnimEvent>();
        if (kGong != null)
        {
            kGong.m_eClr = eClr;
            kGong.ArrowHeigth = fHeight;
        }
    }

    /// <summary>
    /// Passing false never cancels a knock-back already running; passing true restarts it at the
    /// full 0.2 s.
    /// </summary>
    public void SetSufferTuji(bool bSuffer) { if (bSuffer) m_fKnockTime = KNOCK_BACK_TIME; }
    /// <summary>
    /// The direction is kept apart from the timer: a zero vector normalizes to zero, so a
    /// knock-back without a direction only uses up its 0.2 s without moving the figure.
    /// </summary>
    public void SetSufferTujiDir(Vector3 kDir) { m_kKnockDir = kDir; }
    public void SetSufferTrap(bool bSuffer) { if (bSuffer) m_fKnockTime = KNOCK_BACK_TIME; }
    public void SetSufferTrapDir(Vector3 kDir) { m_kKnockDir = kDir; }

    public void SetSufferYingji(bool bSuffer)
    {
        if (bSuffer)
        {
            // Backward relative to where the figure faces at the moment of the hit.
            m_kKnockDir = -m_kTransform.forward;
            m_fKnockTime = KNOCK_BACK_TIME;
        }
    }

    public void Update(float fDelta)
    {
        if (m_bPaused || m_bDeath)
            return;

        if (m_fKnockTime > 0)
        {
            // Clamping the step to the time left keeps the total push at exactly KNOCK_BACK_DIST.
            // For example, a 0.033 s frame moves the figure 1.0 * 0.033 / 0.2 = 0.165, and the
            // final frame takes only the remainder.
            float fStep = Mathf.Min(fDelta, m_fKnockTime);
            m_fKnockTime -= fStep;
            m_kTransform.position += m_kKnockDir.normalized * (KNOCK_BACK_DIST * fStep / KNOCK_BACK_TIME);
            // No walking happens in a knock-back frame, not even in the frame where the knock-back
            // ends.
            return;
        }

        Vector3 kToTarget = m_kTargetPos - m_kTransform.position;
        // Height is ignored, so a raised or lowered target neither tilts the facing nor prevents
        // arrival.
        kToTarget.y = 0;
        float fSpeed = m_kVel.magnitude;
        // Within 0.01 of the target, or with zero velocity, the figure keeps its facing and stays
        // where it is.
        if (kToTarget.magnitude < 0.01f || fSpeed <= 0)
            return;

        m_kTransform.forward = kToTarget.normalized;
        // Example: at speed 4 with a 0.05 s frame the step is 0.2, so a figure 0.15 from the
        // target snaps onto it and keeps its own height.
        if (fSpeed * fDelta >= kToTarget.magnitude)
        {
            m_kTransform.position = new Vector3(m_kTargetPos.x, m_kTransform.position.y, m_kTargetPos.z);
        }
        else
        {
            m_kTransform.position += kToTarget.normalized * fSpeed * fDelta;
        }
    }
}
