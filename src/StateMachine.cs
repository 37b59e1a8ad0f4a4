/// <summary>
/// Runs an owner's states: a current state, the one before it, and a global state that runs
/// alongside whatever the current state is.
/// </summary>
public class StateMachine<T>
{
    private T m_pOwner;

    private State<T> m_pCurrentState;

    private State<T> m_pPreviousState;

    private State<T> m_pGlobalState;

    public StateMachine(T owner)
    {
        m_pOwner = owner;
    }

    /// <summary>
    /// Starts the machine in its first state: the owner enters it (GameMaster enters the login
    /// state this way), with no state to exit.
    /// </summary>
    public void SetCurrentState(State<T> s)
    {
        m_pCurrentState = s;
        m_pCurrentState.Enter(m_pOwner);
    }

    public void SetGlobalStateState(State<T> s)
    {
        m_pGlobalState = s;
    }

    /// <summary>
    /// The global state executes first, then the current one.
    /// </summary>
    public void SMUpdate()
    {
        if (m_pGlobalState != null)
        {
            m_pGlobalState.Execute(m_pOwner);
        }
        if (m_pCurrentState != null)
        {
            m_pCurrentState.Execute(m_pOwner);
        }
    }

    /// <summary>
    /// Offers the telegram to the current state, then to the global state if the current one did
    /// not handle it.
    /// </summary>
    public bool HandleMessage(Telegram msg)
    {
        if (m_pCurrentState != null && m_pCurrentState.OnMessage(m_pOwner, msg))
        {
            return true;
        }
        if (m_pGlobalState != null && m_pGlobalState.OnMessage(m_pOwner, msg))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Exits the current state, remembers it as the previous one, then enters the new state.
    /// </summary>
    public void ChangeState(State<T> newState)
    {
        m_pPreviousState = m_pCurrentState;
        if (m_pCurrentState != null)
        {
            m_pCurrentState.Exit(m_pOwner);
        }
        m_pCurrentState = newState;
        m_pCurrentState.Enter(m_pOwner);
    }

    public State<T> PreviousState()
    {
        return m_pPreviousState;
    }
}
