/// <summary>
/// Routes debug text to an optional static delegate, dropping it when none is set.
/// </summary>
public class NetworkDebug {

    public delegate void delegateWriteLing(object value);

    public static delegateWriteLing dgtWriteLine;

    public static void WriteLine(string value) {

        if (dgtWriteLine == null) return;

        dgtWriteLine(value);
    }
	
}
