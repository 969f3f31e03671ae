/*
 * Drives the trail and hit effects of a throwing turret from its animation state. Start loads a
 * hit effect and a trail whose CurveAnimAffector calls OnHit on arrival, and finds the spoon bone
 * and the Animation. Each frame Update polls the enabled clips. It parks the trail at the spoon,
 * launches it from there partway through "attack", or hides it on "die". SetTarget points the
 * turret and sets the trail's destination, and Pause halts the animation.
 */
using UnityEngine;

public class TurretAnim : MonoBehaviour {
    GameObject m_kHit;
    Animation m_kAnimation;
    CurveAnimAffector m_kCurveAnim;
    Transform m_kSpoon;
    public Vector3 m_kTarget;
    public float m_kEscapeTime = 0.5f;

    void Start() {
        m_kHit = ResourceMgr.SyncLoadResource("Effect/Zzgf/Fx_toushiche_Hit", true);
        m_kHit.SetActive(false);
        m_kCurveAnim = ResourceMgr.SyncLoadResource("Effect/Zzgf/Fx_toushi_Trail", true).GetComponent<CurveAnimAffector>();
        m_kCurveAnim.m_kOnArrived = OnHit;
        m_kSpoon = CSVUtility.FindInChildren(gameObject.transform, "ds_weapon_l");
        m_kAnimation = CSVUtility.FindInChildren(gameObject.transform, "Zzgf_dj003a").animation;
    }

    float deltaTime = 0;
    void Update() {
        foreach (AnimationState anim in m_kAnimation) {
            if (anim.enabled) {
                if (anim.name == "attack") {
                    // Elapsed clip time in seconds. Example: a 2 s clip at normalizedTime 0.2
                    // gives 0.4, below the default 0.5, so the trail is still held at the spoon.
                    float t = anim.length * anim.normalizedTime;
                    if (t < m_kEscapeTime) {
                        if (m_kCurveAnim.audio != null && m_kCurveAnim.audio.isPlaying)
                            m_kCurveAnim.audio.Stop();
                        m_kCurveAnim.enabled = false;
                        m_kCurveAnim.transform.position = m_kSpoon.position;
                    }
                    else {
                        if (m_kCurveAnim.audio != null && !m_kCurveAnim.audio.isPlaying)
                            m_kCurveAnim.audio.Play();
                        // Start and enabled are refreshed every frame past the threshold, so the
                        // trail keeps launching from the spoon's current position.
                        m_kCurveAnim.m_start = m_kSpoon.position;
                        m_kCurveAnim.enabled = true;
                    }
                }
                else if (anim.name == "idle") {
                    m_kCurveAnim.enabled = false;
                    m_kCurveAnim.transform.position = m_kSpoon.position;
                }
                else if (anim.name == "die") {
                    m_kCurveAnim.gameObject.SetActive(false);
                }
            }
        }
        // When no clip plays, the trail is parked again so it doesn't stay where it last moved.
        if (!m_kAnimation.isPlaying) {
            m_kCurveAnim.enabled = false;
            m_kCurveAnim.transform.position = m_kSpoon.position;
        }
    }

    void OnDisable() {
        m_kCurveAnim.gameObject.SetActive(false);
    }

    void OnHit() {
        m_kHit.transform.position = m_kCurveAnim.transform.position;
        // Turning the object off and on again makes its components receive OnEnable again, even if
        // the previous hit is still active.
        m_kHit.SetActive(false);
        m_kHit.SetActive(true);
        if (m_kHit.audio != null && !m_kHit.audio.isPlaying)
            m_kHit.audio.Play();
    }

    public void Pause() {
        // A playing "die" clip is left running, so a dead turret keeps its death animation.
        if (!m_kAnimation.IsPlaying("die"))
            m_kAnimation.Stop();
    }

    public void SetTarget(Vector3 pos) {
        // The turret turns only toward targets more than 25 units away, but the trail destination
        // is always updated.
        if ((pos - this.transform.position).magnitude > 25)
            this.transform.LookAt(pos);
        m_kCurveAnim.m_dst = pos;
    }
}
