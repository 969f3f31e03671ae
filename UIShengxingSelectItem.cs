/*
 * Shrinks an item by its horizontal distance to a target, so items near it look largest. PlayFX
 * swaps the static effect for the moving one.
 */
using UnityEngine;


public class UIShengxingSelectItem : MonoBehaviour
{
	public GameObject tagert;

	public int m_nCSVId;
	
	private float m_kPos;
	private float m_kTargetPos;
	private float m_kDistance;
	
	public GameObject FX_Move;
	public GameObject FX_Static;

	// Use this for initialization
	private void Start ()
	{
			FX_Move.SetActive(false);
			FX_Static.SetActive(true);
	}
	
	// Update is called once per frame
	private void Update ()
	{
		m_kPos = this.gameObject.transform.position.x;
		m_kTargetPos = tagert.transform.position.x;
		m_kDistance = Mathf.Abs(m_kPos - m_kTargetPos);
		
		// Within 2 units, a distance under 0.1 counts as 0 and the shrink is capped at 0.25. For
		// example, 0.2 gives scale 0.8 and 1.5 gives 0.75. Beyond 2 units the scale is left
		// unchanged.
		if( m_kDistance < 2f)
		{
			if (m_kDistance < 0.1)
			{
				m_kDistance = 0f;	
			}
			
			if (m_kDistance > 0.250)
			{
				m_kDistance = 0.250f;	
			}
			
			this.gameObject.transform.localScale = new Vector3(1f-m_kDistance, 1f-m_kDistance, 1f);
		}
	}
	
	public void PlayFX()
	{
		FX_Static.SetActive(false);
		FX_Move.SetActive(true);
	}
}
