/// <summary>
/// One state of a StateMachine: Enter on the way in, Execute on every update, Exit on the way out,
/// and OnMessage for telegrams (true = handled).
/// </summary>
public abstract class State<T>
{
    public abstract void Enter(T entity);

    public abstract void Execute(T entity);

    public abstract void Exit(T entity);

    public abstract bool OnMessage(T entity, Telegram telegram);
}
