/*
 * Builds and maintains the bag's three equipment tabs, each a scroll list whose rows hold up to
 * four items. A Setup*List call requests a rebuild: it clears the list and sets a flag, and Update
 * then adds one row per frame until that list is done, spreading the work over several frames. On
 * first load the lists are built as a chain, weapons then clothes then accessories, with the
 * hidden tabs kept inactive. The add, delete and batch-delete callbacks this class hands to
 * PlayerDataCtrl adjust the item counter text. The item lists are the same List objects
 * PlayerDataCtrl holds.
 */
using UnityEngine;
using System.Collections.Generic;

public class BagListCtrl : MonoBehaviour {
	
	public BagCtrl bagCtrl;
	public UIRadioBtn weaponsBtn;
	public UIRadioBtn clothesBtn;
	public UIRadioBtn accessoriesBtn;
	
	public UIScrollList weaponsList;
	public UIScrollList clothesList;
	public UIScrollList accessoriesList;
	
	public EquipListItemCtrl equipListItemCtrl;
	
	/// <summary>
	/// BagCtrl sets this. ChooseOneEquip does nothing while it is null.
	/// </summary>
	public ChooseOneEquipDelegate chooseOneEquipDelegate;//选中一件装备的代理
	
	/// <summary>
	/// These reference PlayerDataCtrl's own lists (assigned in Init), so edits made there, such as
	/// ChangeEquip's replacements, appear at the next rebuild.
	/// </summary>
	public List<SEquipItem> weapons;
	public List<SEquipItem> clothes;
	public List<SEquipItem> accessories;


	public  TextMesh equipCountText;
	/// <summary>
	/// Running total across all three tabs, shown as "(n/200)". It is set once from the list sizes
	/// and afterwards only changed by the callbacks, never recounted.
	/// </summary>
	public  uint equipCount;

	public GameObject Bag_bg;//背包底图
	/// <summary>
	/// A Setup*List call sets this, and the matching CreateOne*Item clears it once every item is
	/// placed. While it is true, Update adds one row per frame.
	/// </summary>
	private bool isSetupWeaponsList = false;
	private bool isSetupClothesList = false;
	private bool isSetupAccessoriesList = false;
	
	/// <summary>
	/// Index of the next item to place in a row of that list. Each Setup*List resets it to 0.
	/// </summary>
	private int indexWeaponsItem = 0;
	private int indexClothesItem = 0;
	private int indexAccessoriesItem = 0;
	
	/// <summary>
	/// True only during the first chained build started by Init. It makes each finished list start
	/// the next one, and the accessories build clears it at the end.
	/// </summary>
	private bool isInit = false;

	// Use this for initialization
	void Start () {
		Init();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Puts the add and delete callbacks back whenever they have been cleared, for example by
		// another BagListCtrl's OnDestroy, which nulls them.
		if (PlayerDataCtrl.Instance.addEquipFun == null)
		{
			PlayerDataCtrl.Instance.addEquipFun = AddEquipDelegate;
		}
		
		if (PlayerDataCtrl.Instance.delEquipFun == null)
		{
			PlayerDataCtrl.Instance.delEquipFun = DelEquipDelegate;
		}
		// Each flagged list gains one row per frame, so several lists can fill at the same time.
		if (isSetupWeaponsList){
			CreateOneWeaponsItem();
		}
		if (isSetupClothesList){
			CreateOneClothesItem();
			
		}
		if (isSetupAccessoriesList){
			CreateOneAccessoriesItem();
			
		}
	}
	
	
	
