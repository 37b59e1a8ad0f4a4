/*
 * Runs the refine panel opened from the levels map, with hooks into the level 20 trial guide.
 * Claiming the award sends a request whose reply stores a pending DPS or HP percentage. Pressing
 * start sends a win result, adds that pending value to the shared totals and locks the button for
 * a second. The battle result reply appends the next guardian to the shared BoxingDataSeting lists
 * and then sends a copy vessel request.
 */
using UnityEngine;
using System.Collections;

public class RefineTwoCtrl : MonoBehaviour {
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
	/// Pending bonus from the last award reply; StartRefineClick adds it to the shared totals and
	/// zeroes it.
	/// </summary>
	private int addDPSNum;
	private int addHPNum;
	public LevelsCtrl levelCtrl;
	// Use this for initialization
	void Start () {
		// Handlers for the three replies; OnDestroy unregisters them.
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
		
		text1.SetActive(true);
		text2.SetActive(false);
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
	// Update is called once per frame
	void Update () {
	
	}
	
	public void GetAwordClick(IUIObject obj)
	{
		// The guide advances only when it is waiting at the extractReward step.
		if (GuiderManager.Instance.level20TrialGuider == 
			GuiderManager.Level20TrialGuider.extractReward)
		{
			GuiderManager.Instance.NextGuider();
		}
		MusicCtrl1.Instance.PlayButtonSound();
		CMsg_CTG_TryPlayerAwardReq req = new CMsg_CTG_TryPlayerAwardReq();	
		NetworkMaster.Instance.SendMsg(req);
	}
	public void QuitClick(IUIObject obj)
	{
		// Hides the map plane on the parent LevelsCtrl, closes this panel, resets the shared
		// battle data and records 2 in levelCtrl.QuitFrom.
		this.transform.parent.gameObject.GetComponent<LevelsCtrl>().maps.isShowPlane = false;
		MusicCtrl1.Instance.PlayButtonSound();
		this.gameObject.SetActive(false);
		BoxingDataSeting.Instance.ClearData();
		levelCtrl.QuitFrom = 2;
	}
	public void StartRefineClick(IUIObject obj)
	{
		// SafeRefineClick disables the button for one second to absorb repeated taps; the request
		// and bonus below still run on this click.
		StartCoroutine("SafeRefineClick");
		if (GuiderManager.Instance.level20TrialGuider == 
			GuiderManager.Level20TrialGuider.startTrial)
		{
			GuiderManager.Instance.NextGuider();
		}
		MusicCtrl1.Instance.PlayButtonSound();
		CMsg_CTG_TryBattleResultReq req = new CMsg_CTG_TryBattleResultReq();
		// Only the result is set; no gold or HP fields are filled here.
		req.m_uResult = 1;
		NetworkMaster.Instance.SendMsg(req);
		// The claimed bonus is added right after the request is sent, and only once per claim.
		BoxingDataSeting.Instance.addDPSRefine += addDPSNum;
		BoxingDataSeting.Instance.addHPRefine += addHPNum;
		addDPSNum = 0;
		addHPNum = 0;
	}
	
	IEnumerator SafeRefineClick()
	{
		startRefine.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		yield return new WaitForSeconds(1.0f);
		startRefine.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
	}
	/// <summary>
	/// Fills the guardian record from the reply and its skill template and appends it through
	/// SetData, then sends CMsg_CTG_CopyVesselReq with copy id 9001; roundNum is not touched here.
	/// </summary>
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
		nextNPC.MonsterName = (message.m_unCurCircle + 1).ToString() + "层守卫者";
		
		nextNPC.copygold = message.m_unHaveGold;
		SetData();
		CMsg_CTG_CopyVesselReq req = new CMsg_CTG_CopyVesselReq();
		req.m_unCurCopyId = 9001;
		NetworkMaster.Instance.SendMsg(req);
	}
	
	/// <summary>
	/// Appends the guardian's asset id and a 0 to enemys and its record to enemyMessageList, and
	/// marks the battle type as Refine; the refine totals are left unchanged.
	/// </summary>
	public void SetData()
	{
		BoxingDataSeting.Instance.enemys.Add((int)nextNPC.assetID);
		BoxingDataSeting.Instance.enemys.Add(0);
		BoxingDataSeting.Instance.enemyMessageList.Add(nextNPC);
		BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.Refine;
	}
	
	public void CMsg_GTC_TryDropItemReltCallBack(string peerId, CMsg_GTC_TryDropItemRelt message)
	{
		//保存战利品
		BoxingDataSeting.Instance.m_sEquipDropLists[0] = message.m_sEquip;
	}
	
	public void CMsg_GTC_TryPlayerAwardReltCallBack(string peerId, CMsg_GTC_TryPlayerAwardRelt message)
	{
		text1.SetActive(false);
		text2.SetActive(true);
		getAword.SetControlState(UIButton.CONTROL_STATE.DISABLED); //将取得奖励的按钮变成灰色
		if (message.m_uType == 1)        //增加攻击力百分比
		{
			SetHPorDPS(false);
			SetNum((int)message.m_unAddValue);
			// The label shows only the awarded value, not a running total, and the value stays
			// pending until StartRefineClick.
			addDPS.text = message.m_unAddValue.ToString() + "%";
			addDPSNum = (int)message.m_unAddValue;
			addHPNum = 0;
		}
		else if (message.m_uType == 2)   //增加生命值百分比
		{
			
			SetHPorDPS(true);
			SetNum((int)message.m_unAddValue);
			addHP.text = message.m_unAddValue.ToString() + "%";
			addHPNum = (int)message.m_unAddValue;
			addDPSNum = 0;
		}
		
	}
	
	/// <summary>
	/// Only plays the animation; the picture's active state is not changed here.
	/// </summary>
	public void SetHPorDPS(bool isHP)
	{
		if (isHP)
		{
			hpPic.animation.Play();
		}
		else
		{
			dpsPic.animation.Play();
		}
	}
	
	/// <summary>
	/// Same split as in RefineCurrentCtrl: 48 gives 0, 4 and 8 for num1, num2 and num3, and each
	/// currentNum is copied into its tempNum.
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
