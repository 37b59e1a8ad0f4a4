using System.Collections;
using UnityEngine;

/// <summary>
/// Limits of a copy fight on the difficult (2) and nightmare (3) modes: at most copyBallLimit
/// drops and copyTimeLimit seconds (0: no limit). When either runs out no more balls drop; once
/// the last exchange is over and an enemy still stands, the copy is lost.
/// </summary>
public class RandomCopyTaskCtrl
{
    private static RandomCopyTaskCtrl instance;

    public static RandomCopyTaskCtrl Instance()
    {
        if (instance == null)
        {
            instance = new RandomCopyTaskCtrl();
        }
        return instance;
    }

    /// <summary>
    /// Set when the balls or the time are used up; BallManager then drops no more balls.
    /// </summary>
    public bool ifUsedAllBallOrTimeOut;
    /// <summary>
    /// Set by CombatAnimationManager once the exchange after the last ball has ended.
    /// </summary>
    public bool ifAttackEnd;
    public bool ifShowEndPlane;

    private NewGameRunTimeCtrl gameRunTimeCtrl;
    private int ballLimit;
    private int timeLimit;
    private int ballsLeft;
    private bool isRunning;
    /// <summary>
    /// Counts task starts, so a countdown left from an earlier start does nothing.
    /// </summary>
    private int startCount;

    /// <summary>
    /// Called at the start of every fight; only copies on mode 2 or 3 get limits.
    /// </summary>
    public void SetData(int diffStateID, uint copyID, NewGameRunTimeCtrl gameRunTimeCtrl)
    {
        this.gameRunTimeCtrl = gameRunTimeCtrl;
        ifUsedAllBallOrTimeOut = false;
        ifAttackEnd = false;
        ifShowEndPlane = false;
        isRunning = false;
        ballLimit = 0;
        timeLimit = 0;
        if (diffStateID == 2)
        {
            CopyDifficultTemplate t = DataManager.GetCopyDifficult(copyID);
            if (t != null) { ballLimit = (int)t.copyBallLimit; timeLimit = (int)t.copyTimeLimit; }
        }
        else if (diffStateID == 3)
        {
            CopyNightmareTemplate t = DataManager.GetCopyNightmare(copyID);
            if (t != null) { ballLimit = (int)t.copyBallLimit; timeLimit = (int)t.copyTimeLimit; }
        }
    }

    /// <summary>
    /// The limits count from the end of the opening talk.
    /// </summary>
    public void OnTaskStart()
    {
        if (ballLimit == 0 && timeLimit == 0)
        {
            return;
        }
        isRunning = true;
        ballsLeft = ballLimit;
        startCount++;
        if (timeLimit > 0)
        {
            gameRunTimeCtrl.StartCoroutine(CountDown(startCount));
        }
    }

    IEnumerator CountDown(int start)
    {
        yield return new WaitForSeconds(timeLimit);
        if (isRunning && start == startCount)
        {
            ifUsedAllBallOrTimeOut = true;
        }
    }

    /// <summary>
    /// One ball was dropped.
    /// </summary>
    public void ReduceBallNum()
    {
        if (isRunning && ballLimit > 0)
        {
            ballsLeft--;
            if (ballsLeft <= 0)
            {
                ifUsedAllBallOrTimeOut = true;
            }
        }
    }

    /// <summary>
    /// The limits ran out with an enemy left: the fight is lost, once.
    /// </summary>
    public void TaskFailed()
    {
        ifShowEndPlane = true;
        isRunning = false;
        gameRunTimeCtrl.ImmediateLose();
    }

    /// <summary>
    /// The fight ended (win or lose panel): the limits stop counting.
    /// </summary>
    public void HideAll()
    {
        isRunning = false;
    }
}
