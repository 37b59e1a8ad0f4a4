/*
 * Runs the ball-throwing side of a fight. It spawns a ball whose color follows the chosen skill
 * under the ballPos holder, throws it on a button press or an auto timer, charges gold through
 * GoldCtrl, and spawns the next ball a second later. Each throw adds 1 to the AngerCtrl gauge of
 * the chosen skill. The throw paths also ask AngerCtrl whether a shown cannon should fire, and
 * AngerCtrl calls HideForAnger and ShowForAnger around the cannon. Auto mode repeats
 * BallSelfAnimation every 1.5 seconds at 1.5x time scale. In Guider mode the holder sweeps left
 * and right each frame.
 */
using UnityEngine;

public class BallManager : MonoBehaviour {
	public NewGameRunTimeCtrl gameRunTimeCtrl;
    public AngerCtrl angerCtrl;
    public GoldCtrl goldCtrl;

    public UIButton bigButton;
    public UIButton btnQuit;
    public UIButton btnSM;
    public GameObject selfText;
    public GameObject handtext;

    public GameObject blueBall;
    public GameObject purpleBall;
    public GameObject redBall;

    public Transform ballLeftPos;
    public Transform ballRightPos;
    public Transform ballPos;
    public int ballMoveSpeed;
    public int chooseSkill = 1;//蓝色1  紫色2 红色3
    private int lastChooseSkill = 1;
    public int curBallNum;//当前第几球
    public int totalBallNum;//总共扔的球数，生成哨兵攻击顺序
    public GameObject ballEffect;
    public ParticleSystem lineEffect;

    public GameObject protectionPanel;//保护武神界面，点击屏幕上任何地方都有反应

    /// <summary>
    /// The ball waiting to be thrown; BallDown clears this reference on release so the same ball
    /// cannot be thrown twice.
    /// </summary>
    private GameObject currentBall;
    /// <summary>
    /// Set by StopBall; while it is true, neither the button nor auto mode throws a ball.
    /// </summary>
    private bool isBallStop = false;
    /// <summary>
    /// True while AngerCtrl shows a cannon; ShowBall spawns nothing until ShowForAnger clears it.
    /// </summary>
    private bool isHideForAnger = false;

    private bool isMoveToRight = true;

