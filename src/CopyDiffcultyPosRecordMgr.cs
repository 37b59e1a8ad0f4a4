using System.Collections.Generic;

/// <summary>
/// Remembers, per copy difficulty and map, which point the map head was last sent to. One record
/// per difficulty lives for the whole session; positions start at -1 (none stored).
/// </summary>
public class CopyDiffcultyPosRecordMgr
{
    public static CopyDiffcultyPosRecordMgr Instance = new CopyDiffcultyPosRecordMgr();

    private List<CopyDiffPosRecord> records = new List<CopyDiffPosRecord>();

    private CopyDiffcultyPosRecordMgr()
    {
        records.Add(new NormalPosRecord());
        records.Add(new DifficultPosRecord());
        records.Add(new NightmarePosRecord());
    }

    public void SetCopyDiffPosRecord(CopyDifficulty diffState, string mapID, int pos)
    {
        // Each record ignores writes for other difficulties, so the one that matches keeps it.
        foreach (CopyDiffPosRecord record in records)
        {
            record.SetCopyDiffPos(diffState, mapID, pos);
        }
    }

    /// <summary>
    /// -1 means no position is stored for this difficulty and map.
    /// </summary>
    public int GetCopyDiffPosRecord(CopyDifficulty diffState, string mapID)
    {
        foreach (CopyDiffPosRecord record in records)
        {
            if (record.copyDiff == diffState)
            {
                return record.GetCopyDiffPos(diffState, mapID);
            }
        }
        return -1;
    }
}
