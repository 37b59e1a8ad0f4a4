/*
 * Records a position for each of five fixed map ids, one record per copy difficulty; each subclass
 * only sets which difficulty it holds. Both accessors act only when asked for that same
 * difficulty, otherwise setting nothing or returning -1.
 */
using UnityEngine;
using System.Collections.Generic;

//副本难度与id及位置的间接记录
public abstract class CopyDiffPosRecord
{
    public Dictionary<string, int> mapsPos;//副本部分及位置
    public CopyDifficulty copyDiff;//副本难度
    protected CopyDiffPosRecord()
    {
        mapsPos = new Dictionary<string, int>();
        // -1 marks a map with no stored position, the same value GetCopyDiffPos returns for
        // another difficulty.
        mapsPos.Add("677", -1);
        mapsPos.Add("678", -1);
        mapsPos.Add("679", -1);
        mapsPos.Add("680", -1);
        mapsPos.Add("681", -1);

        // Subclass constructors run after this one and replace the difficulty.
        copyDiff = CopyDifficulty.Normal;
    }

    public void SetCopyDiffPos(CopyDifficulty diffState, string mapID, int pos)
    {
        if (copyDiff == diffState)
        {
            // An unknown map id is added as a new key rather than refused.
            mapsPos[mapID] = pos;
        }
    }

    public int GetCopyDiffPos(CopyDifficulty diffState, string mapID)
    {
        if (copyDiff == diffState)
        {
            // An unknown map id throws KeyNotFoundException here.
            return mapsPos[mapID];
        }
        return -1;
    }
}

//普通副本记录
public class NormalPosRecord : CopyDiffPosRecord
{
    public NormalPosRecord()
    {
        copyDiff = CopyDifficulty.Normal;
    }
}

//高难副本记录
public class DifficultPosRecord : CopyDiffPosRecord
{
    public DifficultPosRecord()
    {
        copyDiff = CopyDifficulty.Difficult;
    }
}

//梦魇副本记录
public class NightmarePosRecord : CopyDiffPosRecord
{
    public NightmarePosRecord()
    {
        copyDiff = CopyDifficulty.Nightmare;
    }
}