	void OnDestroy(){
		// Clears every callback this class handed out, including BatchDeleteEquipFun, which
		// BagCtrl assigned.
		PlayerDataCtrl.Instance.addEquipFun = null;
		PlayerDataCtrl.Instance.delEquipFun = null;
		PlayerDataCtrl.Instance.BatchDeleteEquipFun = null;
	}
	void Init(){
		
		weaponsBtn.SetValueChangedDelegate(WeaponsBtnClick);
		clothesBtn.SetValueChangedDelegate(ClothesBtnClick);
		accessoriesBtn.SetValueChangedDelegate(AccessoriesBtnClick);
		
		weapons = PlayerDataCtrl.Instance.weapons;
		clothes = PlayerDataCtrl.Instance.clothes;
		accessories = PlayerDataCtrl.Instance.accessories;
		
		// The background image shows only for 20 items or fewer. Init checks weapons because that
		// tab is shown first; the tab handlers repeat the check for their own list.
		if (weapons.Count > 20) {
			Bag_bg.SetActive(false);
		} else {
			Bag_bg.SetActive(true);
		}
		
		equipListItemCtrl.gameObject.SetActive(false);
		
		PlayerDataCtrl.Instance.addEquipFun = AddEquipDelegate;
		PlayerDataCtrl.Instance.delEquipFun = DelEquipDelegate;
		
		isInit = true;
		
		// Starts only the weapons build. Clothes and accessories follow from CreateOneWeaponsItem
		// and CreateOneClothesItem while isInit is true.
		InitEquipLists(0);//初始化装备信息列表
		
		// For example, 12 weapons, 5 clothes and 3 accessories display "(20/200)".
		equipCount = (uint)(weapons.Count+clothes.Count+accessories.Count);
		if(equipCountText != null){
			equipCountText.text = "("+equipCount.ToString ()+"/200)";
		}
	}
	
	
	/// <summary>
	/// A new item rebuilds the whole list of its type rather than appending one row, then raises
	/// the counter by one. The counter also rises for a type other than 1 to 3.
	/// </summary>
	public void AddEquipDelegate(SEquipItem equipData){
		
		switch(equipData.m_ItemType){
		
		case 1:
			SetupWeaponsList();
			break;
		case 2:
			SetupClothesList();
			break;
		case 3:
			SetupAccessoriesList();
			break;
		}
		equipCount ++;
		if(equipCountText != null){
			equipCountText.text = "("+equipCount.ToString ()+"/200)";
		}
	}
	
	
	/// <summary>
	/// Works like AddEquipDelegate but lowers the counter by one. The type arrives as a number here
	/// instead of being read from an item.
	/// </summary>
	public void DelEquipDelegate(uint equipType){
		
		switch(equipType){
			
		case 1:
			SetupWeaponsList();
			break;
		case 2:
			SetupClothesList();
			break;
		case 3:
			SetupAccessoriesList();
			break;
		}
		equipCount --;
		if(equipCountText != null){
			equipCountText.text = "("+equipCount.ToString ()+"/200)";
		}
	}

	/// <summary>
	/// 批量删除装备时的回调
	/// </summary>
	/// <param name="equipType">装备类型.</param>
	/// <param name="deleteCount">删除装备的数量.</param>
	public void BatchDeleteEquipDelegate(uint equipType, uint deleteCount)
	{
		switch(equipType){
			
		case 1:
			SetupWeaponsList();
			break;
		case 2:
			SetupClothesList();
			break;
		case 3:
			SetupAccessoriesList();
			break;
		}
	
		// Lowers the counter by the whole batch at once; for example, 40 with 6 deleted shows
		// "(34/200)".
		equipCount -= deleteCount;
		if(equipCountText != null){
			equipCountText.text = "("+equipCount.ToString ()+"/200)";
		}
	}
	
	/// <summary>
	/// 初始化列表
	/// </summary>
	void InitEquipLists(int initStap){
		
		// Step 0 builds weapons, 1 builds clothes and 2 builds accessories; any other value does
		// nothing.
		switch(initStap){
			
			
		case 0:
			
			SetupWeaponsList();
			
			break;
			
		case 1:
			
			SetupClothesList();

			break;
			
		case 2:
			
			SetupAccessoriesList();
			break;
		}
	}
	
