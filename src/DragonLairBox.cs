/*
 * Builds a two-button confirm dialog whose prompt and button actions depend on which SetData
 * overload is called. Each overload puts the prompt into the tips text component with a wrap width
 * of 20 and turns wrapping on. Three overloads first call init, which hides TimeLeave and binds a
 * Cancel that plays the button sound and closes the box through ShowBoxActions. The string-only
 * overload hides TimeLeave itself and binds its own Cancel. The overload chosen decides what
 * confirming does: a manager request, a network enter message, a purchase request, or a battle
 * setup followed by a scene load.
 */
using UnityEngine;

public class DragonLairBox : MonoBehaviour {
	public UIButton Ensure;

	public UIButton Cancel;

	public TextChangeLine tips;

	public GameObject TimeLeave;
	
	public TextMesh crystalNum;

	public TextMesh Times;

	/// <summary>
	/// Confirm forwards to manager.AddNumLeaveReq. Cancel is bound after init with a handler that
	/// plays the sound, closes the box and then calls manager.CancelAddNumLeave.
	/// </summary>
	public void SetData(string tips, DragonLairManager manager)
	{
		init ();
		this.tips.originalWord = tips;
		this.tips.lineWidth = 20;
		this.tips.isChangeLine = true;
		Ensure.SetValueChangedDelegate(delegate(IUIObject obj) { manager.AddNumLeaveReq();});
		Cancel.SetValueChangedDelegate(delegate(IUIObject obj) { 
			MusicCtrl1.Instance.PlayButtonSound();
			gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
			manager.CancelAddNumLeave();});
	}

	public void SetData(string tips)
	{
		TimeLeave.SetActive (false);
		this.tips.originalWord = tips;
		this.tips.lineWidth = 20;
		this.tips.isChangeLine = true;
		// Confirm sends an enter request with m_uType 1 and leaves the box open. Cancel sends
		// m_uType 2 and then closes the box.
		Ensure.SetValueChangedDelegate(delegate(IUIObject obj) { 
			CMsg_CTG_EnterReq enterToGame = new CMsg_CTG_EnterReq();
			enterToGame.m_uType = 1;
			NetworkMaster.Instance.SendMsg(enterToGame);});
		Cancel.SetValueChangedDelegate(delegate(IUIObject obj) { 
			CMsg_CTG_EnterReq enterToGame = new CMsg_CTG_EnterReq();
			enterToGame.m_uType = 2;
			NetworkMaster.Instance.SendMsg(enterToGame);
			gameObject.GetComponent<ShowBoxActions>().CloseBox(null);});
	}

	public void SetData(string tips, WinPlaneCtrl ctrl)
	{
		init ();
		this.tips.originalWord = tips;
		this.tips.lineWidth = 20;
		this.tips.isChangeLine = true;
		// Cancel keeps the closing handler that init bound.
		Ensure.SetValueChangedDelegate(delegate(IUIObject obj) { ctrl.BuyEnterDragonTimeReq();});
	}

	public void SetData(string tips, SDrangonLairInfo info)
	{
		init ();
		this.tips.originalWord = tips;
		this.tips.lineWidth = 20;
		this.tips.isChangeLine = true;
		// Confirm copies the lair's battle data into the BoxingDataSeting singleton and loads the
		// "LoadingTo2" scene only as its last step, so every field below is set before the scene
		// change.
		Ensure.SetValueChangedDelegate(delegate(IUIObject obj) { 
			MusicCtrl1.Instance.PlayButtonSound();
			BoxingDataSeting.Instance.currentType = BoxingDataSeting.BoxingType.DragonLair;
			BoxingDataSeting.Instance.CopyID = (int)info.m_unDrangonID;
			BoxingDataSeting.Instance.DragonQuality = info.m_unDrangonLevel;
			BoxingDataSeting.Instance.enemyMessageList.Clear();
			// The six vessel values of copy-server entry 9005 are appended to cardsType in order,
			// from vessel1 to vessel6.
			CopyServerTemplate cst = DataManager.GetCopyServer(9005);
			BoxingDataSeting.Instance.cardsType.Add((int)cst.vessel1);
			BoxingDataSeting.Instance.cardsType.Add((int)cst.vessel2);
			BoxingDataSeting.Instance.cardsType.Add((int)cst.vessel3);
			BoxingDataSeting.Instance.cardsType.Add((int)cst.vessel4);
			BoxingDataSeting.Instance.cardsType.Add((int)cst.vessel5);
			BoxingDataSeting.Instance.cardsType.Add((int)cst.vessel6);
			MonsterTemplate mons = new MonsterTemplate();
			BoxingDataSeting.Instance.curEnemyHP = (int)info.m_unCurDrangonHP;
			BoxingDataSeting.Instance.totalEnemyHP = (int)info.m_unDrangonHP;
			// The boss ID sets both the monster's asset and its three skills. The display name
			// comes from the lair template for the dragon's level, resolved through TextManager.
			mons.assetID = info.m_unDrangonBossID;
			DragonLairTemplate dragonLairTemplate = DataManager.GetDragonLairTemplate(info.m_unDrangonLevel);
			mons.MonsterName = TextManager.Instance.GetString((int)dragonLairTemplate.BossName);
			mons.type = 2;
			mons.level = info.m_uLevel;
			mons.HP = info.m_unDrangonHP;
			mons.attack = info.m_unAttack;
			AssetSkillTemplate ast = DataManager.GetAssetSkillTemplate(info.m_unDrangonBossID);
			mons.skillID1 = ast.skillID1;
			mons.skillID2 = ast.skillID2;
			mons.skillID3 = ast.skillID3;
			mons.copygold = info.m_unHavaGold;
			BoxingDataSeting.Instance.enemyMessageList.Add(mons);
			Application.LoadLevel("LoadingTo2");});
	}
	void init()
	{
		TimeLeave.SetActive (false);
		Cancel.SetValueChangedDelegate(delegate(IUIObject obj) { 
			MusicCtrl1.Instance.PlayButtonSound();
			gameObject.GetComponent<ShowBoxActions>().CloseBox(null);});
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
