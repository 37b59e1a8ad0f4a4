/*
 * Runs the top frame of the game UI. It shows the player's job icon, name, level, experience bar
 * and the gold and bling counts, turns navigation clicks into game state changes, and starts
 * tutorial guider steps. Start registers two network handlers, draws the first values through
 * SetShow and wires the buttons, and OnDestroy removes the handlers. A click only sets a pending
 * flag, and FrameRunTime, called from Update, carries out the switch two updates later.
 * DataChange, also run each Update, compares PlayerDataCtrl against cached values so displays
 * redraw only on change, and starts guider steps when the stored guider state and level match.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;
using LitJson;
using Debuger;

public class FrameCtrl : MonoBehaviour
{
    /// <summary>
    /// Steps of the deferred switch in FrameRunTime: a click sets part1, the next Update moves it
    /// to part2, and the Update after that acts.
    /// </summary>
    private enum Parts
    {
        part1,
        part2,
        part3,
    }
    public string jobPath;
    public Transform jobPos;
    public List<string> job = new List<string>();
    public TextMesh name;
    public TextMesh level;
    public GameObject exp;
    public Transform expPointStart;
    public TextMesh gold;
    public TextMesh bling;

    public UI_UpLevel m_levelUpPre;
    private UI_UpLevel m_levelUp;

	public UI_MainMenuGuider m_mainMenuGuiderPre;
	private UI_MainMenuGuider m_mainMenuGuider;
	
	public UIButton chongZhi;
	public Transform buyStonePlanePos;

	public TextMesh expNum;
	/// <summary>
	/// Both start at -1, so the first DataChange sees a difference and draws the experience bar
	/// once, even for a player with zero experience.
	/// </summary>
	private int currentEXP = -1;
	private int currentLevel = -1;
	private bool isOnce = true;

	public UIButton mainMenuBtn;
	public UIButton levelsBtn;
	public UIButton plunderBtn;
	public UIButton challengeBtn;
	public UIButton storeBtn;
    
	public GameObject fontPlunder;
	public GameObject fontChallenge;
	public GameObject fontStore;

	public GameObject newPicPlunder;
	public GameObject newPicChallenge;
	public GameObject newPicStore;

	/// <summary>
	/// Last values drawn by the labels and the icon; DataChange compares PlayerDataCtrl against
	/// these so it redraws only on change.
	/// </summary>
	private int goldNum;
	private int blingNum;
	private int levelNum;
	private int jobNum;
	private GameObject jobIcon;

	/// <summary>
	/// Pending switch flags share the one parts field; FrameRunTime handles them one at a time in
	/// the order main menu, levels, plunder, challenge, store.
	/// </summary>
	private Parts parts;
	private bool changeMainMenu;
	private bool changeLevels;
	private bool changePlunder;
	private bool changeChallenge;
	private bool changeStore;

	void Start ()
	{
	    Deb.Log("Frame Start !!");

		// The main menu guider is made only for a player whose stored guider state is MainMenu and
		// who is level 1.
		if (PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.MainMenu && PlayerDataCtrl.Instance.m_unLevel == 1)
		{
			m_mainMenuGuider = (Instantiate(m_mainMenuGuiderPre, new Vector3(0, 0, 5080), Quaternion.identity)) as UI_MainMenuGuider;
			m_mainMenuGuider.Init(1);
		}

        // Start registers these handlers and OnDestroy removes them, each time with a new delegate
        // to the same method.
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeRoleData>(CMsg_GTC_ChangeRoleDataCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PlayerGoldRelt>(CMsg_GTC_PlayerGoldReltCallBack));

		// Draws the initial values; it does nothing while the player name is still empty.
		SetShow();

		GuiderManager.Instance.InstanceGuiderManager();

		chongZhi.SetValueChangedDelegate(ChongZhiButton);
        mainMenuBtn.SetValueChangedDelegate(OnMainMenuClick);
        levelsBtn.SetValueChangedDelegate(OnLevelsClick);
        plunderBtn.SetValueChangedDelegate(OnPlunderClick);
        challengeBtn.SetValueChangedDelegate(OnChallengeClick);
        storeBtn.SetValueChangedDelegate(OnStoreClick);

		MelreriaUIDisplayStateCtrl.Instance(this).CheckRefeshFrame();
	}

	private void CMsg_GTC_ChangeRoleDataCallBack(string peerId, CMsg_GTC_ChangeRoleData message)
	{
	    // Only change type 1 is handled here, by showing the level-up popup; any other type is
	    // ignored.
	    if (message.m_stRoleDataChange.m_eChangeType == 1)
	    {
			// The popup is created once, parented under this frame at a fixed local offset, and
			// reused for later level-ups.
			if (m_levelUp == null)
			{
				m_levelUp = Instantiate(m_levelUpPre) as UI_UpLevel;
				m_levelUp.transform.parent = transform;
				m_levelUp.transform.localPosition = new Vector3(-280, 200, 160);
			}
		
			m_levelUp.SetData(((int) (message.m_stRoleDataChange.m_unValue)));

			// While isShowUpLevel is set, DataChange skips its main menu and levels guider checks.
			GuiderManager.Instance.isShowUpLevel = true;
			// When already in the levels screen, the map background is refreshed through the
			// current UI prefab's LevelsCtrl.
			if (GameMaster.Instance.currentState == GameMaster.CurState.Levels)
				GameMaster.Instance.currentUIPrefab.GetComponent<LevelsCtrl>().maps.SetShowMapBg();
	    }

	}
	public void ChongZhiButton(IUIObject obj)
	{
		NetworkShowCtrl.instance.ShowBuyStonePlane();
	}

	/// <summary>
	/// Writes the server's gold and m_unShuiJing values to the labels, to PlayerDataCtrl and to the
	/// cached counts together, so DataChange finds no difference on the next Update and does not
	/// redraw them.
	/// </summary>
	private void CMsg_GTC_PlayerGoldReltCallBack(string peerId, CMsg_GTC_PlayerGoldRelt message)
	{
		gold.text = message.m_unGold.ToString();
		bling.text = message.m_unShuiJing.ToString();

		PlayerDataCtrl.Instance.m_unGold = (int) (message.m_unGold);
		PlayerDataCtrl.Instance.m_unStone = (int) (message.m_unShuiJing);

		goldNum = (int)(message.m_unGold);
		blingNum = (int)(message.m_unShuiJing);
		Debug.Log(message.m_unShuiJing);

		isOnce = true;
	}

	void OnDestroy()
	{
        // Removes the two handlers that Start registered, using delegates to the same methods.
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_ChangeRoleData>(CMsg_GTC_ChangeRoleDataCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_PlayerGoldRelt>(CMsg_GTC_PlayerGoldReltCallBack));
	}

   	/// <summary>
   	/// Runs the pending switch step first, then polls for data changes.
   	/// </summary>
   	void Update () 
	{
		FrameRunTime();
		DataChange();
   	}

	public void SetShow()
	{
		// jobNum is cached even when the name is empty, so DataChange will not redraw the icon
		// until the job changes.
		jobNum = PlayerDataCtrl.Instance.m_byJob;
		
		if (PlayerDataCtrl.Instance.m_strName != string.Empty)
		{
			// m_byJob is 1-based, so job 1 loads job[0]. A job of 0 or above job.Count matches no
			// index and leaves any existing icon in place. The prefab path is jobPath followed by
			// the list entry.
			for (int i = 0; i < job.Count; i++)
			{
				if (PlayerDataCtrl.Instance.m_byJob - 1 == i)
				{
					if (jobIcon != null)
					{
						// The old icon is destroyed before a new one is made, so only one sits
						// under jobPos.
						Destroy(jobIcon);
					}
					
					GameObject tempjobIcon = Resources.Load(jobPath + job[i]) as GameObject;
					jobIcon = Instantiate(tempjobIcon, jobPos.position, Quaternion.identity) as GameObject;
					jobIcon.transform.parent = jobPos;
					tempjobIcon = null;
				}
			}
			name.text = PlayerDataCtrl.Instance.m_strName;
			
			ShowLV(PlayerDataCtrl.Instance.m_unLevel);
			
			// Above maxLevel the bar is drawn full as 1/1; otherwise DataChange draws it from the
			// experience table.
			if (PlayerDataCtrl.Instance.m_unLevel > PlayerDataCtrl.Instance.maxLevel)
			{
				ShowExp(1, 1);
			}
			
			ShowGoldNum(PlayerDataCtrl.Instance.m_unGold);
			ShowBlingNum(PlayerDataCtrl.Instance.m_unStone);
		}
	}
   public void ShowLV(int num)
   {
		// Clamps to maxLevel, so the label never shows a higher level, and levelNum holds the
		// clamped value.
		if (num > PlayerDataCtrl.Instance.maxLevel) num = PlayerDataCtrl.Instance.maxLevel;
		levelNum = num;
		level.text = levelNum.ToString();
   }

   public void ShowExp(float currentNum, float totalNum)
   {
		// The label shows the raw numbers and the bar's x scale is their ratio; for 20 of 50 the
		// text is 20/50 and the scale is 0.4. A totalNum of zero gives a non-finite scale.
		expNum.text = currentNum + "/" + totalNum;
		exp.transform.localScale = new Vector3(currentNum/totalNum, 1, 1);
		// Scaling moves the bar's left edge, so the bar is then shifted by the gap between its
		// left bound and expPointStart. If the left bound is at 1.5 and the start is at 1.0, the
		// bar moves 0.5 to the left.
		Bounds b = exp.renderer.bounds;
		float jl = b.min.x - expPointStart.position.x;
		exp.transform.position = new Vector3(exp.transform.position.x - jl, exp.transform.position.y, exp.transform.position.z);
		b = exp.renderer.bounds;
   }

   /// <summary>
   /// The cached count is updated along with the label, so DataChange does not redraw the same
   /// value.
   /// </summary>
   public void ShowGoldNum(int num)
   {
		goldNum = num;
		gold.text = num.ToString();
   }

   public void ShowBlingNum(int num)
   {
		blingNum = num;
		bling.text = num.ToString();
   }
   /// <summary>
   /// Starts the pet guider only when the stored guider state is Pet and the level is at least 2.
   /// It resets the sub-step and index, then lets GuiderManager show the first step.
   /// </summary>
   private void Guider5Start()//5级打开新手指引
   {
		if (PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Pet && PlayerDataCtrl.Instance.m_unLevel >= 2)
		{
				Debug.Log("开始5级新手指引");
				GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level5Pet;
				GuiderManager.Instance.level5PetGuider = GuiderManager.Level5PetGuider.none;
				GuiderManager.Instance.guider5Index = 0;
				GuiderManager.Instance.NextGuider ();
		}
   }

	private void Guider10Start()//10级打开新手指引
	{
		// DataChange polls these guider starts every Update, so each one is gated on the stored
		// guider state and a level band rather than on a one-shot flag.
		if(PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Plunder && PlayerDataCtrl.Instance.m_unLevel >= 10 && PlayerDataCtrl.Instance.m_unLevel <= 19)
		{
			Debug.Log("开始10级新手指引");
			GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level10Start;
			GuiderManager.Instance.level10StartGuider = GuiderManager.Level10StartGuider.none;
			GuiderManager.Instance.NextGuider();

			//服务器改变状态
			CMsg_CTG_NoticeLeaderReq msg = new CMsg_CTG_NoticeLeaderReq();
			msg.m_uState = (byte)PlayerDataCtrl.GuiderState.Advance;
			NetworkMaster.Instance.SendMsg(msg);
		}
	}
	private void Guider10BtnClick1()//10级掠夺按钮
	{
		// Waits for Advance; unlike Guider10Start it sends nothing, because OnPlunderClick sends
		// the move to LevelSir.
		if (PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Advance && PlayerDataCtrl.Instance.m_unLevel >= 10 && PlayerDataCtrl.Instance.m_unLevel <= 19)
		{
			Deb.Log("开启10级掠夺");
			GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level10Plunder;
			GuiderManager.Instance.level10PlunderGuider = GuiderManager.Level10PlunderGuider.none;
			GuiderManager.Instance.NextGuider();
		}
	}
	private void Guider10BtnClick2()//10级进阶按钮
	{
		// Waits for LevelSir, the state OnPlunderClick sends.
		if(PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.LevelSir && PlayerDataCtrl.Instance.m_unLevel >= 10 && PlayerDataCtrl.Instance.m_unLevel <= 19)
		{
			Deb.Log("开启10级进阶");
			GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level10Advance;
			GuiderManager.Instance.level10AdvanceGuider = GuiderManager.Level10AdvanceGuider.none;
			GuiderManager.Instance.NextGuider();
		}
	}
	private void Guider10BtnClick3()//10级竞技按钮
	{
		// Waits for Vip, then asks the server for Challenge, the state Guider20BtnClick1 waits
		// for.
		if(PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Vip && PlayerDataCtrl.Instance.m_unLevel >= 10 && PlayerDataCtrl.Instance.m_unLevel <= 19)
		{
			Deb.Log("开启10级竞技");
			GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level10Challenge;
			GuiderManager.Instance.level10ChallengeGuider = GuiderManager.Level10ChallengeGuider.none;
			GuiderManager.Instance.NextGuider();
			//服务器改变状态
			CMsg_CTG_NoticeLeaderReq msg = new CMsg_CTG_NoticeLeaderReq();
			msg.m_uState = (byte)(PlayerDataCtrl.GuiderState.Challenge);
			NetworkMaster.Instance.SendMsg(msg);
		}
	}

	//20级教学按钮
	private void Guider20BtnClick1()//20级试炼
	{
		// Waits for Challenge, which Guider10BtnClick3 sends, and changes no server state.
		if(PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Challenge && PlayerDataCtrl.Instance.m_unLevel >= 20 && PlayerDataCtrl.Instance.m_unLevel <= 29)
		{
			Deb.Log("开启20级试炼");
			GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level20Trial;
			GuiderManager.Instance.level20TrialGuider = GuiderManager.Level20TrialGuider.none;
			GuiderManager.Instance.NextGuider();
		}
	}
	private void Guider20BtnClick2()//20级技能
	{
		// Waits for Trial, then asks for Skill, the state Guider20BtnClick3 waits for.
		if(PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Trial && PlayerDataCtrl.Instance.m_unLevel >= 20 && PlayerDataCtrl.Instance.m_unLevel <= 29)
		{
			Deb.Log("开启20级技能");
			GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level20Skill;
			GuiderManager.Instance.level20SkillGuider = GuiderManager.Level20SkillGuider.none;
			GuiderManager.Instance.NextGuider();
			//服务器改变状态
			CMsg_CTG_NoticeLeaderReq msg = new CMsg_CTG_NoticeLeaderReq();
			msg.m_uState = (byte)(PlayerDataCtrl.GuiderState.Skill);
			NetworkMaster.Instance.SendMsg(msg);
		}
	}
	private void Guider20BtnClick3()//20级世界Boss
	{
		// Last step of the chain; unlike the others it resets no sub-step before NextGuider.
		if(PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Skill && PlayerDataCtrl.Instance.m_unLevel >= 20 && PlayerDataCtrl.Instance.m_unLevel <= 29)
		{
			Deb.Log("开启20级世界boss");
			GuiderManager.Instance.guiderStatus = GuiderManager.GuiderStatus.level20WorldBoss;
			GuiderManager.Instance.NextGuider();
			//服务器改变状态
			CMsg_CTG_NoticeLeaderReq msg = new CMsg_CTG_NoticeLeaderReq();
			msg.m_uState = (byte)PlayerDataCtrl.GuiderState.WorldBoss;
			NetworkMaster.Instance.SendMsg(msg);
		}
	}

   public void OnMainMenuClick(IUIObject obj)
   {
	    // At the pet guider's returnIndex step, the server is told to move to Plunder, the state
	    // Guider10Start waits for. At returnIndex2 the guider only advances.
	    if (PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Pet &&
            GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level5Pet &&
            GuiderManager.Instance.level5PetGuider == GuiderManager.Level5PetGuider.returnIndex  )
		{
			//服务器改变状态
			CMsg_CTG_NoticeLeaderReq msg = new CMsg_CTG_NoticeLeaderReq();
            msg.m_uState = (byte)PlayerDataCtrl.GuiderState.Plunder;
			NetworkMaster.Instance.SendMsg(msg);
			GuiderManager.Instance.NextGuider();
		}
		else if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level5Pet &&
                 GuiderManager.Instance.level5PetGuider == GuiderManager.Level5PetGuider.returnIndex2 )
		{
			GuiderManager.Instance.NextGuider();
		}

		// These checks are separate from the pet steps above, so NextGuider may run again on the
		// same click.
		if (GuiderManager.Instance.level3Guider == GuiderManager.Level3Guider.returnIndex ||
           GuiderManager.Instance.level10PlunderGuider == GuiderManager.Level10PlunderGuider.returnIndex ||
           GuiderManager.Instance.level10AdvanceGuider == GuiderManager.Level10AdvanceGuider.step3)
		{
			GuiderManager.Instance.NextGuider();
		}

		if(GuiderManager.Instance.level10StartGuider == GuiderManager.Level10StartGuider.returnIndex)
		{
			GuiderManager.Instance.TimeOut();
		}
		// The actual switch is deferred to FrameRunTime. Resetting parts restarts the two-update
		// wait even if another switch was already pending.
		changeMainMenu = true;
		parts = Parts.part1;
		//对话框动画停止
		if (PlayerDataCtrl.Instance.isRecNewChatData && PlayerDataCtrl.Instance.DelChatIconTwinkle != null && GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
		{
			PlayerDataCtrl.Instance.DelChatIconTwinkle();
		}
   }

   public void OnLevelsClick(IUIObject obj)
   {
		if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level5Pet &&
           GuiderManager.Instance.level5PetGuider == GuiderManager.Level5PetGuider.enterLevel )
		{
			GuiderManager.Instance.NextGuider();
		}
		
		
		changeLevels = true;
		parts = Parts.part1;
   }

   public void OnPlunderClick(IUIObject obj)
   {
		//主菜单关闭new
		MelreriaUIDisplayStateCtrl.Instance().isPlunderShowNew = false;

		// Reacts to the Advance guider state at any level by advancing the guider and asking the
		// server for LevelSir.
		if(PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.Advance)
		{
			GuiderManager.Instance.NextGuider();
			
			//服务器改变状态
			CMsg_CTG_NoticeLeaderReq msg = new CMsg_CTG_NoticeLeaderReq();
			msg.m_uState = (byte)PlayerDataCtrl.GuiderState.LevelSir;
			NetworkMaster.Instance.SendMsg(msg);
		}

		changePlunder = true;
		parts = Parts.part1;
   }
   public void OnChallengeClick(IUIObject obj)
   {
		//主菜单关闭new
		MelreriaUIDisplayStateCtrl.Instance().isChallengeShowNew = false;
	 
	 	// Times out the guider when it is at its challenge step.
	 	if(GuiderManager.Instance.level10ChallengeGuider == GuiderManager.Level10ChallengeGuider.challenge)
		{
			GuiderManager.Instance.TimeOut();
		}
		changeChallenge = true;
		parts = Parts.part1;
   }
   public void OnStoreClick(IUIObject obj)
   {
		// Below level 5 the click only shows message 1921 and returns, so neither the new marker
		// nor the pending switch is touched.
		if(PlayerDataCtrl.Instance.m_unLevel < 5)
		{
			MelreriaTools.ShowPw(1921);
			return;
		}
		//主菜单关闭new
		MelreriaUIDisplayStateCtrl.Instance().isStoreShowNew = false;

		changeStore = true;
		parts = Parts.part1;
   }

	void FrameRunTime()
	{
		// The first Update after a click moves parts to part2. The next one switches state, unless
		// the game is already there, plays the click sound and clears the flag. Only the first
		// raised flag in this chain is handled, and a later flag starts its own wait after that
		// one clears.
		if (changeMainMenu)
		{
			if (parts == Parts.part1)
			{
				parts = Parts.part2;
			}
			else if (parts == Parts.part2)
			{
				if (GameMaster.Instance.currentState != GameMaster.CurState.MainMenu)
				{
					GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
					MusicCtrl1.Instance.PlayButtonSound();
				}
				
				changeMainMenu = false;
				parts = Parts.part1;
			}
		}
		else if (changeLevels)
		{
			if (parts == Parts.part1)
			{
				parts = Parts.part2;
			}
			else if (parts == Parts.part2)
			{
				if (GameMaster.Instance.currentState != GameMaster.CurState.Levels)
				{
					// Only the first-time player at level 1, whose guider Start made, gets it reset
					// before entering levels.
					if (PlayerDataCtrl.Instance.m_curGuiderState == (byte)PlayerDataCtrl.GuiderState.MainMenu && PlayerDataCtrl.Instance.m_unLevel == 1)
					{
						m_mainMenuGuider.Init(0);
					}
					
					GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
					MusicCtrl1.Instance.PlayButtonSound();
				}
				changeLevels = false;
				parts = Parts.part1;
			}
		}
		else if (changePlunder)
		{
			if (parts == Parts.part1)
			{
				parts = Parts.part2;
			}
			else if (parts == Parts.part2)
			{
				// Plunder and challenge need level 10. Below it the switch is skipped and text 623
				// is shown with 10 filled in, and the flag is still cleared.
				if (PlayerDataCtrl.Instance.m_unLevel >= 10)
				{
					if (GameMaster.Instance.currentState != GameMaster.CurState.Plunder)
					{
						GameMaster.Instance.GetFSM().ChangeState(Game_PlunderState.Instance());
						MusicCtrl1.Instance.PlayButtonSound();
					}
				}
				else
				{
					string[] contents = new string[1];
					contents[0] = "10";
					
					GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(623, contents, 1), true);
				}
				
				changePlunder = false;
				parts = Parts.part1;
			}
		}
		else if (changeChallenge)
		{
			if (parts == Parts.part1)
			{
				parts = Parts.part2;
			}
			else if (parts == Parts.part2)
			{
				if (PlayerDataCtrl.Instance.m_unLevel >= 10)
				{
					if (GameMaster.Instance.currentState != GameMaster.CurState.Challenge)
					{
						GameMaster.Instance.GetFSM().ChangeState(Game_ChallengeState.Instance());
						MusicCtrl1.Instance.PlayButtonSound();
					}
				}
				else
				{
					string[] contents = new string[1];
					contents[0] = "10";
					
					GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(623, contents, 1), true);
				}
				
				changeChallenge = false;
				parts = Parts.part1;
			}
		}
		else if (changeStore)
		{
			if (parts == Parts.part1)
			{
				parts = Parts.part2;
			}
			else if (parts == Parts.part2)
			{
				if (GameMaster.Instance.currentState != GameMaster.CurState.Store)
				{
					// Switching to the store from here always opens it on the Goods tab.
					PlayerDataCtrl.Instance.storeState = PlayerDataCtrl.StoreState.Goods;
					GameMaster.Instance.GetFSM().ChangeState(Game_StoreState.Instance());
					MusicCtrl1.Instance.PlayButtonSound();
				}
				
				changeStore = false;
				parts = Parts.part1;
			}
		}
	}



	void DataChange()
	{
		// Nothing is polled on the login and create-player screens.
		if (GameMaster.Instance.currentState != GameMaster.CurState.Login && GameMaster.Instance.currentState != GameMaster.CurState.CreatePlayer)
		{
			//主菜单的新手引导
			if (GameMaster.Instance.currentState == GameMaster.CurState.MainMenu && !GuiderManager.Instance.isShowUpLevel)
			{
				if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level10Start || GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.none)
				{
					Guider10BtnClick1();
				}
				if(GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level10Plunder || GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.none)
				{
					Guider10BtnClick2();
				}
				if(GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level10Advance || GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.none)
				{
					Guider10BtnClick3();
				}
				//20级教学按钮
				if(GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level20Trial || GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.none)
				{
					Guider20BtnClick2();
				}
			}
			else if (GameMaster.Instance.currentState == GameMaster.CurState.Levels && !GuiderManager.Instance.isShowUpLevel)
			{
			    // In the levels screen, new guider chains start only when no guider is active or
			    // after the level 3 guider.
			    if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.none ||
			       GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level3 )
			    {
			       Guider5Start(); //5级开始新手指引
			       Guider10Start();//10级开始新手指引
			       Guider20BtnClick1();//20级试炼按钮
			    }
			    if(GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.none ||
			       GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level20Skill)
			    {
			       Guider20BtnClick3();
			    }
			}

			// Pressing O deletes the CopyType preference key.
			if (Input.GetKeyDown(KeyCode.O))
			{
				PlayerPrefs.DeleteKey("CopyType");
			}																				
			//数值变化
			if (PlayerDataCtrl.Instance.m_unGold != goldNum)
			{
				gold.text = PlayerDataCtrl.Instance.m_unGold.ToString();
				goldNum = PlayerDataCtrl.Instance.m_unGold;
			}
			if (PlayerDataCtrl.Instance.m_unStone != blingNum)
			{
				bling.text = PlayerDataCtrl.Instance.m_unStone.ToString();
				blingNum = PlayerDataCtrl.Instance.m_unStone;
			}

			// The bar shows experience within the current level: m_unExp minus the level row's
			// m_nMaxExp, over its m_nExp. With 120, 100 and 50 that gives 20/50. currentLevel is
			// also set here, so the level block below runs only when the level changes while
			// experience does not.
			if (PlayerDataCtrl.Instance.m_unExp != currentEXP)
			{
				currentLevel = (int) PlayerDataCtrl.Instance.m_unLevel;
				RoleExpTemplate exp = DataManager.GetRoleExpData((uint)PlayerDataCtrl.Instance.m_unLevel);
				ShowExp(PlayerDataCtrl.Instance.m_unExp - (float)exp.m_nMaxExp, exp.m_nExp);
				
				currentEXP = (int) PlayerDataCtrl.Instance.m_unExp;
			}

			//等级变化
			if (PlayerDataCtrl.Instance.m_unLevel != currentLevel)
			{
				currentLevel = (int) PlayerDataCtrl.Instance.m_unLevel;
				RoleExpTemplate exp = DataManager.GetRoleExpData((uint)PlayerDataCtrl.Instance.m_unLevel);
				ShowExp(PlayerDataCtrl.Instance.m_unExp - (float)exp.m_nMaxExp, exp.m_nExp);
				currentEXP = (int) PlayerDataCtrl.Instance.m_unExp;
				
			}

			// The level label is checked against its own cached value, separately from
			// currentLevel, which tracks the bar.
			if (PlayerDataCtrl.Instance.m_unLevel != levelNum)
			{
				ShowLV(PlayerDataCtrl.Instance.m_unLevel);
			}

			//职业变化
			if (PlayerDataCtrl.Instance.m_byJob != jobNum)
			{
				jobNum = PlayerDataCtrl.Instance.m_byJob;
				for (int i = 0; i < job.Count; i++)
				{
					if (PlayerDataCtrl.Instance.m_byJob - 1 == i)
					{
						if (jobIcon != null)
						{
							Destroy(jobIcon);
						}
						GameObject tempjobIcon = Resources.Load(jobPath + job[i]) as GameObject;
						jobIcon = Instantiate(tempjobIcon, jobPos.position, Quaternion.identity) as GameObject;
						jobIcon.transform.parent = jobPos;
						tempjobIcon = null;
					}
				}
			}
		}
	}
}