	/// <summary>
	/// 创建一个装备信息条目
	/// </summary>
	public  void CreateOneAccessoriesItem(){
		// The template row is switched on only around CreateItem, so each new row is made from an
		// active template while the template itself stays hidden.
		equipListItemCtrl.gameObject.SetActive(true);
		if (indexAccessoriesItem < accessories.Count){
			IUIObject temp = accessoriesList.CreateItem(equipListItemCtrl.gameObject);
			EquipListItemCtrl listItemCtrl = temp.gameObject.GetComponent<EquipListItemCtrl>();
			listItemCtrl.bagListCtrl = this;
			// Takes up to four items per row from the current index. For example, 10 items give
			// rows of 4, 4 and 2 over three frames, and the index ends at 10.
			if (accessories.Count - indexAccessoriesItem >= 4){
				listItemCtrl.SetData(accessories[indexAccessoriesItem],accessories[indexAccessoriesItem + 1],accessories[indexAccessoriesItem + 2],accessories[indexAccessoriesItem + 3]);	
				indexAccessoriesItem += 4;
			}else if (accessories.Count - indexAccessoriesItem == 3){
				listItemCtrl.SetData(accessories[indexAccessoriesItem],accessories[indexAccessoriesItem + 1],accessories[indexAccessoriesItem + 2]);	
				indexAccessoriesItem += 3;
			}else if (accessories.Count - indexAccessoriesItem == 2){
				listItemCtrl.SetData(accessories[indexAccessoriesItem],accessories[indexAccessoriesItem + 1]);	
				indexAccessoriesItem += 2;
			}else if (accessories.Count - indexAccessoriesItem == 1){
				listItemCtrl.SetData(accessories[indexAccessoriesItem]);	
				indexAccessoriesItem += 1;
			}else{
				isSetupAccessoriesList = false;
				Debuger.Deb.LogError("error");
			}
			// During the first build the accessories tab stays hidden, because the weapons tab is
			// the one on screen.
			if (isInit){
				accessoriesList.gameObject.SetActive(false);
			}
		}else{
			// All items are placed, so building stops. In the first chain this is the last list,
			// so isInit is cleared here to end the chain.
			isSetupAccessoriesList = false;
			if (isInit){
				isInit = false;
				accessoriesList.gameObject.SetActive(false);
			}
			
		}
		
		equipListItemCtrl.gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// 创建一个衣服条目
	/// </summary>
	public  void CreateOneClothesItem(){
		equipListItemCtrl.gameObject.SetActive(true);
		if (indexClothesItem < clothes.Count){
			IUIObject temp = clothesList.CreateItem(equipListItemCtrl.gameObject);
			EquipListItemCtrl listItemCtrl = temp.gameObject.GetComponent<EquipListItemCtrl>();
			listItemCtrl.bagListCtrl = this;
			if (clothes.Count - indexClothesItem >= 4){
				listItemCtrl.SetData(clothes[indexClothesItem],clothes[indexClothesItem + 1],clothes[indexClothesItem + 2],clothes[indexClothesItem + 3]);	
				indexClothesItem += 4;
			}else if (clothes.Count - indexClothesItem == 3){
				listItemCtrl.SetData(clothes[indexClothesItem],clothes[indexClothesItem + 1],clothes[indexClothesItem + 2]);	
				indexClothesItem += 3;
			}else if (clothes.Count - indexClothesItem == 2){
				listItemCtrl.SetData(clothes[indexClothesItem],clothes[indexClothesItem + 1]);	
				indexClothesItem += 2;
			}else if (clothes.Count - indexClothesItem == 1){
				listItemCtrl.SetData(clothes[indexClothesItem]);	
				indexClothesItem += 1;
			}else{
				isSetupClothesList = false;
				Debuger.Deb.LogError("error");
			}
			// Keeps the clothes tab hidden while it fills during the first build.
			if (isInit){
				clothesList.gameObject.SetActive(false);
			}
		}else{
			// Once clothes are done in the first build, the accessories build starts.
			isSetupClothesList = false;
			if (isInit){
				InitEquipLists(2);
				clothesList.gameObject.SetActive(false);
			}
			
		}
		
		equipListItemCtrl.gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// 创建一个武器条目
	/// </summary>
	public  void CreateOneWeaponsItem(){
		equipListItemCtrl.gameObject.SetActive(true);
		if (indexWeaponsItem < weapons.Count){
			IUIObject temp = weaponsList.CreateItem(equipListItemCtrl.gameObject);
			EquipListItemCtrl listItemCtrl = temp.gameObject.GetComponent<EquipListItemCtrl>();
			listItemCtrl.bagListCtrl = this;
			if (weapons.Count - indexWeaponsItem >= 4){
				listItemCtrl.SetData(weapons[indexWeaponsItem],weapons[indexWeaponsItem + 1],weapons[indexWeaponsItem + 2],weapons[indexWeaponsItem + 3]);	
				indexWeaponsItem += 4;
			}else if (weapons.Count - indexWeaponsItem == 3){
				listItemCtrl.SetData(weapons[indexWeaponsItem],weapons[indexWeaponsItem + 1],weapons[indexWeaponsItem + 2]);	
				indexWeaponsItem += 3;
			}else if (weapons.Count - indexWeaponsItem == 2){
				listItemCtrl.SetData(weapons[indexWeaponsItem],weapons[indexWeaponsItem + 1]);	
				indexWeaponsItem += 2;
			}else if (weapons.Count - indexWeaponsItem == 1){
				listItemCtrl.SetData(weapons[indexWeaponsItem]);	
				indexWeaponsItem += 1;
			}else{
				isSetupWeaponsList = false;
				Debuger.Deb.LogError("error");
			}
			
		}else{
			// When weapons are done in the first build, the clothes build starts. The weapons list
			// is not hidden, since it is the opening tab.
			isSetupWeaponsList = false;
			if (isInit){
				InitEquipLists(1);
			}
		}
		equipListItemCtrl.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// 武器标签按钮的回调
	/// </summary>
	/// <param name="obj"></param>
	public void WeaponsBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		weaponsList.gameObject.SetActive(true);
		clothesList.gameObject.SetActive(false);
		accessoriesList.gameObject.SetActive(false);
		// Without bagCtrl the tab still switches, but the open-tab record and the background stay
		// unchanged.
		if(bagCtrl != null)
		{
			bagCtrl.CurrOpenCoType = CurrOpenColumnType.Weapon;
			if (weapons.Count > 20) {
				Bag_bg.SetActive(false);
			} else {
				Bag_bg.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// 衣服标签按钮的回调
	/// </summary>
	/// <param name="obj"></param>
	public void ClothesBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		weaponsList.gameObject.SetActive(false);
		clothesList.gameObject.SetActive(true);
		accessoriesList.gameObject.SetActive(false);
		if(bagCtrl != null)
		{
			bagCtrl.CurrOpenCoType = CurrOpenColumnType.Clothes;
			if (clothes.Count > 20) {
				Bag_bg.SetActive(false);
			} else {
				Bag_bg.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// 首饰标签按钮的回调
	/// </summary>
	/// <param name="obj"></param>
	public void AccessoriesBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		weaponsList.gameObject.SetActive(false);
		clothesList.gameObject.SetActive(false);
		accessoriesList.gameObject.SetActive(true);
		if(bagCtrl != null)
		{
			bagCtrl.CurrOpenCoType = CurrOpenColumnType.Accessories;
			if (accessories.Count > 20) {
				Bag_bg.SetActive(false);
			} else {
				Bag_bg.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// 重建武器列表
	/// </summary>
	public void SetupWeaponsList(){
		// Empties the list; Update then rebuilds the rows from index 0 over the following frames.
		weaponsList.ClearList(true);
		isSetupWeaponsList = true;
		indexWeaponsItem = 0;
	}
	
	
	/// <summary>
	/// 重建衣服列表
	/// </summary>
	public void SetupClothesList(){
		clothesList.ClearList(true);
		isSetupClothesList = true;
		indexClothesItem = 0;
	}
	
	/// <summary>
	/// 重建首饰列表
	/// </summary>
	public void SetupAccessoriesList(){
		
		accessoriesList.ClearList(true);
		isSetupAccessoriesList = true;
		indexAccessoriesItem = 0;
	}
	
	/// <summary>
	/// 选中一件装备
	/// </summary>
	/// <param name="equipData">Equip data.</param>
	public void ChooseOneEquip(SEquipItem equipData){
		
		// Sound and forwarding happen only when a listener is set.
		if (chooseOneEquipDelegate != null){
			MusicCtrl1.Instance.PlayButtonSound();
			chooseOneEquipDelegate(equipData);
		}
	}

	/// <summary>
	/// 更换装备
	/// </summary>
	/// <param name="equipData"></param>
	public void ChangeEquip(SEquipItem equipData)
	{
		// Replaces the first item with the same m_uID in PlayerDataCtrl's list for that type, then
		// rebuilds that tab. If no ID matches, nothing is replaced but the tab is still rebuilt.
		// Types other than 1 to 3 do nothing.
		switch(equipData.m_ItemType)
		{
		case 1:
			for (int i = 0; i < PlayerDataCtrl.Instance.weapons.Count; i++)
			{
				if (PlayerDataCtrl.Instance.weapons[i].m_uID == equipData.m_uID)
				{
					PlayerDataCtrl.Instance.weapons[i] = equipData;
					break;
				}
			}
			SetupWeaponsList();
			break;
		case 2:
			for (int i = 0; i < PlayerDataCtrl.Instance.clothes.Count; i++)
			{
				if (PlayerDataCtrl.Instance.clothes[i].m_uID == equipData.m_uID)
				{
					PlayerDataCtrl.Instance.clothes[i] = equipData;
					break;
				}
			}
			SetupClothesList();
			break;
		case 3:
			for (int i = 0; i < PlayerDataCtrl.Instance.accessories.Count; i++)
			{
				if (PlayerDataCtrl.Instance.accessories[i].m_uID == equipData.m_uID)
				{
					PlayerDataCtrl.Instance.accessories[i] = equipData;
					break;
				}
			}
			SetupAccessoriesList();
			break;
		}
	}
	
	
	/// <summary>
	/// BagCtrl.Init assigns BagCtrl.ChooseOneEquip as the handler of this type.
	/// </summary>
	public delegate void ChooseOneEquipDelegate(SEquipItem equipData);
}
