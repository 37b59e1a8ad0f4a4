/*
 * Runs one random side task for copy-type levels. At start it asks the server for a task, but only
 * when the player is level 10 or above; the reply's task ID picks a template, a random target and
 * a panel banner. During play, callers feed progress through CalcCurrentRandomTaskProgress, which
 * updates the banner and may end the task early as a success or a failure. GetRandomTaskResult
 * closes the task, clears the counters and returns 1 when a reward applies and 0 otherwise. Task
 * state lives in the public fields here and in BoxingDataSeting's trigger flag and current task
 * ID.
 */
using UnityEngine;

public class RandomTaskManager : MonoBehaviour
{
    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public RandomTaskPanelCtrl ranTaskPanel;
    public CombatDataManager combatDataMgr;
    public PlanesManager planesMgr;
    /// <summary>
    /// Random roll taken from the template's min to max range; for tasks 1, 5 and 7 it is
    /// multiplied into finalValue.
    /// </summary>
    public int coefficient;                 //系数
    /// <summary>
    /// Written only by task 6, which stores the previous progressValue here before overwriting it;
    /// cleared by ResetParameter.
    /// </summary>
    public int lastBallID;                  //记录上一个球的ID
    public int progressValue;               //计算出的进度值
    public int finalValue;                  //攻击力X系数
    /// <summary>
    /// Once true, CalcCurrentRandomTaskProgress and CheckProgressState ignore all input until
    /// GetRandomTaskResult clears it.
    /// </summary>
    public bool isRandomTaskEnd;            //随机任务提前结束（因为没通关）
    /// <summary>
    /// True means success; InitRandomTaskResultTast seeds it by task type before any progress
    /// arrives.
    /// </summary>
    public bool isSuccessOrFailure;         //成功或失败
    /// <summary>
    /// GetRandomTaskResult sets this to true and takes it back only in its no-reward branch.
    /// </summary>
    public bool canResetRandomTaskPanel;    //是否可以重置随机任务界面

    //记单当前随机任务基本数据
    private CopyRandomTaskData randomTaskInfo;

