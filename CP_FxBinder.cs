/// <summary>
/// 特效绑定帮助脚本
/// </summary>
using UnityEngine;


public class CP_FxBinder : MonoBehaviour
{
    /// <summary>
    /// The target whose transform the effect follows. It is null until SetTarget, and while it is
    /// null ManualUpdate does nothing.
    /// </summary>
    private Transform m_kTrans;
    /// <summary>
    /// When true, Update leaves the effect alone and the owner must call ManualUpdate itself.
    /// </summary>
    private bool m_bManual;

    private EPosition m_ePos;
    private EDirection m_eDir;
    private float m_fDistance;

	void Awake()
	{
		m_kTrans = null;
		m_fDistance = 0;
		m_eDir = EDirection.None;
		m_ePos = EPosition.None;
	}

    void Update()
    {
		if (m_bManual)
            return;

        ManualUpdate();
    }

    /// <summary>
    /// Returns Euler angles in degrees to add to the target's rotation. Up, Down and any other
    /// value add nothing, so the effect keeps the target's orientation.
    /// </summary>
    private Vector3 getDirection(EDirection eDir)
    {
        switch (eDir)
        {
            case EDirection.Forward:
                return new Vector3(0, -90, 0);
            case EDirection.Backward:
                return new Vector3(0, 90, 0);
            case EDirection.Left:
                return new Vector3(-90, 0, 0);
            case EDirection.Right:
                return new Vector3(90, 0, 0);
            case EDirection.Up:
                return Vector3.zero;
            case EDirection.Down:
                return Vector3.zero;
            default:
                return Vector3.zero;
        }
    }

    /// <summary>
    /// Maps a position to a signed distance of ten units. Front, Up and Right give 10; Back, Down
    /// and Left give -10; None and unknown values give 0.
    /// </summary>
    private float getRelativeDistance(EPosition ePos)
    {
        float fNormal = 10;
        float fAbsolute = 0;

        switch (ePos)
        {
            case EPosition.None:
                fAbsolute = 0;
                break;
            case EPosition.Front:
                fAbsolute = 1;
                break;
            case EPosition.Back:
                fAbsolute = -1;
                break;
            case EPosition.Up:
                fAbsolute = 1;
                break;
            case EPosition.Down:
                fAbsolute = -1;
                break;
            case EPosition.Left:
                fAbsolute = -1;
                break;
            case EPosition.Right:
                fAbsolute = 1;
                break;
            default:
                return 0;
        }

        return fAbsolute*fNormal;
    }

    /// <summary>
    /// Gives a unit offset direction built by turning the target's backward vector about its up
    /// axis. Back keeps it, Front turns it 180 degrees to the target's forward, and Left and Right
    /// turn it 90 degrees to either side. Up and Down leave t at 0 and so match Back. None returns
    /// zero, which leaves the effect on the target.
    /// </summary>
    private Vector3 getRelativePos(EPosition ePos,Vector3 forward)
    {
        float t = 0f;
        Vector3 vTarget;
        switch (ePos)
        {
            case EPosition.None:
                return Vector3.zero;
            case EPosition.Front:
                t = 180.0f;
                break;
            case EPosition.Back:
                t = 0f;
                break;
            case EPosition.Up:
                break;
            case EPosition.Down:
                break;
            case EPosition.Left:
                t = 90.0f;
                break;
            case EPosition.Right:
                t = -90.0f;
                break;
            default:
                return Vector3.zero;
        }
        // t is in degrees and turns the target's backward vector about the target's up axis,
        // which keeps the result at unit length.
        vTarget = Quaternion.AngleAxis(t, m_kTrans.up) * (m_kTrans.forward * -1);
        return vTarget; 
    }

    public void ManualUpdate()
    {
        //没参数立即退出
        if (m_kTrans == null)
            return;

        // The rotation is the target's Euler angles plus the offset from getDirection, rebuilt as
        // a quaternion.
        transform.rotation = Quaternion.Euler(m_kTrans.rotation.eulerAngles + getDirection(m_eDir));
        // The position is the target's world position plus that direction times m_fDistance; for
        // example, a distance of 2 places the effect two units along it.
        transform.position = m_kTrans.position + getRelativePos(m_ePos, m_kTrans.forward) * m_fDistance;
    }


    /// <summary>
    /// Binds the effect to a target. With bManual false, the next Update snaps the effect into
    /// place; otherwise nothing moves until ManualUpdate is called.
    /// </summary>
    public void SetTarget(Transform trans, float fDistance, bool bManual = false, EPosition ePos = EPosition.None, EDirection eDir = EDirection.None)
    {
        m_kTrans = trans;
        m_fDistance = fDistance;
        m_bManual = bManual;
        m_ePos = ePos;
        m_eDir = eDir;
    }
}
