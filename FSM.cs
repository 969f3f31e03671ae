/*
 * Base pieces of a state machine: FSMControl creates and holds an FSMMachine, and each FSMState
 * keeps its StateID and a reference back to the control that subclasses can reach.
 */
using UnityEngine;

public class FSMControl
{
	protected	FSMMachine		m_kMachine;
	// Use this for initialization
	public FSMControl () {
		m_kMachine = new FSMMachine();
	}
}
public class FSMState 
{
	protected		FSMControl			m_kControl;
	protected		StateID				m_eID;
	public			FSMState(StateID eID,FSMControl kControl)
	{
		m_eID 		= eID;
		m_kControl 	= kControl;
	}
	public	StateID		GetID()
	{
		return m_eID;
	}
	/// <summary>
	/// Returning the state's own ID means "stay"; subclasses override this to return the ID of the
	/// next state.
	/// </summary>
	public virtual StateID		CheckTransitions()
	{
		return m_eID;
	}
	
	public virtual void 		Update(float fDelta)
	{

	}
	public virtual void 		Enter()
	{

	}
	
	public virtual void 		Exit()
	{

	}
	
}
