/*
 * Drives the bag screen: it wires the buttons and the three worn-slot views at start, opens the
 * equip or unequip panel when an item is chosen, and routes the server's equip-wear reply to the
 * panel that matches curCtrlState. Choosing an item in bagListCtrl reaches ChooseOneEquip, which
 * opens equipMsgCtrl, while tapping a worn slot opens unEquipMsgCtrl. Equip and UnEquip write the
 * worn item into PlayerDataCtrl and refresh the slot view for item type 1 (curWeapon), 2
 * (curClothes) or 3 (curAccessories). Uninit undoes the handler registration and delegate
 * assignments made by Init.
 */
using UnityEngine;

public class BagCtrl : MonoBehaviour {
	
	/// <summary>
	/// Selects which panel CMsg_GTC_EquipWearReltCallBack notifies. It is a public field that this
	/// class never sets, so it must already hold the right value when the reply arrives.
	/// </summary>
	public CtrlState curCtrlState;
	
	public UIButton btnIntensify;
	public UIButton btnQuality;
	public UIButton btnAward;
	
	public EquipMsgCtrl equipMsgCtrl;
	public UnEquipMsgCtrl unEquipMsgCtrl;
	
	public CurrentEquipCtrl curWeapon;
	public CurrentEquipCtrl curClothes;
	public CurrentEquipCtrl curAccessories;
	
	public BagListCtrl bagListCtrl;
	
	public UIButton btnDecomposition;//分解按钮
	public Transform bagDecompositionAnchor;//分解界面的锚点

	/// <summary>
	/// 当前打开的是哪一页
	/// </summary>
	private CurrOpenColumnType currOpenCoType = CurrOpenColumnType.Weapon;
	/// <summary>
	/// BagListCtrl's tab buttons write this, and BtnDecompositionClick reads it, so the
	/// decomposition panel opens on the tab the player is viewing.
	/// </summary>
	public CurrOpenColumnType CurrOpenCoType
	{
		get{
			return currOpenCoType;
		}
		set{
			currOpenCoType = value;
		}
	}
	// Use this for initialization
	void Start () {
		Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnDestroy(){
		Uninit();	
	}
	
	
	/// <summary>
	/// 初始化
	/// </summary>
	public  void Init(){
		// Uninit unregisters this handler by passing a new delegate over the same method.
		NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipWearRelt>(CMsg_GTC_EquipWearReltCallBack));
		btnIntensify.SetValueChangedDelegate(BtnIntensifyClick);
		btnQuality.SetValueChangedDelegate(BtnQualityClick);
		btnAward.SetValueChangedDelegate(BtnAwardClick);
		btnDecomposition.SetValueChangedDelegate(BtnDecompositionClick);
		// Choosing an item in the list and tapping a worn slot lead to different panels: equip
		// info for the list, unequip info for the slots.
		bagListCtrl.chooseOneEquipDelegate = ChooseOneEquip;
		
		curWeapon.chooseDelegate = ShowUnEquipPlane;
		curClothes.chooseDelegate = ShowUnEquipPlane;
		curAccessories.chooseDelegate = ShowUnEquipPlane;
		
		// Fills the slot views from the items PlayerDataCtrl already holds as worn.
		curWeapon.ShowCurrentEquip(PlayerDataCtrl.Instance.curWeapon);
		curClothes.ShowCurrentEquip(PlayerDataCtrl.Instance.curClothes);
		curAccessories.ShowCurrentEquip(PlayerDataCtrl.Instance.curAccessories);
		
		// Both panels start hidden. The Show methods activate them, and EquipSucceed and
		// UnequipSucceed only forward results while the panel is active.
		equipMsgCtrl.gameObject.SetActive(false);
		unEquipMsgCtrl.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// 注销
	/// </summary>
	public  void Uninit(){
		NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_EquipWearRelt>(CMsg_GTC_EquipWearReltCallBack));
		bagListCtrl.chooseOneEquipDelegate = null;

		curWeapon.chooseDelegate = null;
		curClothes.chooseDelegate = null;
		curAccessories.chooseDelegate = null;

	}
	
	/// <summary>
	/// 分解按钮的回调
	/// </summary>
	/// <param name="obj">UIButton.</param>
	public void BtnDecompositionClick(IUIObject obj){
		// Hands the list's batch-delete callback to PlayerDataCtrl, so whoever calls
		// BatchDeleteEquipFun after a batch deletion rebuilds the right list and lowers the item
		// counter.
		PlayerDataCtrl.Instance.BatchDeleteEquipFun = bagListCtrl.BatchDeleteEquipDelegate;
		// Creates the decomposition panel under this object at the anchor's position, then tells
		// it which tab is open.
		GameObject bagDePanel = MelreriaTools.IR(MelreriaTools_PathMgr.BagDecompositionPlanePath,transform,bagDecompositionAnchor.position,false);
		BagDecomposition tempCtrl = bagDePanel.GetComponent<BagDecomposition>();
		tempCtrl.SetData(CurrOpenCoType);
		if(CurrOpenCoType == CurrOpenColumnType.Weapon)
		{

		}
	}
	
