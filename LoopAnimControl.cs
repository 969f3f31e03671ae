/*
 * Plays every clip of the attached Animation back to back, and restarts the sequence whenever the
 * elapsed time reaches the summed clip lengths.
 */
using UnityEngine;
using System.Collections.Generic;

internal class LoopAnimControl: MonoBehaviour
{	
	private List<AnimationState> m_states = null;
	private float m_totalLength;
	private float m_elapsedTime;
	
	// Use this for initialization
	void Start ()
	{
		if (animation != null)
		{
			m_states = new List<AnimationState>();
			foreach(AnimationState state in animation)
			{
				m_states.Add(state);
				m_totalLength += state.length;
			}
			_PlayLoop();
		}
	}
	
	private void _PlayLoop()
	{
		m_elapsedTime = 0;
		if (m_states == null || m_states.Count == 0)
		{
			return;
		}
		animation.Play(m_states[0].name);
		for (int i = 1; i < m_states.Count; ++i)
		{
			animation.PlayQueued(m_states[i].name);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		m_elapsedTime += Time.deltaTime;
		// With clips of 1.0 s and 2.5 s, the sequence restarts once 3.5 s have passed; _PlayLoop
		// resets the timer.
		if (m_elapsedTime >= m_totalLength)
		{
			_PlayLoop();
		}
	}
}
