using UnityEngine;

/// <summary>
/// Progress of the tutorial guides. FrameCtrl (and a few screens) start a guide from the saved
/// guider state and the level: guiderStatus, the guide's step set to none, then NextGuider. The
/// screens move it on with NextGuider when the player does what the step asks; TimeOut ends it.
/// One guide runs at a time; a pointing cursor on the frame shows while a step waits.
/// </summary>
public class GuiderManager
{
    public enum GuiderStatus
    {
        none,
        level3,
        level5Pet,
        level10Start,
        level10Plunder,
        level10Advance,
        level10Challenge,
        level20Trial,
        level20Skill,
        level20WorldBoss
    }

    // The step enums list each guide's steps in the order they happen.
    public enum Level3Guider { none, openPackage, equip, returnIndex }
    public enum Level5PetGuider { none, returnIndex2, enterActivity, getPet, returnIndex, enterPet, chooseFight, enterLevel }
    public enum Level10StartGuider { none, returnIndex }
    public enum Level10PlunderGuider { none, fighting, fightOver, returnIndex }
    public enum Level10AdvanceGuider { none, TEN_ADVANCE, step3 }
    public enum Level10ChallengeGuider { none, challenge }
    public enum Level20TrialGuider { none, choosePlane, startTrial, extractReward }
    public enum Level20SkillGuider { none }

    public static GuiderManager Instance = new GuiderManager();

    public GuiderStatus guiderStatus;
    public Level3Guider level3Guider;
    public Level5PetGuider level5PetGuider;
    public Level10StartGuider level10StartGuider;
    public Level10PlunderGuider level10PlunderGuider;
    public Level10AdvanceGuider level10AdvanceGuider;
    public Level10ChallengeGuider level10ChallengeGuider;
    public Level20TrialGuider level20TrialGuider;
    public Level20SkillGuider level20SkillGuider;

    // Step positions of the level 3 and level 5 guides; their starters reset them to 0.
    public int guider3Index;
    public int guider5Index;

    // While the level-up panel shows, FrameCtrl starts no guide.
    public bool isShowUpLevel;

    // Each guide's steps (GuiderStatus order) as step values; entry 0 is "not started". A
    // repeated none is a step that points at the button which opens the guide's screen: box 1001
    // for level 3, the plunder button for level 10 plunder, the skill and boss buttons at 20.
    private static readonly int[][] steps =
    {
        new int[] { 0 },
        new int[] { 0, 0, 1, 2, 3 },
        new int[] { 0, 1, 2, 3, 4, 5, 6, 7 },
        new int[] { 0, 1 },
        new int[] { 0, 0, 1, 2, 3 },
        new int[] { 0, 1, 2 },
        new int[] { 0, 1 },
        new int[] { 0, 1, 2, 3 },
        new int[] { 0, 0 },
        new int[] { 0, 0 },
    };

    // Step position of the other guides, and which guide it belongs to.
    private int stepIndex;
    private GuiderStatus indexStatus;

    private GameObject cursor;

    /// <summary>
    /// Makes the cursor on the frame that has just been built (the last one went with its scene)
    /// and shows it again if a guide is waiting.
    /// </summary>
    public void InstanceGuiderManager()
    {
        if (cursor == null)
        {
            GameObject frame = GameObject.FindGameObjectWithTag("Frame");
            cursor = MelreriaTools.IR(MelreriaTools_PathMgr.SkillGuiderCursorPath, frame != null ? frame.transform : null, Vector3.zero, true);
        }
        cursor.SetActive(guiderStatus != GuiderStatus.none);
    }

    /// <summary>
    /// Moves the running guide to its next step; after the last step the guide ends.
    /// </summary>
    public void NextGuider()
    {
        int[] order = steps[(int)guiderStatus];
        int index = GetIndex() + 1;
        if (index >= order.Length)
        {
            TimeOut();
            return;
        }
        SetIndex(index);
        SetStep(order[index]);
        ShowCursor(true);
        Debuger.Deb.Log("Guider " + guiderStatus + " step " + index);
    }

    /// <summary>
    /// Ends the running guide (its dialog closed or timed out): no guide, its step back to none.
    /// </summary>
    public void TimeOut()
    {
        SetStep(0);
        guiderStatus = GuiderStatus.none;
        stepIndex = 0;
        ShowCursor(false);
    }

    /// <summary>
    /// Hides the cursor once the player has acted; the step stays until its result comes.
    /// </summary>
    public void ClickCancleCursor()
    {
        ShowCursor(false);
    }

    /// <summary>
    /// Points once per device at the map's copy type (difficulty) choice when copy 200 is reached;
    /// FrameCtrl's debug key O forgets that it was shown. TimeOut hides it.
    /// </summary>
    public void StartCopyType()
    {
        if (PlayerPrefs.GetInt("CopyType") == 0)
        {
            PlayerPrefs.SetInt("CopyType", 1);
            PlayerPrefs.Save();
            ShowCursor(true);
            Debuger.Deb.Log("Guider copy type");
        }
    }

    private void ShowCursor(bool show)
    {
        if (cursor != null)
        {
            cursor.SetActive(show);
        }
    }

    private int GetIndex()
    {
        if (guiderStatus == GuiderStatus.level3)
        {
            return guider3Index;
        }
        if (guiderStatus == GuiderStatus.level5Pet)
        {
            return guider5Index;
        }
        // A new guide, or a starter that set the step back to none, begins again.
        if (indexStatus != guiderStatus || (GetStep() == 0 && steps[(int)guiderStatus][stepIndex] != 0))
        {
            indexStatus = guiderStatus;
            stepIndex = 0;
        }
        return stepIndex;
    }

    private void SetIndex(int index)
    {
        if (guiderStatus == GuiderStatus.level3)
        {
            guider3Index = index;
        }
        else if (guiderStatus == GuiderStatus.level5Pet)
        {
            guider5Index = index;
        }
        else
        {
            stepIndex = index;
        }
    }

    private int GetStep()
    {
        switch (guiderStatus)
        {
            case GuiderStatus.level10Start: return (int)level10StartGuider;
            case GuiderStatus.level10Plunder: return (int)level10PlunderGuider;
            case GuiderStatus.level10Advance: return (int)level10AdvanceGuider;
            case GuiderStatus.level10Challenge: return (int)level10ChallengeGuider;
            case GuiderStatus.level20Trial: return (int)level20TrialGuider;
        }
        return 0;
    }

    private void SetStep(int step)
    {
        switch (guiderStatus)
        {
            case GuiderStatus.level3: level3Guider = (Level3Guider)step; break;
            case GuiderStatus.level5Pet: level5PetGuider = (Level5PetGuider)step; break;
            case GuiderStatus.level10Start: level10StartGuider = (Level10StartGuider)step; break;
            case GuiderStatus.level10Plunder: level10PlunderGuider = (Level10PlunderGuider)step; break;
            case GuiderStatus.level10Advance: level10AdvanceGuider = (Level10AdvanceGuider)step; break;
            case GuiderStatus.level10Challenge: level10ChallengeGuider = (Level10ChallengeGuider)step; break;
            case GuiderStatus.level20Trial: level20TrialGuider = (Level20TrialGuider)step; break;
        }
    }
}
