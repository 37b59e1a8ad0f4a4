/*
 * Drives the refine panel shown between floors of a trial run. StartGetData reports the finished
 * floor to the server. The battle result reply then builds the next guardian into the shared
 * BoxingDataSeting lists and unlocks the start button through canChoose. Claiming the award sends
 * a request whose reply stores one DPS or HP percentage as pending in newDPS or newHP. Starting
 * the refine adds that pending value to the shared totals once and hides the panel, and the
 * handlers registered in Start are removed in OnDestroy.
 */
using UnityEngine;

public class RefineCurrentCtrl : MonoBehaviour {

	public NewGameRunTimeCtrl gameRunTimeCtrl;
	public UIButton getAword;
	public UIButton quit;
	public UIButton startRefine;
	public GameObject hpPic;
	public GameObject dpsPic;
	public RefineNumCtrl num1;
	public RefineNumCtrl num2;
	public RefineNumCtrl num3;
	public TextMesh levelNum;
	public TextMesh addDPS;
	public TextMesh addHP;
	public GameObject text1;
	public GameObject text2;
	
	/// <summary>
	/// Single guardian record that every battle result reply refills before SetData appends it to
	/// enemyMessageList.
	/// </summary>
	MonsterTemplate nextNPC = new MonsterTemplate();
	/// <summary>
	/// Refine bonus totals captured in StartGetData; SetData writes them back to the shared data,
	/// and the award reply adds the new value to them only for the label.
	/// </summary>
	public int addDPSOld;
	public int addHPOld;
	/// <summary>
	/// Pending bonus from the last award reply: after a type 1 or 2 award only one of the two is
	/// non-zero, and both return to zero once RunStartRefineClick applies them.
	/// </summary>
	int newDPS;
	int newHP;
	/// <summary>
	/// Set by the battle result reply and cleared when the bonus is applied, so RunStartRefineClick
	/// acts at most once per reply.
	/// </summary>
	bool isCanRefine;
	bool isCanClickStartRefine;
	bool isAlreadyClickStartRefine;
	/// <summary>
	/// Gate for the start button: set only at the end of the battle result reply and cleared on the
	/// first click, so repeated taps before the next reply do nothing.
	/// </summary>
	public bool canChoose;
	public GameObject box1;
	public GameObject box2;
	public GameObject obj1;
	public GameObject obj2;
	public GameObject expPic;
	public GameObject goldPic;
	public TextMesh tmResultText;
	// Use this for initialization
	void Start () {
		// Replies for award, battle result and dropped items arrive through these handlers;
		// OnDestroy removes the same three.
		NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryPlayerAwardRelt>(CMsg_GTC_TryPlayerAwardReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryBattleResultRelt>(CMsg_GTC_TryBattleResultReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryDropItemRelt>(CMsg_GTC_TryDropItemReltCallBack));
		getAword.SetValueChangedDelegate(GetAwordClick);
		quit.SetValueChangedDelegate(QuitClick);
		startRefine.SetValueChangedDelegate(StartRefineClick);
	}
	/// <summary>
	/// Clears the shared battle data but the floor's cards, which the next floor is fought on, and
	/// reports a win with the gold totals; the battle result reply then fills in the next guardian.
	/// </summary>
	public void StartGetData()
	{
		// The card types are copied out before ClearData and added back after it, so they survive
		// the reset.
		int[] cards = BoxingDataSeting.Instance.cardsType.ToArray();
		BoxingDataSeting.Instance.ClearData();
		BoxingDataSeting.Instance.cardsType.AddRange(cards);
		addDPSOld = BoxingDataSeting.Instance.addDPSRefine;
		addHPOld = BoxingDataSeting.Instance.addHPRefine;
		addDPS.text = BoxingDataSeting.Instance.addDPSRefine.ToString() + "%";
		addHP.text = BoxingDataSeting.Instance.addHPRefine.ToString() + "%";
		text1.SetActive(true);
		text2.SetActive(false);
		CMsg_CTG_TryBattleResultReq req = new CMsg_CTG_TryBattleResultReq();
		// Reported as a win with the guardian at zero HP; gold earned is box gold plus hit gold,
		// e.g. 120 + 30 sends 150.
		req.m_uResult = 1;
		req.m_unMonsterHP = 0;
		req.m_unGetGold = (uint)(gameRunTimeCtrl.goldCtrl.totalGetBoxGold + gameRunTimeCtrl.goldCtrl.totalPlayerHitEnemyGold);
		req.m_unUsedGold = (uint)gameRunTimeCtrl.goldCtrl.totalUseGold;
		NetworkMaster.Instance.SendMsg(req);
	}
	void Update () {
		
	}
	void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryPlayerAwardRelt>(CMsg_GTC_TryPlayerAwardReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryBattleResultRelt>(CMsg_GTC_TryBattleResultReltCallBack));
		NetworkHandlerRegistry.Instance.UnregistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryDropItemRelt>(CMsg_GTC_TryDropItemReltCallBack));
	}
	/// <summary>
	/// Shows the reward for the given floor number. Below max level it is the level's exp template
	/// value times the number, e.g. exp 40 on floor 3 gives 120, shown with the exp icon. At max
	/// level it is the number times Parameter3, shown with the gold icon.
	/// </summary>
	void DisplayGetExpOrGold(uint number)
    {
        if (PlayerDataCtrl.Instance.m_unLevel < PlayerDataCtrl.Instance.maxLevel)
        {
            TryExpTemplate teT = DataManager.GetTryExp((byte)PlayerDataCtrl.Instance.m_unLevel);
            double ResultNum = teT.exp * number;
            tmResultText.text = ResultNum.ToString();

            expPic.SetActive(true);
            goldPic.SetActive(false);
        }
        else
        {
            tmResultText.text = (number * PlayerDataCtrl.Instance.parameterTemplate.Parameter3).ToString(); ;

            expPic.SetActive(false);
            goldPic.SetActive(true);
        }
    }
	public void GetAwordClick(IUIObject obj)
	{
		Debug.Log("GetAwordClick");
		// The request carries no fields; the outcome comes back in
		// CMsg_GTC_TryPlayerAwardReltCallBack.
		CMsg_CTG_TryPlayerAwardReq req = new CMsg_CTG_TryPlayerAwardReq();
		NetworkMaster.Instance.SendMsg(req);
	}
	public void QuitClick(IUIObject obj)
	{
		Debug.Log("QuitClick");
		// During a fight the game state machine moves to the levels state; otherwise only this
		// panel is hidden.
		if (GameMaster.Instance.currentState == GameMaster.CurState.Fight)
		{
			GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}
	public void StartRefineClick(IUIObject obj)
	{
		if (canChoose)
		{
			canChoose = false;
			Debug.Log("StartRefineClick");
			MusicCtrl1.Instance.PlayButtonSound();
			isAlreadyClickStartRefine = true;
			RunStartRefineClick();
		}
	}
	void RunStartRefineClick()
	{
		Debug.Log("RunStartRefineClick");
		if (isCanRefine)
		{
			isCanRefine = false;
			// The pending bonus is folded into the shared totals and zeroed so it cannot be added
			// twice; SetRefineData runs only after the totals have changed.
			BoxingDataSeting.Instance.addDPSRefine += newDPS;
			BoxingDataSeting.Instance.addHPRefine += newHP;
			newDPS = 0;
			newHP = 0;
			this.gameObject.SetActive(false);
			gameRunTimeCtrl.combatDataManager.SetRefineData();
			hpPic.SetActive(false);
			dpsPic.SetActive(false);
		}

	}
	
	/// <summary>
	/// Keeps the dropped equipment from the reply in slot 0 of the shared drop list, replacing
	/// whatever was there.
	/// </summary>
	public void CMsg_GTC_TryDropItemReltCallBack(string peerId, CMsg_GTC_TryDropItemRelt message)
	{
		//保存战利品
		BoxingDataSeting.Instance.m_sEquipDropLists[0] = message.m_sEquip;
	}
	public void CMsg_GTC_TryBattleResultReltCallBack(string peerId, CMsg_GTC_TryBattleResultRelt message)
	{
		isCanRefine = true;
		nextNPC.assetID = message.m_unAssetID;
		nextNPC.level = (byte)message.m_unLevel;
		nextNPC.type = message.m_ubType;
		nextNPC.race = message.m_ubRace;
		nextNPC.HP = message.m_unHP;
		nextNPC.attack = message.m_unAttackNum;
		
		// The three skill ids come from the asset's skill template, not from the message.
		AssetSkillTemplate assetskilltemplate = DataManager.GetAssetSkillTemplate(message.m_unAssetID);
		nextNPC.skillID1 = assetskilltemplate.skillID1;
		nextNPC.skillID2 = assetskilltemplate.skillID2;
		nextNPC.skillID3 = assetskilltemplate.skillID3;
		
		// The name and roundNum use one more than m_unCurCircle, while levelNum and the reward use
		// m_unCurCircle itself; e.g. circle 4 names floor 5 and shows 4.
		nextNPC.MonsterName = (message.m_unCurCircle + 1).ToString() + "层守卫者";
		gameRunTimeCtrl.roundNum = ((int)message.m_unCurCircle) + 1;
		
		nextNPC.copygold = message.m_unHaveGold;
		SetData();
		
		levelNum.text = message.m_unCurCircle.ToString();
		DisplayGetExpOrGold(message.m_unCurCircle);
		// Award state 1 shows the boxes and enables the claim button; any other value hides them
		// and shows text2 instead.
		if (message.m_unAwardState == 1)
		{
			box1.SetActive(true);
			box2.SetActive(true);
			obj1.SetActive(true);
			obj2.SetActive(true);
			getAword.gameObject.SetActive(true);
			text1.SetActive(true);
			text2.SetActive(false);
			getAword.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
		}
		else
		{
			box1.SetActive(false);
			box2.SetActive(false);
			obj1.SetActive(false);
			obj2.SetActive(false);
			getAword.gameObject.SetActive(false);
			text1.SetActive(false);
			text2.SetActive(true);
			getAword.SetControlState(UIButton.CONTROL_STATE.DISABLED); //将取得奖励的按钮变成灰色
		}
		canChoose = true;
	}
	
	public void SetData()
	{
		// Each guardian appends two entries to enemys, its asset id then 0, and its record to
		// enemyMessageList. The refine totals are then reset to the values captured in
		// StartGetData.
		BoxingDataSeting.Instance.enemys.Add((int)nextNPC.assetID);
		BoxingDataSeting.Instance.enemys.Add(0);
		BoxingDataSeting.Instance.enemyMessageList.Add(nextNPC);
		BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Refine;
		BoxingDataSeting.Instance.addDPSRefine = addDPSOld;
		BoxingDataSeting.Instance.addHPRefine = addHPOld;
	}
	
	public void CMsg_GTC_TryPlayerAwardReltCallBack(string peerId, CMsg_GTC_TryPlayerAwardRelt message)
	{
		//领取奖励并刷新界面
		text1.SetActive(false);
		text2.SetActive(true);
		getAword.SetControlState(UIButton.CONTROL_STATE.DISABLED); //将取得奖励的按钮变成灰色
		if (message.m_uType == 1)        //增加攻击力百分比
		{
			SetHPorDPS(false);
			SetNum((int)message.m_unAddValue);
			// The label shows the old total plus the award, e.g. 10 + 5 shows 15%, while only the
			// award is kept pending in newDPS. For types other than 1 and 2, nothing changes
			// beyond the button and texts.
			int num = addDPSOld + (int)message.m_unAddValue;
			addDPS.text = num.ToString() + "%";
			newDPS = (int)message.m_unAddValue;
			newHP = 0;
		}
		else if (message.m_uType == 2)   //增加生命值百分比
		{
			SetHPorDPS(true);
			SetNum((int)message.m_unAddValue);
			int num = addHPOld + (int)message.m_unAddValue;
			addHP.text = num.ToString() + "%";
			newDPS = 0;
			newHP = (int)message.m_unAddValue;
		}
		
	}
	
	/// <summary>
	/// Activates the HP or DPS picture and plays its animation; RunStartRefineClick hides both
	/// again.
	/// </summary>
	public void SetHPorDPS(bool isHP)
	{
		if (isHP)
		{
			hpPic.SetActive(true);
			hpPic.animation.Play();
		}
		else
		{
			dpsPic.SetActive(true);
			dpsPic.animation.Play();
		}
	}
	
	public void SetNum(int num)
	{
		// Splits the value into hundreds, tens and units for num1, num2 and num3, e.g. 257 gives
		// 2, 5 and 7; from 1000 up, num1 gets 10 or more. Each display's currentNum is copied into
		// its tempNum.
		int number1 = num % 10;
		int number2 = num % 100 / 10;
		int number3 = num / 100;
		num1.num = number3;
		num1.tempNum = num1.currentNum;
		num2.num = number2;
		num2.tempNum = num2.currentNum;
		num3.num = number1;
		num3.tempNum = num3.currentNum;
	}
}