    //无敌助力时 是否可以移动球
    private bool isStopBallMove = false;
	// Use this for initialization
	void Start () {
        bigButton.SetValueChangedDelegate(OnButtonBallDownClick);
        btnSM.SetValueChangedDelegate(OnButtonSMClick);
        btnQuit.SetValueChangedDelegate(OnButtonQuitClick);
	}
    void FixedUpdate() 
    {
    }
	// Update is called once per frame
	void Update () {
        // Only Guider mode sweeps the holder; other modes rely on the ball's Animator and the
        // offset chosen in ShowBall.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            MoveBallPos();
        }
    }
    public void Init()
    {
        protectionPanel.SetActive(false);

        bigButton.gameObject.SetActive(true);
        btnSM.gameObject.SetActive(true);
        btnQuit.gameObject.SetActive(true);
    }
    public void ShowBall() 
    {
        if (isHideForAnger) 
        {
            return;
        }

        if (currentBall != null) 
        {
            Destroy(currentBall);
            currentBall = null;
        }


        // Random.Range with int arguments excludes the upper bound, so random is 0 to 10. It picks
        // an x offset and, outside Guider mode, the Animator's num parameter. Value 2 has no case
        // and, like 0, takes no offset; 3 and 4 share 232.
        int random = Random.Range(0, 11);
        Vector3 temp;
        switch (random)
        {
            case 0:
                temp = new Vector3(0,0,0);
                break;
            case 1:
                temp = new Vector3(455, 0, 0);
                break;
            case 3:
                temp = new Vector3(232, 0, 0);
                break;
            case 4:
                temp = new Vector3(232, 0, 0);
                break;
            case 5:
                temp = new Vector3(34, 0, 0);
                break;
            case 6:
                temp = new Vector3(78, 0, 0);
                break;
            case 7:
                temp = new Vector3(168, 0, 0);
                break;
            case 8:
                temp = new Vector3(195, 0, 0);
                break;
            case 9:
                temp = new Vector3(286, 0, 0);
                break;
            case 10:
                temp = new Vector3(319, 0, 0);
                break;
            default:
                temp = new Vector3(0, 0, 0);
                break;
        }

        
        switch (chooseSkill)
        {
            case 1:
                currentBall = Instantiate(blueBall, ballPos.position + temp, Quaternion.identity) as GameObject;
                break;
            case 2:
                currentBall = Instantiate(purpleBall, ballPos.position + temp, Quaternion.identity) as GameObject;
                break;
            case 3:
                currentBall = Instantiate(redBall, ballPos.position + temp, Quaternion.identity) as GameObject;
                break;

        }

        // Parenting to ballPos makes the ball follow the holder as it sweeps.
        currentBall.transform.parent = ballPos;
        currentBall.SetActive(true);

        // Resetting the local position discards the random offset and centers the ball on the
        // moving holder.
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            currentBall.GetComponent<Animator>().enabled = false;
            currentBall.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            currentBall.GetComponent<Animator>().enabled = true;
            currentBall.GetComponent<Animator>().SetInteger("num", random);
        }
        
        

        // BallDown starts ShowBall repeating every second, and cancelling here leaves a single new
        // ball per throw. When ShowBall returns early because a cannon is up, the repeat keeps
        // retrying each second.
        if (IsInvoking("ShowBall")) 
        {
            CancelInvoke("ShowBall");
        }
        bigButton.gameObject.SetActive(true);
    }
    public void StopBall() 
    {
        isBallStop = true;
    }
    public void ReStartBall() 
    {
        isBallStop = false;
    }
    public bool IsStopBall() 
    {
        return isBallStop;
    }

    /// <summary>
    /// Moves the holder toward the current end at ballMoveSpeed units per second and flips
    /// direction once its x reaches that end's x. It pauses only when both isBallStop and
    /// isStopBallMove are true.
    /// </summary>
    public void MoveBallPos()
    {
        if (isBallStop)
        {
            if (isStopBallMove)
            {
                return;
            }
        }
        if (isMoveToRight)
        {
            ballPos.position = Vector3.MoveTowards(ballPos.position, ballRightPos.position, Time.deltaTime * ballMoveSpeed);
            if (ballPos.position.x >= ballRightPos.position.x)
            {
                isMoveToRight = false;
            }
        }
        else
        {
            ballPos.position = Vector3.MoveTowards(ballPos.position, ballLeftPos.position, Time.deltaTime * ballMoveSpeed);
            if (ballPos.position.x <= ballLeftPos.position.x)
            {
                isMoveToRight = true;
            }
        }
    }

    //播放一个好看的动画再发射
    public void BeamShell() 
    {
        // Hands the press to AngerCtrl so that a shown cannon fires; nothing is thrown here.
        angerCtrl.CheckStartAnger(chooseSkill);
    }

    /*
     * 
     * 把球往下扔
     * 
     * */
    public void OnButtonBallDownClick(IUIObject obj)
    {
        if (GuiderManager.Instance.level10PlunderGuider == GuiderManager.Level10PlunderGuider.fighting)
        {
            GuiderManager.Instance.ClickCancleCursor();
        }

        // This runs before the null-ball check because, while a cannon is up, HideForAnger has
        // destroyed the waiting ball, and the same button must still fire the cannon.
        angerCtrl.CheckStartAnger(chooseSkill);
        if (currentBall == null)
        {
            return;
        }

        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            gameRunTimeCtrl.m_fightGuider.part1Arrow.SetActive(false);
        }
        if (isBallStop)
        {
            return;
        }
        // Once RandomCopyTaskCtrl reports the ball allowance or the time spent, presses throw
        // nothing.
        if (!RandomCopyTaskCtrl.Instance().ifUsedAllBallOrTimeOut)
        {
            BallDown();
        }
    }
     /*
      * 哨兵车间主任自动点击 AI
      * */
    public void BallSelfAnimation()
    {
        // Auto step, repeated every 1.5 seconds after OnButtonSMClick. Unlike the button path it
        // throws first and checks the cannon afterwards; a stopped ball skips both.
        if (isBallStop)
        {
            return;
        }
                if (!RandomCopyTaskCtrl.Instance().ifUsedAllBallOrTimeOut)
                {
                    BallDown();
                }
        angerCtrl.CheckStartAnger(chooseSkill);
    }

    /*
     * 普通战斗的球下落
     * */
    public void BallDown()
    {
        if (currentBall != null)
        {
            if (currentBall.activeSelf) 
            {
                // Gold is charged per skill before anything else; if DelGoldByBall fails, the ball
                // stays put.
                if (goldCtrl.DelGoldByBall(chooseSkill))
                {
                    // With the Animator off, gravity on and the trigger off, physics takes over
                    // the ball so it falls and collides.
                    currentBall.GetComponent<Animator>().enabled = false;
                    bigButton.gameObject.SetActive(false);
                
                    lineEffect.Play();
                    AudioClip click = Resources.Load("Sounds/click") as AudioClip;
                    gameRunTimeCtrl.soundsCtrl.PlaySound(click);
                    GameObject effect = Instantiate(ballEffect, currentBall.transform.position, Quaternion.identity) as GameObject;
                    effect.transform.parent = currentBall.transform;
                    currentBall.rigidbody.useGravity = true;
                    currentBall.collider.isTrigger = false;
                    // Detaching the ball and clearing currentBall releases it; later presses find
                    // no ball until ShowBall runs.
                    currentBall.transform.parent = null;
                    currentBall = null;
                    curBallNum++;
              
                
                    // The next ball appears after one second, and ShowBall cancels this repeat
                    // once it succeeds.
                    InvokeRepeating("ShowBall", 1, 1);

                    angerCtrl.AddAnger(chooseSkill, 1);

                    totalBallNum++;


                    if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
                    {
                        int guiderSel = gameRunTimeCtrl.m_fightGuider.m_iCurSel;
                        // After a throw, guide steps 1, 3 and 4 hide that step's background, step
                        // 5 shows the sixth background, and other steps do nothing.
                        if (guiderSel < 5)
                        {
                            if (guiderSel == 1 || guiderSel == 4)
                            {
                                gameRunTimeCtrl.m_fightGuider.SetBgVisSelHide(guiderSel);
                            }
                            else if (guiderSel == 3)
                            {
                                gameRunTimeCtrl.m_fightGuider.SetBgVisSelHide(guiderSel);
                            }
                        }
                        else if (guiderSel == 5)//第6步，怒气药水用怒气
                        {
                            gameRunTimeCtrl.m_fightGuider.SetBg6Vis(true);
                        }
                    }

                    //触发随机任务
                    if (BoxingDataSeting.Instance.isTriggerRandomTask && BoxingDataSeting.Instance.currentRandomTaskID == 6)
                    {
                        // Random task 6 advances on the first throw and then only when the skill
                        // differs from the previous throw. Throws with skills 1, 1, 2, 2, 3
                        // advance it on throws 1, 3 and 5.
                        if (totalBallNum == 1)
                        {
                            gameRunTimeCtrl.randomTaskMgr.CalcCurrentRandomTaskProgress(chooseSkill);
                        }
                        else
                        {
                            if (lastChooseSkill != chooseSkill)
                            {
                                gameRunTimeCtrl.randomTaskMgr.CalcCurrentRandomTaskProgress(chooseSkill);
                            }
                        }
                        lastChooseSkill = chooseSkill;
                    }
                    if (BoxingDataSeting.Instance.isTriggerRandomTask && BoxingDataSeting.Instance.currentRandomTaskID == 5)
                    {
                        gameRunTimeCtrl.randomTaskMgr.CalcCurrentRandomTaskProgress(totalBallNum);
                    }
                    
                        RandomCopyTaskCtrl.Instance().ReduceBallNum();
                    
                }
            
            }
        }
    }
    //切换获取的球，将下一个球换成相应的球
    public void ChooseBall(int num) 
    {
        // Picking the current skill again does nothing; otherwise the waiting ball is replaced at
        // once with the new color, unless a cannon is up.
        if (chooseSkill == num)
        {
            return;
        }

        chooseSkill = num;
        ShowBall();
    }

    //购买球后，换成相应的球，相应技能运行
    public void ResetBall(int ballID)
    {
        ChooseBall(ballID);
        gameRunTimeCtrl.skillsCtrl.ShowSkillBround(ballID);
    }
    //点击SM按钮，开启自动射击
    public void OnButtonSMClick(IUIObject obj)
    {
        gameRunTimeCtrl.soundsCtrl.PlayButtonSound();
        // Auto mode needs player level 10 or above; lower levels get a text message with "10" as
        // its argument.
        if (PlayerDataCtrl.Instance.m_unLevel >= 10)
        {
            // selfText being visible means auto mode is off, so its state doubles as the toggle
            // flag.
            if (selfText.activeSelf)
            {
                selfText.SetActive(false);
                handtext.SetActive(true);
                InvokeRepeating("BallSelfAnimation", 0, 1.5f);
                // A timeScale of 1.5 speeds up the whole game, including the 1.5-second repeat.
                Time.timeScale = 1.5f;
                PlayerDataCtrl.Instance.isAddFightSpeed = true;
            }
            else
            {
                selfText.SetActive(true);
                handtext.SetActive(false);
                CancelInvoke("BallSelfAnimation");
                Time.timeScale = 1;
                PlayerDataCtrl.Instance.isAddFightSpeed = false;
            }
        }
        else
        {
            GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(623,new string[]{"10"}, 1),true);
        }
    }

    /// <summary>
    /// Turns auto mode off and restores normal time; it does nothing if auto mode is already off.
    /// </summary>
    public void CancelSM()
    {
        if (!selfText.activeSelf)
        {
            selfText.SetActive(true);
            handtext.SetActive(false);
            CancelInvoke("BallSelfAnimation");
            Time.timeScale = 1;
            PlayerDataCtrl.Instance.isAddFightSpeed = false;
        }
    }


    //单击退出按钮
    public void OnButtonQuitClick(IUIObject obj)
    {
        Debuger.Deb.Log("点击退出");
        gameRunTimeCtrl.soundsCtrl.PlayButtonSound();
        gameRunTimeCtrl.QuitCombat();
    }

    //点怒气时，隐藏球界面
    public void HideForAnger()
    {
        // Removes the waiting ball, and isHideForAnger then keeps ShowBall from spawning another
        // while the cannon is up.
        if (currentBall != null) 
        {
            Destroy(currentBall);
        }

        isHideForAnger = true;

        btnSM.gameObject.SetActive(false);
        btnQuit.gameObject.SetActive(false);
        // The big button stays visible because OnButtonBallDownClick is also how the cannon is
        // fired.
        bigButton.gameObject.SetActive(true);
    }
    //点怒气爆杀后，开启球的可点性
    public void ShowForAnger()
    {
        isHideForAnger = false;

        btnSM.gameObject.SetActive(true);
        btnQuit.gameObject.SetActive(true);

        // Spawns a fresh ball, which also cancels any pending repeat and re-shows the throw
        // button.
        ShowBall();
    }
}