	/// <summary>
	/// 强化按钮的回调
	/// </summary>
	/// <param name="obj">UIButton</param>
	public void BtnIntensifyClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		// The intensify and forging buttons enter the same game state. The static curState is set
		// before the state change, so it is already in place when that state begins.
		EquipExAndCompose.curState = EquipExAndCompose.State.EquipEX;
		GameMaster.Instance.GetFSM().ChangeState(Game_EquipExAndComposeState.Instance());
	}
	
	/// <summary>
	/// 装备铸造按钮的回调
	/// </summary>
	/// <param name="obj">UIButton</param>
	public void BtnQualityClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		EquipExAndCompose.curState = EquipExAndCompose.State.EquipCompose;
		GameMaster.Instance.GetFSM().ChangeState(Game_EquipExAndComposeState.Instance());
	}
	
	/// <summary>
	/// 进货
	/// </summary>
	/// <param name="obj"></param>
	public void BtnAwardClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();

		// Players below level 5 get a prompt and stay on this screen. For example, level 4 returns
		// here, while level 5 goes on to the equipment store.
		if (PlayerDataCtrl.Instance.m_unLevel < 5) {
			MelreriaTools.ShowPw(1921);
			return;
		}
		PlayerDataCtrl.Instance.storeState = PlayerDataCtrl.StoreState.Equips;
		GameMaster.Instance.GetFSM().ChangeState(Game_StoreState.Instance());
	}
	
	/// <summary>
	/// 选中一件装备
	/// </summary>
	/// <param name="equipData"></param>
	public  void ChooseOneEquip(SEquipItem equipData){
		MusicCtrl1.Instance.PlayButtonSound();
		ShowEquipPlane(equipData);
	}
	/// <summary>
	/// 打开装备信息界面
	/// </summary>
	/// <param name="equipData"></param>
	public void ShowEquipPlane(SEquipItem equipData){
		
		// The panel is activated before it is filled. It receives the chosen item plus the item
		// currently worn in the same slot. An item type other than 1, 2 or 3 leaves the panel open
		// but unfilled.
		equipMsgCtrl.gameObject.SetActive(true);
		
		switch(equipData.m_ItemType){
		
		case 1:
			equipMsgCtrl.ShowEquipMsgPlane(equipData,PlayerDataCtrl.Instance.curWeapon);
			break;
		case 2:
			equipMsgCtrl.ShowEquipMsgPlane(equipData,PlayerDataCtrl.Instance.curClothes);
			break;
		case 3:
			equipMsgCtrl.ShowEquipMsgPlane(equipData,PlayerDataCtrl.Instance.curAccessories);
			break;
		}
	}
	
	public void ShowUnEquipPlane(SEquipItem data)
	{
		unEquipMsgCtrl.gameObject.SetActive(true);
		unEquipMsgCtrl.ShowEquipData(data);
		
	}
	
	/// <summary>
	/// 装备成功
	/// </summary>
	public void  EquipSucceed(){

		if(equipMsgCtrl.gameObject.activeSelf){
			equipMsgCtrl.EquipSucceed();

		}
	}
	
	/// <summary>
	/// 装备
	/// </summary>
	public  void Equip(SEquipItem data){
		
		// The item is removed from allEquips even when its type is not 1 to 3; in that case no
		// slot changes.
		PlayerDataCtrl.Instance.allEquips.Remove(data);

		switch(data.m_ItemType){
			
		case 1:
			PlayerDataCtrl.Instance.curWeapon = data;
			curWeapon.ShowCurrentEquip(data);
			break;
		case 2:
			PlayerDataCtrl.Instance.curClothes = data;
			curClothes.ShowCurrentEquip(data);
			break;
		case 3:
			PlayerDataCtrl.Instance.curAccessories = data;
			curAccessories.ShowCurrentEquip(data);
			break;
		}
		
	}
	
	public void UnequipSucceed()
	{
		if(unEquipMsgCtrl.gameObject.activeSelf){
			unEquipMsgCtrl.UnequipSucceed();
			
		}
		
	}
	
	/// <summary>
	/// 卸载装备
	/// </summary>
	/// <param name="type"></param>
	public void UnEquip(byte type){

		switch(type){

		case 1:
			// Clearing a slot stores default(SEquipItem) rather than removing anything, then hides
			// the slot view.
			PlayerDataCtrl.Instance.curWeapon = default(SEquipItem);
			curWeapon.HideCurrentEquip();
			break;
		case 2:
			PlayerDataCtrl.Instance.curClothes = default(SEquipItem);
			curClothes.HideCurrentEquip();
			break;
		case 3:
			PlayerDataCtrl.Instance.curAccessories = default(SEquipItem);
			curAccessories.HideCurrentEquip();
			break;
		}
	}
	  
	//装备网络协议回调
	public void CMsg_GTC_EquipWearReltCallBack(string peerId, CMsg_GTC_EquipWearRelt message)
	{
		// Only result 1 counts as success; any other value is a failure. When curCtrlState is
		// none, the reply is ignored either way.
		if (message.m_uResult == 1)//成功
		{
			switch(curCtrlState)
			{
			case CtrlState.equip:
				EquipSucceed();
				break;
			case CtrlState.unEquip:
				UnequipSucceed();
				break;
			}
		}
		else
		{
			switch(curCtrlState)
			{
			case CtrlState.equip:
				equipMsgCtrl.EquipFail();
				break;
			case CtrlState.unEquip:
				unEquipMsgCtrl.UnequipFail();
				break;
			}
		}
	}


	/// <summary>
	/// Tells the reply handler which panel to notify; none notifies neither.
	/// </summary>
	public enum CtrlState{
		none = 0,
		equip = 1,
		unEquip = 2,
	}
}
