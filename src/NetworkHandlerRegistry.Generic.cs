using System;
using System.Reflection;

/// <summary>
/// The generic forms the screens call, e.g. RegistHandler&lt;CMsg_GTC_LoginRelt&gt;(OnLogin). Each
/// runs the per-type overload for T, so the rules of those overloads hold unchanged.
/// </summary>
public partial class NetworkHandlerRegistry
{
    public void RegistHandler<T>(Handler<T> handler)
    {
        CallOverload("RegistHandler", typeof(Handler<T>), handler);
    }

    public void UnregistHandler<T>(Handler<T> handler)
    {
        CallOverload("UnregistHandler", typeof(Handler<T>), handler);
    }

    /// <summary>
    /// A message type with no overload of its own has no event, so it is reported and ignored.
    /// </summary>
    private void CallOverload(string name, Type handlerType, Delegate handler)
    {
        MethodInfo method = GetType().GetMethod(name, new Type[] { handlerType });
        if (method == null)
        {
            Debuger.Deb.LogError(name + ": no handler list for " + handlerType);
            return;
        }
        method.Invoke(this, new object[] { handler });
    }
}
