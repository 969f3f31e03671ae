using System.Collections.Generic;

/// <summary>
/// Holds the states of one FSMControl. The default state is entered on the first update; after each
/// update the current state names its next state, and a different one is switched to (Exit, then Enter).
/// </summary>
public class FSMMachine
{
    private Dictionary<StateID, FSMState> m_kStates = new Dictionary<StateID, FSMState>();
    private FSMState m_kDefaultState;
    private FSMState m_kCurrentState;

    public void AddState(FSMState kState)
    {
        m_kStates[kState.GetID()] = kState;
    }

    public void SetDefaultState(FSMState kState)
    {
        m_kDefaultState = kState;
    }

    public void UpdateMachine(float fDelta)
    {
        if (m_kCurrentState == null)
        {
            m_kCurrentState = m_kDefaultState;
            if (m_kCurrentState == null)
                return;
            m_kCurrentState.Enter();
        }

        m_kCurrentState.Update(fDelta);

        StateID eNext = m_kCurrentState.CheckTransitions();
        FSMState kNext;
        if (eNext != m_kCurrentState.GetID() && m_kStates.TryGetValue(eNext, out kNext))
        {
            m_kCurrentState.Exit();
            m_kCurrentState = kNext;
            m_kCurrentState.Enter();
        }
    }
}
