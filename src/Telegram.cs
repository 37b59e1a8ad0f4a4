/// <summary>
/// A message between entities: who sent it, who gets it, what it says (Msg, a MessageType value
/// or a plain number), when it is due (Time.time) and any extra object.
/// </summary>
public class Telegram
{
    public int Sender;

    public int Receiver;

    public int Msg;

    public float DispatchTime;

    public object ExtraInfo;

    public Telegram(float dispatchTime, int sender, int receiver, int msg, object extraInfo)
    {
        DispatchTime = dispatchTime;
        Sender = sender;
        Receiver = receiver;
        Msg = msg;
        ExtraInfo = extraInfo;
    }
}