    void Start()
    {
        Init();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void Init()
    {
        // The reply handler is registered before the request goes out, and OnDestroy removes it.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_GetCopyTaskRelt>(CMsg_GTC_GetCopyTaskReltCallBack);
        RequestRandomTask();
    }

    public void RequestRandomTask()
    {
        // Below level 10 no request is sent, so no random task ever starts.
        if (PlayerDataCtrl.Instance.m_unLevel < 10)
        {
            return;
        }
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
        {
            CMsg_CTG_GetCopyTaskReq copyTaskReq = new CMsg_CTG_GetCopyTaskReq();
            copyTaskReq.m_uCopyID = (uint)BoxingDataSeting.Instance.CopyID;
            NetworkMaster.Instance.SendMsg(copyTaskReq);
        }
    }

    private void SetRandomParameter( int taskId )
    {
        CopyTaskTemplate info = DataManager.GetCopyRandomTask((uint)taskId);
		// The integer Random.Range excludes its upper bound, hence the +1 so that max itself can
		// be rolled; min 3 and max 5 give 3, 4 or 5.
		int valueNew = UnityEngine.Random.Range ((int)info.min, (int)info.max + 1);
        switch (taskId)
        {
            case 1:
                {
					coefficient = valueNew;
                    // The target scales the player's attack: attack 40 with a roll of 3 gives
                    // finalValue 120.
                    finalValue = PlayerDataCtrl.Instance.m_unAttack * coefficient;
                }
                break;
            case 2:
                {
					coefficient = valueNew;
                    finalValue = coefficient;
                }
                break;
            case 3:
                {
                    // The target is zero, so UnderStateHandler fails task 3 as soon as the
                    // accumulated progress exceeds 0.
                    coefficient = 0;
                    finalValue = 0;
                }
                break;
            case 4:
                {
					coefficient = valueNew;
                    finalValue = coefficient;
                }
                break;
            case 5:
                {
                    //该关卡总共有多少个球
					coefficient = valueNew;
                    CopyServerTemplate tear = DataManager.GetCopyServer((uint)BoxingDataSeting.Instance.CopyID);
                    // The current copy's ball count times the roll: 30 balls with a roll of 2 give
                    // 60.
                    finalValue = ((int)tear.ballNum) * coefficient;
                }
                break;
            case 6:
                {
                    // No coefficient is set here; the roll itself becomes the target and progress
                    // restarts at zero.
                    progressValue = 0;          //初始化为0
					finalValue = valueNew;      //开始每隔几个球出现的次数
                }
                break;
            case 7:
                {
					coefficient = valueNew;
                    CopyServerTemplate tear = DataManager.GetCopyServer((uint)BoxingDataSeting.Instance.CopyID);
                    // This also multiplies by the number shown in skill3Gold's text, and int.Parse
                    // throws if that text is not a plain integer; 20 balls × 2 × 5 gives 200.
                    finalValue = ((int)tear.ballNum) * coefficient * (int.Parse(gameRunTimeCtrl.skillsCtrl.skill3Gold.text));
                }
                break;
        }
        // The banner shows the target and the current progress, which is zero after a previous
        // ResetParameter.
        ranTaskPanel.bannerCtrl.maxVal.text = finalValue.ToString();
        ranTaskPanel.bannerCtrl.currVal.text = progressValue.ToString();
    }

    public void CMsg_GTC_GetCopyTaskReltCallBack(string peerID, CMsg_GTC_GetCopyTaskRelt message)
    {
        // A task ID of 0 or less means no task, and the reply is dropped.
        if (message.m_sTaskID > 0)
        {
            ExcuteRandomTask(message.m_sTaskID, message.m_unAwards);
        }
    }

    //记录Task数据，并且显示界面//测试数据
    private void TestRandomTask(byte tasID, SAwardInfo[] awards)
    {
        // From here it repeats ExcuteRandomTask step for step; only this log line is added.
        Debuger.Deb.Log("测试环境：任务ID为：" + tasID);
        //4：清除4个BOSS  5：但不击落X(10为例)个球
        if (tasID == 4 || tasID == 5)
            return ;
        //记录开始才计算
        BoxingDataSeting.Instance.isTriggerRandomTask = true;
        BoxingDataSeting.Instance.currentRandomTaskID = tasID;
        randomTaskInfo = new CopyRandomTaskData();
        CopyTaskTemplate info = DataManager.GetCopyRandomTask(tasID);
        randomTaskInfo.FillData(info);
        //初始化一下final值
        InitRandomTaskResultTast();
        gameRunTimeCtrl.ballManager.bigButton.gameObject.SetActive(false);

        //显示界面
        planesMgr.ShowRandomTaskPlane(2);
        //设置参数
        SetRandomParameter((int)randomTaskInfo.taskID);
        //记录开始才计算
        ranTaskPanel.SetData(randomTaskInfo,awards);
    }

    //记录Task数据，并且显示界面（客户端使用）
    private void ExcuteRandomTask(byte tasID, SAwardInfo[] awards)
    {
        //4：清除4个BOSS  5：但不击落X(10为例)个球
        if (tasID == 4 || tasID == 5)
            return;
        //记录开始才计算
        BoxingDataSeting.Instance.isTriggerRandomTask = true;
        // Tasks 4 and 5 have already returned above, so they never set this ID or the trigger
        // flag.
        BoxingDataSeting.Instance.currentRandomTaskID = tasID;
        randomTaskInfo = new CopyRandomTaskData();
        CopyTaskTemplate info = DataManager.GetCopyRandomTask(tasID);
        // randomTaskInfo must be filled before InitRandomTaskResultTast and SetRandomParameter,
        // since both switch on its taskID.
        randomTaskInfo.FillData(info);
        //初始化一下final值
        InitRandomTaskResultTast();
        // The ball manager's big button is hidden while the task panel is up.
        gameRunTimeCtrl.ballManager.bigButton.gameObject.SetActive(false);

        //显示界面
        planesMgr.ShowRandomTaskPlane(2);
        //设置参数
        SetRandomParameter((int)randomTaskInfo.taskID);
        //记录开始才计算
        ranTaskPanel.SetData(randomTaskInfo, awards);
    }

    //计算通关进度
    public void CalcCurrentRandomTaskProgress(int par)
    {
        // Progress that arrives after an early end is dropped.
        if (!isRandomTaskEnd)
        {
            switch (randomTaskInfo.taskID)
            {
                case 1:
                    // Tasks 1, 2, 4, 5 and 7 take par as the new absolute value; only task 3 adds
                    // par to a running count.
                    progressValue = par;
                    break;
                case 2:
                    progressValue = par;
                    break;
                case 3:     //消除指定颜色的球数
                    progressValue += par;
                    break;
                case 4:     //不消除指定组合类型
                    progressValue = par;
                    break;
                case 5:     //不击落X个球
                    progressValue = par;
                    break;
                case 6:     //每连续发射X个球，出现的次数
                    lastBallID = progressValue;
                    progressValue = par;
                    break;
                case 7:     //连击X次，获得的金币超过X
                    progressValue = par;
                    break;
            }
            // The banner is refreshed before the check, so it shows the value that caused an early
            // end.
            ranTaskPanel.bannerCtrl.currVal.text = progressValue.ToString();
            CheckProgressState();
        }
    }

    //判断任务是否提前结束
    private void CheckProgressState()
    {
        if (!isRandomTaskEnd)
        {
            switch (randomTaskInfo.taskID)
            {
                case 1:
                case 2:
                    // Tasks 1 and 2 can only end early as a success; tasks 3 to 7 can only end
                    // early as a failure, except task 4.
                    SurpassStateHandler();
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    UnderStateHandler();
                    break;
            }
        }
    }

    //设置初始化成功或失败
    private void InitRandomTaskResultTast()
    {
        // Sets the outcome assumed when no early end happens: failure for reach-the-target tasks
        // and success for stay-under tasks.
        switch (randomTaskInfo.taskID)
        {
            case 1:
            case 2:
                isSuccessOrFailure = false;//超越的值才成功    (攻击多少次生命值以上)(连续消除X个球以上)
                break;
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
                isSuccessOrFailure = true;//低过的值才成功    (消除X个指定位置小球)(连续小于X个组合出现在第一位)
                break;
        }
    }

    //最终值为超越时判断处理
    private void SurpassStateHandler()
    {
        // Reaching the target exactly counts, so progress 120 against a target of 120 succeeds.
        if (progressValue >= finalValue)
        {
            SuccessfllyHandler();
        }
    }
    //提前成功处理
    private void SuccessfllyHandler()
    {
        ranTaskPanel.bannerCtrl.StateTextMesh.color = Color.green;
        ranTaskPanel.bannerCtrl.StateTextMesh.text = TextManager.Instance.GetString(964);
        ranTaskPanel.bannerCtrl.StateTextMesh.gameObject.SetActive(true);
        ranTaskPanel.bannerCtrl.IngStateTextMesh.gameObject.SetActive(false);
        ranTaskPanel.bannerCtrl.progressBar.SetActive(false);
        // Together with the flag below, this blocks further progress and fixes the result as a
        // success.
        isRandomTaskEnd = true;
        isSuccessOrFailure = true;
    }

    //提前失败处理
    private void FailureHandler()
    {
        ranTaskPanel.bannerCtrl.StateTextMesh.color = Color.red;
        ranTaskPanel.bannerCtrl.StateTextMesh.text = TextManager.Instance.GetString(963);
        ranTaskPanel.bannerCtrl.StateTextMesh.gameObject.SetActive(true);
        ranTaskPanel.bannerCtrl.IngStateTextMesh.gameObject.SetActive(false);
        ranTaskPanel.bannerCtrl.progressBar.SetActive(false);
        // Together with the flag below, this blocks further progress and fixes the result as a
        // failure.
        isRandomTaskEnd = true;
        isSuccessOrFailure = false;
    }

    //最终结果
    // 0:只是重置界面 1:重置界面 + 奖励
    public byte GetRandomTaskResult()
    {
        //显示完成度图片
        ranTaskPanel.completePic.SetActive(isSuccessOrFailure);
        //完成状态栏隐藏
        ranTaskPanel.bannerCtrl.gameObject.SetActive(false);
        
        //能够重置随机任务界面
        canResetRandomTaskPanel = true;
        //重置状态
        ResetParameter();

        // Returns 1 only when the task ended with success: early, or at a won level's end, where
        // NewGameRunTimeCtrl sets isRandomTaskEnd before the win, so tasks 3 to 7 that never failed
        // return 1 too.
        if (isSuccessOrFailure && isRandomTaskEnd)
        {
            // ResetParameter cleared the counters but not these two flags, so they still carry
            // this task's outcome here.
            ranTaskPanel.DisplaySuccessflly();
            isRandomTaskEnd = false;
            return 1;
        }
        else
        {
            // In the no-reward case the panel is reset. isRandomTaskEnd is cleared in both
            // branches so that the next task accepts progress again.
            ranTaskPanel.ResetAndInitUI();
            //不能重置随机任务界面
            canResetRandomTaskPanel = false;
            isRandomTaskEnd = false;
            return 0;
        }
    }

    ///每次随机任务结束后都会重置参数
    private void ResetParameter()
    {
        // Only the trigger flag is cleared; randomTaskInfo and currentRandomTaskID keep the last
        // task's values.
        BoxingDataSeting.Instance.isTriggerRandomTask = false;
        lastBallID = 0;
        progressValue = 0;
        finalValue = 0;
        coefficient = 0;
    }

    //最终值为低过时判断处理
    private void UnderStateHandler()
    {
        if (randomTaskInfo.taskID == 6)
        {
            // Task 6 fails on any progress that differs from the target: a target of 3 with
            // progress 2 fails.
            if (progressValue != finalValue)
                FailureHandler();
        }
        else if (randomTaskInfo.taskID == 4)
        {
            // Task 4 reads progress as a flag: 0 fails, 1 succeeds, and any other value leaves the
            // task running.
            if (progressValue == 0)
                FailureHandler();
            if (progressValue == 1)
                SuccessfllyHandler();
        }
        else
        {
            // The other tasks fail only when progress passes the target; equal is still fine, so
            // 60 against a target of 60 passes.
            if (progressValue > finalValue)
            {
                FailureHandler();
            }
        }
    }

    void OnDestroy()
    {
        // Unregisters the same handler that Init registered.
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_GetCopyTaskRelt>(CMsg_GTC_GetCopyTaskReltCallBack);
    }
}
