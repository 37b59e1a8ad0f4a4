/// <summary>
/// One row of the role advancement table, keyed by stage (level): the player level it needs, the
/// item and gold it costs, and levelnum, the growth factor of the stage.
/// </summary>
public class AdvanceTemplate
{
    public byte level;
    public uint gold;
    public uint itemID;
    public uint itemNum;
    public float levelnum;
    public byte needlevel;
}
