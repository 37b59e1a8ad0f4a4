/// <summary>
/// The random task running in the current copy fight, copied from its CopyTaskTemplate row: the
/// task id, its type, the target range and the description text.
/// </summary>
public class CopyRandomTaskData
{
    public int taskID;
    public int taskType;
    public int min;
    public int max;
    public string discrip;

    public CopyRandomTaskData()
    {
    }

    public void FillData(CopyTaskTemplate info)
    {
        taskID = (int)info.taskID;
        taskType = (int)info.taskType;
        min = (int)info.min;
        max = (int)info.max;
        discrip = info.discrip;
    }
}
