/*
 * Fires ballistic arrows from this object toward m_kArrowTarget using arrows reserved in the
 * battlefield's BattlefieldArrowPool. Callback sets each arrow's start point and velocities, and
 * Update integrates gravity every frame and sends each position and velocity to the pool's avatar.
 * When a MeshAnimation is present, Callback runs from its animation callback. Otherwise a timer
 * fires it every Speed seconds between SetTarget and Pause.
 */
using UnityEngine;

public class GongAnimEvent : MonoBehaviour 
{
	BattlefieldArrowPool				m_kArrowPool;

	class Arrow
	{
	  	public int 		m_nArrowID;

	  	public Vector3 	m_CurVelH;
	  	public Vector3 	m_CurVelV;

		public Vector3	m_ArrowPosition;
	}
	Arrow[]		m_kArrows;

	public BattlefieldArrowPool.eArrowColor m_eClr ;

	public float 	m_targetRandomRatio = 2;
	public int		m_nArrowCount = 1;
	public Vector3	m_kArrowTarget = Vector3.zero;
	public float ArrowHeigth = 1.0f;
	public float Speed = 0.8f;


	bool			m_bShotByAnimation = false;
	bool			m_bStartAttack 	   = false;
	float			m_fDeltaTime=0f;

	// Use this for initialization
	void Start () 
	{
		m_kArrowPool = Game.Instance().GetBattlefield().GetArrowPoolScript();
		if(m_nArrowCount < 1)
			m_nArrowCount = 1;

		// One pool arrow is reserved per count. Its ID is kept for the component's lifetime and
		// reused on every shot.
		m_kArrows = new Arrow[m_nArrowCount];
		for(int i = 0;i<m_nArrowCount;i++)
		{
			Arrow arrow = new Arrow();
			arrow.m_nArrowID = Game.Instance().GetBattlefield().GetArrowPoolScript().ApplyArrow(m_eClr);
			m_kArrows[i] = arrow;
		}


		if(gameObject.GetComponent<MeshAnimation>()!=null)
		{
			m_bShotByAnimation = true;
			gameObject.GetComponent<MeshAnimation>().m_kCallBack += Callback;
		}
	}
	void OnDestroy()
	{
		if(m_bShotByAnimation)
		{
			gameObject.GetComponent<MeshAnimation>().m_kCallBack -= Callback;
		}
		m_kArrowPool = null;
	}
	
	void Update()
	{
		for(int i = 0;i<m_nArrowCount;i++)
		{
			// Each frame gravity lowers the vertical velocity, then the position advances by the
			// combined velocity.
			m_kArrows[i].m_CurVelV.y += -m_kArrowPool.m_fG*Time.deltaTime;
			Vector3 kCurfinalV = m_kArrows[i].m_CurVelH + m_kArrows[i].m_CurVelV;
			m_kArrows[i].m_ArrowPosition += kCurfinalV * Time.deltaTime;

			m_kArrowPool.UpdateArrowAvatar(m_kArrows[i].m_nArrowID,m_kArrows[i].m_ArrowPosition,m_kArrows[i].m_CurVelH + m_kArrows[i].m_CurVelV);
		}
		// The timer runs only without a MeshAnimation. It resets to 0 on firing, so shots come
		// roughly every Speed seconds.
		if(m_bShotByAnimation==false&&m_bStartAttack==true)
		{
			m_fDeltaTime = m_fDeltaTime+Time.deltaTime;
			if(m_fDeltaTime>Speed)
			{
				m_fDeltaTime =0f;
				Callback(0);
			}
		}
	}
	
	/// <summary>
	/// The random value is used as the flight time T. The horizontal speed covers the whole offset
	/// in T, and the upward speed m_fG × T / 2 brings the arrow back to its launch height at T, so
	/// it lands on target plus offset. Example: T = 0.5 and m_fG = 10 give an upward speed of 2.5,
	/// with the peak 0.3125 above the straight line at 0.25 s.
	/// </summary>
	public void Callback(int nData)
	{
		Vector3 p = gameObject.transform.position;
		if(m_bShotByAnimation)
		{
			p.y += 1.8f;
		}
		else
		{
			p.y += ArrowHeigth;
		}

		for(int i = 0;i<m_nArrowCount;i++)
		{

			float angle = UnityEngine.Random.Range(0.3f,0.599f);

			m_kArrows[i].m_CurVelH = Vector3.zero;
			Vector3 beginOffset = Vector3.zero;
			// With several arrows, separate random offsets (x and z scaled by m_targetRandomRatio)
			// spread the start points and then the aim points. A single arrow uses neither.
			if(m_nArrowCount>1)
			{
				beginOffset = UnityEngine.Random.insideUnitSphere;
				beginOffset.x = m_targetRandomRatio * beginOffset.x; //一个长方型领域范围
				beginOffset.z = m_targetRandomRatio * beginOffset.z; //一个长方型领域范围
			}

			Vector3 beginPos = p - beginOffset;
		
			if(m_nArrowCount>1)
			{
				beginOffset = UnityEngine.Random.insideUnitSphere;
				beginOffset.x = m_targetRandomRatio * beginOffset.x; //一个长方型领域范围
				beginOffset.z = m_targetRandomRatio * beginOffset.z; //一个长方型领域范围
			}
			Vector3 vDistance =  m_kArrowTarget- beginPos+beginOffset;
			
			float len = vDistance.magnitude;
			float speedH = len / angle;
			vDistance.Normalize();
			
			m_kArrows[i].m_CurVelH = vDistance * speedH;
			
			m_kArrows[i].m_CurVelV = Vector3.zero;
			m_kArrows[i].m_CurVelV.y = m_kArrowPool.m_fG * angle / 2;
			m_kArrows[i].m_ArrowPosition = beginPos;
		}		
	}

	public void Pause()
	{
		m_bStartAttack = false;
	}

	public void SetTarget(Vector3 target)
	{
		m_bStartAttack = true;
		m_kArrowTarget = target;
	}
}
