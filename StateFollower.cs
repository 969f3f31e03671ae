/*
 * Mirrors this component's enabled state onto each follower: enabling activates all of them,
 * disabling deactivates them, and a null array is skipped.
 */
using UnityEngine;

public class StateFollower : MonoBehaviour {
	public GameObject[] m_kFollowers;

	void OnEnable()
	{
		if ( m_kFollowers != null )
		{
			foreach ( GameObject kStateObj in m_kFollowers )
			{
				kStateObj.SetActive( true );	
			}
		}
	}

	void OnDisable()
	{
		if ( m_kFollowers != null )
		{
			foreach ( GameObject kStateObj in m_kFollowers )
			{
				kStateObj.SetActive( false );	
			}
		}
	}
}
