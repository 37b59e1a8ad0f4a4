/*
 * Drives a refine panel opened from the levels screen. StartGetData seeds the refine totals from
 * the stored EX bonuses, snapshots them and sends a battle-result request. The reply queues the
 * next opponent in BoxingDataSeting and shows the circle reward. Claiming stores one pending
 * bonus; start applies it, hides the panel and requests copy 9001.
 */
using UnityEngine;

public class RefineThreeCtrl : MonoBehaviour {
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
	MonsterTemplate nextNPC = new MonsterTemplate();
	/// <summary>
	/// Snapshot of the EX bonuses taken in StartGetData. SetData restores the shared totals to
	/// these values, and the award display adds onto them.
	/// </summary>
	public int addDPSOld;
	public int addHPOld;
	/// <summary>
	/// Pending bonus from the latest award reply, with at most one of the two nonzero.
	/// StartRefineClick adds it to the shared totals and zeroes both.
	/// </summary>
	int newDPS;
	int newHP;
	public LevelsCtrl levelCtrl;
	public GameObject box1;
	public GameObject box2;
	public GameObject obj1;
	public GameObject obj2;
	public GameObject expPic;
	public GameObject goldPic;
	public TextMesh tmResultText;
	/// <summary>
	/// Handlers are registered in Awake, before Start wires the buttons, and OnDestroy removes the
	/// same three.
	/// </summary>
	void Awake()
	{
		NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryPlayerAwardRelt>(CMsg_GTC_TryPlayerAwardReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryBattleResultRelt>(CMsg_GTC_TryBattleResultReltCallBack));
		NetworkHandlerRegistry.Instance.RegistHandler(
                new NetworkHandlerRegistry.Handler<
                CMsg_GTC_TryDropItemRelt>(CMsg_GTC_TryDropItemReltCallBack));
	}
	// Use this for initialization
	void Start () {
		
		getAword.SetValueChangedDelegate(GetAwordClick);
		quit.SetValueChangedDelegate(QuitClick);
		startRefine.SetValueChangedDelegate(StartRefineClick);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void StartGetData()
	{
		BoxingDataSeting.Instance.ClearData();
		levelNum.text = BoxingDataSeting.Instance.roundNumEX.ToString();
		// The refine totals are seeded from the EX values before the snapshot, so SetData later
		// restores them to those values.
		BoxingDataSeting.Instance.addDPSRefine = BoxingDataSeting.Instance.addDPSEX;
		BoxingDataSeting.Instance.addHPRefine = BoxingDataSeting.Instance.addHPEX;
		addDPSOld = BoxingDataSeting.Instance.addDPSEX;
		addHPOld = BoxingDataSeting.Instance.addHPEX;
		addDPS.text = BoxingDataSeting.Instance.addDPSEX.ToString()+"%";
		addHP.text = BoxingDataSeting.Instance.addHPEX.ToString()+"%";
		text1.SetActive(false);
		text2.SetActive(true);
		getAword.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		CMsg_CTG_TryBattleResultReq req = new CMsg_CTG_TryBattleResultReq();
		// Only the result is set on this request; no gold figures are filled in.
		req.m_uResult = 1;
		NetworkMaster.Instance.SendMsg(req);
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
	/// Below max level the reward is the template's exp for the player's level times number, so exp
	/// 50 at circle 3 shows 150. At max level it is number times Parameter3, shown with the gold
	/// icon.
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
		MusicCtrl1.Instance.PlayButtonSound();
		CMsg_CTG_TryPlayerAwardReq req = new CMsg_CTG_TryPlayerAwardReq();	
		NetworkMaster.Instance.SendMsg(req);
	}
	public void QuitClick(IUIObject obj)
	{
		// Turns off isShowPlane on the maps of the LevelsCtrl found on the parent object before
		// hiding this panel.
		this.transform.parent.gameObject.GetComponent<LevelsCtrl>().maps.isShowPlane = false;
		MusicCtrl1.Instance.PlayButtonSound();
		this.gameObject.SetActive(false);
		BoxingDataSeting.Instance.ClearData();
		// Writes 1 to QuitFrom; RefineTwoCtrl writes 2 from its own quit.
		levelCtrl.QuitFrom = 1;
	}
	public void StartRefineClick(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		// Adds the pending bonus to totals that SetData reset to the snapshot, so 10 plus a 5
		// award gives 15. Zeroing afterwards makes a later click add nothing.
		BoxingDataSeting.Instance.addDPSRefine += newDPS;
		BoxingDataSeting.Instance.addHPRefine += newHP;
		newDPS = 0;
		newHP = 0;
		this.gameObject.SetActive(false);
		hpPic.SetActive(false);
		dpsPic.SetActive(false);
		CMsg_CTG_CopyVesselReq req = new CMsg_CTG_CopyVesselReq();
		//设置进入试炼副本ID
		req.m_unCurCopyId = 9001;
		NetworkMaster.Instance.SendMsg(req);
	}
	
	/// <summary>
	/// Overwrites the first slot of the shared drop list with the equipment from the reply.
	/// </summary>
	public void CMsg_GTC_TryDropItemReltCallBack(string peerId, CMsg_GTC_TryDropItemRelt message)
	{
		//保存战利品
		BoxingDataSeting.Instance.m_sEquipDropLists[0] = message.m_sEquip;
	}

	public void CMsg_GTC_TryBattleResultReltCallBack(string peerId, CMsg_GTC_TryBattleResultRelt message)
	{
		nextNPC.assetID = message.m_unAssetID;
		nextNPC.level = (byte)message.m_unLevel;
		nextNPC.type = message.m_ubType;
		nextNPC.race = message.m_ubRace;
		nextNPC.HP = message.m_unHP;
		nextNPC.attack = message.m_unAttackNum;
		
		AssetSkillTemplate assetskilltemplate = DataManager.GetAssetSkillTemplate(message.m_unAssetID);
		nextNPC.skillID1 = assetskilltemplate.skillID1;
		nextNPC.skillID2 = assetskilltemplate.skillID2;
		nextNPC.skillID3 = assetskilltemplate.skillID3;
		// The name is the next circle number followed by a fixed suffix, while the reward below
		// uses the reached circle.
		nextNPC.MonsterName = (message.m_unCurCircle + 1).ToString() + "层守卫者";
		
		nextNPC.copygold = message.m_unHaveGold;
		DisplayGetExpOrGold(message.m_unCurCircle);
		SetData();
		//宝箱位置，判断是否已点击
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
	}
	
	public void SetData()
	{
		// Adds the asset id followed by a 0 entry, so enemys grows by two per call, and appends
		// nextNPC to the message list.
		BoxingDataSeting.Instance.enemys.Add((int)nextNPC.assetID);
		BoxingDataSeting.Instance.enemys.Add(0);
		BoxingDataSeting.Instance.enemyMessageList.Add(nextNPC);
		BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Refine;
		// Undoes any change made to the totals since StartGetData.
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
			// Shows snapshot plus award, so 10 and 5 show 15%. The shared total changes only when
			// start is pressed.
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
	
	/// <summary>
	/// Splits the value into digits, so 125 gives num1 1, num2 2 and num3 5. Each wheel rolls on
	/// from the digit it currently shows.
	/// </summary>
	public void SetNum(int num)
	{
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
