/*
 * Drives a pet package panel in one of three modes chosen by PetAttribute.packageType: 0 picks
 * pets to be devoured for training, 1 picks a same-kind, same-quality pet for advancement, and 2
 * picks an advancement material. Start, OnEnable and the package refresh flag call initAll, which
 * fills developList or oblationList and raises a build flag. Update then adds one scroll-list row
 * of up to five entries per frame until the list is used up. A selection is kept as row and column
 * in tempX/tempY (list index = row*5 + column), and in training mode also as UIDs in developUids,
 * which drive the preview of the main pet's skills. Confirm buttons either send a training request
 * to the server or hand the choice back to PetAttribute through BackToAdvance.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetPacketManager: MonoBehaviour {
	
	public PetAttribute petAttribute;           //宠物属性界面
	public PetAdvance petAdvance;
	
	public GameObject petPlane;                 //宠物界面（3D宠物与特效）
	public GameObject petCamera;                //宠物摄像机
	public GameObject propPlane;                //任务道具界面（3D道具与特效）
	public GameObject propCamera;               //任务道具摄像机
	
	/// <summary>
	/// Indexed by row: entry x holds the pets at list indices x*5 to x*5+4, because
	/// CreateDevelopPetsItem adds one control per row of up to five.
	/// </summary>
	public List<PetListItemCtrl> petListItemCtrls = new List<PetListItemCtrl>();       //所有的宠物列表子项（用于控制进阶材料）
	public List<PetOblationItemCtrl> oblationListItemCtrls = new List<PetOblationItemCtrl>();    //所有任务道具子项
	
	public UIScrollList petDevelopList;         //宠物培养列表
	public UIScrollList propAdvanceList;        //任务道具列表
	
	public PetListItemCtrl petListItemCtrl;                 //单条宠物子项
	public PetOblationItemCtrl oblationListItemCtrl;        //单条进阶材料子项
	
	/// <summary>
	/// Order here matches grid position: index i is shown at row i/5, column i%5, and ChooseOnePet
	/// and Update map back the same way.
	/// </summary>
	public List<SPetInfo> developList = new List<SPetInfo>();        //可以用于被培养的宠物的列表（不包括当前培养的宠物A及被选中被吞食的宠物列表C）
	public List<SOblation> oblationList = new List<SOblation>();    //进阶需要的材料
	/// <summary>
	/// Filled by ChooseOnePet and OnChooseItemsClick, and read by IsChangeSkill, IfHavaHighQuality
	/// and SendTrainningReq; SendTrainningReq hands this same list instance to PlayerDataCtrl.
	/// </summary>
	private List<uint> developUids = new List<uint>();              //选中被吞食的宠物UID列表
	
	public UIButton btnChooseItems;             //选择宠物按钮
	public GameObject isChooseObj;              //选中提示背景
	
	public TextMesh NumChoosed;                 //宠物数量
	public TextMesh NumChoosedProp;             //任务道具数量

	public TextMesh mainPetName;                //主属性宠物名字
	public TextMesh secondaryPetName;           //被吞食的宠物名字

	public PetSkillItem[] petMainSkillItems;    //主属性宠物技能列表
	public PetSkillItem[] petSecondSkillItems;  //被吞食的宠物的技能列表
	
	public UIButton BigButton;                  //宠物吞噬按钮
	public UIButton PropBigButton;              //任务道具确定按钮
	public GameObject BigButtonTextDevour;      //吞噬按钮文字
	public GameObject BugButtonTextEnsure;      //确定按钮文字

	public GameObject helpPlane;                //帮助界面
	public UIButton btnHelp;                    //帮助按钮
	public UIButton btnGetPet1;                 //获得宠物按钮
	public UIButton btnGetPet2;                 //获得宠物按钮
	public UIButton btnGetProp;                 //获得物品按钮
	
	public GameObject HighQualityTips;          //存在高品质宠物时警告
	public UIButton btnEnsure;                  //确定按钮
	public UIButton btnCancle;                  //取消按钮
	
	private int petDevelopLength;   //宠物加载数量
	/// <summary>
	/// Next developList index to place in a row; it advances by the size of each row built and is
	/// reset to 0 by the pet init methods.
	/// </summary>
	private int petDevelopIndex;    //当前加载到的宠物数量
	
	private int propAdvanceLength;  //任务道具加载数量
	/// <summary>
	/// Next oblationList index to place in a row, advanced and reset the same way as
	/// petDevelopIndex.
	/// </summary>
	private int propAdvanceIndex;    //当前加载的任务道具数量
	
	/// <summary>
	/// Raised once developList is filled; Update keeps calling CreateDevelopPetsItem while it is
	/// true, and that method lowers it after the last row.
	/// </summary>
	private bool isSetupDevelopPetsList = false;    //是否加载宠物列表
	private bool isSetupAdvancePropsList = false;   //是否加载任务道具列表
	private bool isHaveDifferentSkill;
	
	private int i=0;                     //用于遍历循环
	/// <summary>
	/// Row and column of the last selected cell, with -1 meaning none; the pet grid and the prop
	/// grid share them, and initAll resets both.
	/// </summary>
	private int tempX = -1;
	private int tempY = -1;

	
	void Start () {
		initAll();
	}
	
	void OnEnable () {
		initAll();
	}
	
	private void initAll() {
		// Reset first so a selection left from an earlier mode can't point into rows that are
		// about to be cleared.
		tempX = -1;
		tempY = -1;

		btnHelp.SetValueChangedDelegate(OnHelpClick);
		this.btnGetPet1.gameObject.SetActive(false);
		this.btnGetPet2.gameObject.SetActive(false);
		this.HighQualityTips.gameObject.SetActive(false);
		
		// Any other value builds no panel; only the common reset above takes effect.
		switch(PetAttribute.packageType){
		case 0:
			initDevelopPlane();
			break;
		case 1:
			initAdvancePetPlane();
			break;
		case 2:
			initAdvancePropPlane();
			break;
		}
	}
	
	/// <summary>
	/// 初始化宠物培养界面
	/// </summary>
	private void initDevelopPlane(){
		// Data lists and old rows are cleared before ShowPetDevelopList refills developList, so
		// Update builds every row fresh from index 0.
		petDevelopIndex = 0;
		isSetupDevelopPetsList = false;
		this.petDevelopList.gameObject.SetActive(true);
		this.propAdvanceList.gameObject.SetActive(false);
		developList.Clear();
		// ClearList is only called when rows exist.
		if(petDevelopList.Count > 0){
			petDevelopList.ClearList(true);
		}
		petListItemCtrls.Clear();
		ShowPetDevelopList();
		petPlane.SetActive(true);
		petCamera.SetActive(true);
		propPlane.SetActive(false);
		propCamera.SetActive(false);
		
		btnChooseItems.gameObject.SetActive(true);
		isChooseObj.SetActive(false);
		btnChooseItems.SetValueChangedDelegate(OnChooseItemsClick);
		// Cleared before the counter and the skill previews, so the counter reads 0 and
		// initMainPetSkill finds no devoured pets to learn from.
		developUids.Clear();
		NumChoosed.text = developUids.Count.ToString();
		BigButton.SetValueChangedDelegate(OnDevourClick);
		BigButtonTextDevour.SetActive(true);
		BugButtonTextEnsure.SetActive(false);
		initMainPetSkill();
		initSecondPetSkill();
		// Reset so the next choose-all click selects instead of clearing.
		isChooseItems = false;
	}
	
	/// <summary>
	/// 初始化宠物进阶界面
	/// </summary>
	private void initAdvancePetPlane(){
		// Same rebuild as the training panel, but the list comes from ShowPetAdvanceList, the
		// choose-all button is hidden and the big button confirms through OnEnsureClick.
		petDevelopIndex = 0;
		isSetupDevelopPetsList = false;
		this.petDevelopList.gameObject.SetActive(true);
		this.propAdvanceList.gameObject.SetActive(false);
		developList.Clear();
		if(petDevelopList.Count > 0){
			petDevelopList.ClearList(true);
		}
		petListItemCtrls.Clear();
		ShowPetAdvanceList();
		petPlane.SetActive(true);
		petCamera.SetActive(true);
		propPlane.SetActive(false);
		propCamera.SetActive(false);
		
		btnChooseItems.gameObject.SetActive(false);
		BigButton.SetValueChangedDelegate(OnEnsureClick);
		BigButtonTextDevour.SetActive(false);
		BugButtonTextEnsure.SetActive(true);
		NumChoosed.text = "0";
		initMainPetSkill();
		initSecondPetSkill();
	}
	
	/// <summary>
	/// 初始化宠物材料界面
	/// </summary>
	private void initAdvancePropPlane(){
		// Shows the material grid and camera instead of the pet ones; OnEnsureClick is bound to
		// PropBigButton, not BigButton.
		propAdvanceIndex = 0;
		isSetupAdvancePropsList = false;
		this.petDevelopList.gameObject.SetActive(false);
		this.propAdvanceList.gameObject.SetActive(true);
		oblationList.Clear();
		if(propAdvanceList.Count > 0){
			propAdvanceList.ClearList(true);
		}
		oblationListItemCtrls.Clear();
		GetOblaitionList();
		petPlane.SetActive(false);
		petCamera.SetActive(false);
		propPlane.SetActive(true);
		propCamera.SetActive(true);
		
		btnChooseItems.gameObject.SetActive(false);
		PropBigButton.SetValueChangedDelegate(OnEnsureClick);
		BigButtonTextDevour.SetActive(false);
		BugButtonTextEnsure.SetActive(true);
		// The counter shows PetAttribute's own count of oblations, not a selection made in this
		// panel.
		NumChoosedProp.text = PetAttribute.NumOfOblations().ToString();
	}
	
	/// <summary>
	/// 初始化主宠物技能
	/// </summary>
	private void initMainPetSkill(){
		// Every slot is first emptied and its effect hidden; then the first skillNum slots, per
		// the main pet's quality template, are filled from curPetInfo. Nothing beyond the reset
		// happens when the main pet's UID is 0.
		Debuger.Deb.Log("更新主宠技能");
		for(int i=0; i<petMainSkillItems.Length; i++){
			petMainSkillItems[i].SetOhterSkillData(0, false, petAttribute);
			petMainSkillItems[i].HideFX();
		}
		if(PetAttribute.curPetInfo.m_uID != 0){
			SPetInfo petInfo = PetAttribute.curPetInfo;
			this.mainPetName.text = "(" + petInfo.m_szPetName + ")";
			PetQualityTemplate pqt = DataManager.GetPetQuality(petInfo.m_unQuality);
			// Only slot indices 0 to 2 have code, so a skillNum above 3 leaves the extra passes
			// doing nothing.
			if(pqt.skillNum > 0){
				for(int i=0; i<pqt.skillNum; i++){
					if(i == 0){
						switch(PetAttribute.packageType){
						case 0:
							// In training mode a slot may take a skill from the devoured pets;
							// when IsChangeSkill returns a different ID, the slot plays its effect
							// and shows the found skill, otherwise it shows the stored skill.
							petInfo.m_unStudySkill1 = IsChangeSkill(PetAttribute.curPetInfo.m_unStudySkill1, 
																	PetAttribute.curPetInfo.m_unStudySkill2,
																	PetAttribute.curPetInfo.m_unStudySkill3);
							if(petInfo.m_unStudySkill1 != PetAttribute.curPetInfo.m_unStudySkill1){
								petMainSkillItems[i].ShowFX();
								petMainSkillItems[i].SetFindSkillData(petInfo.m_unStudySkill1, petAttribute);
							} else {
								petMainSkillItems[i].SetOhterSkillData(petInfo.m_unStudySkill1, true, petAttribute);
							}
							break;
						case 1:
							// In advancement mode the stored skill is shown unchanged; any other
							// packageType leaves the slot empty from the reset.
							petMainSkillItems[i].SetOhterSkillData(PetAttribute.curPetInfo.m_unStudySkill1, true, petAttribute);
							break;
						}
					} else if(i == 1){
						switch(PetAttribute.packageType){
						case 0: //培养
							// The first slot's result, not its stored value, is passed as a
							// neighbour, so a skill picked for slot 1 blocks the same type here;
							// slot 3 likewise gets both earlier results.
							petInfo.m_unStudySkill2 = IsChangeSkill(PetAttribute.curPetInfo.m_unStudySkill2, 
																	petInfo.m_unStudySkill1, 
																	PetAttribute.curPetInfo.m_unStudySkill3);
							if(petInfo.m_unStudySkill2 != PetAttribute.curPetInfo.m_unStudySkill2){
								petMainSkillItems[i].ShowFX();
								petMainSkillItems[i].SetFindSkillData(petInfo.m_unStudySkill2, petAttribute);
							} else {
								petMainSkillItems[i].SetOhterSkillData(petInfo.m_unStudySkill2, true, petAttribute);
							}
							break;
						case 1: //进阶
							petMainSkillItems[i].SetOhterSkillData(PetAttribute.curPetInfo.m_unStudySkill2, true, petAttribute);
							break;
						}
					} else if(i == 2){
						switch(PetAttribute.packageType){
						case 0:
							petInfo.m_unStudySkill3 = IsChangeSkill(PetAttribute.curPetInfo.m_unStudySkill3, 
																	petInfo.m_unStudySkill1,
																	petInfo.m_unStudySkill2);
							if(petInfo.m_unStudySkill3 != PetAttribute.curPetInfo.m_unStudySkill3){
								petMainSkillItems[i].ShowFX();
								petMainSkillItems[i].SetFindSkillData(petInfo.m_unStudySkill3, petAttribute);
							} else {
								petMainSkillItems[i].SetOhterSkillData(petInfo.m_unStudySkill3, true, petAttribute);
							}
							break;
						case 1:
							petMainSkillItems[i].SetOhterSkillData(PetAttribute.curPetInfo.m_unStudySkill3, true, petAttribute);
							break;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 主属性是否可以学习技能，如果可以的话则此技能会成为当前的学习技能；否则将显示以前学习的技能
	/// </summary>
	/// <returns>The change skill.</returns>
	/// <param name="skillID">Skill I.</param>
	/// <param name="skill1">Skill1.</param>
	/// <param name="skill2">Skill2.</param>
	private uint IsChangeSkill(uint skillID, uint skill1, uint skill2){
		// Starts from the slot's current skill. An empty slot is filled by the first devoured-pet
		// skill that passes every check; then any skill, kept or found, is raised to the
		// highest-level skill of the same type among the devoured pets.
		uint toStudySkillID = skillID;
		uint skillType1 = 0;
		uint skillType2 = 0;
		// An empty neighbour slot leaves its type at 0, so a candidate of type 0 is rejected too
		// while that slot is empty.
		if(skill1 != 0){
			skillType1 = DataManager.GetPassiveSkill(skill1).PassiveSkillType;
		}
		if(skill2 != 0){
			skillType2 = DataManager.GetPassiveSkill(skill2).PassiveSkillType;
		}
		if(toStudySkillID == 0){
			// Walks devoured pets in selection order and each pet's three skills in order; a
			// candidate needs a type unlike both neighbours, a studyprofessional of 0 or equal to
			// the main pet's template ID, and a studylevel no higher than the main pet's level.
			for(int i=0; i<developUids.Count; i++){
				for(int j=0; j<PlayerDataCtrl.Instance.pets.Count; j++){
					if(developUids[i] == PlayerDataCtrl.Instance.pets[j].m_uID){
						if(PlayerDataCtrl.Instance.pets[j].m_unStudySkill1 != 0){
							PassiveSkillTemplate pst = DataManager.GetPassiveSkill(PlayerDataCtrl.Instance.pets[j].m_unStudySkill1);
							if((pst.PassiveSkillType != skillType1) 
								&& (pst.PassiveSkillType != skillType2)){
								if((pst.studyprofessional == 0) || (pst.studyprofessional == PetAttribute.curPetInfo.m_unTpltID)){
									if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
										toStudySkillID = PlayerDataCtrl.Instance.pets[j].m_unStudySkill1;
										// This break leaves only the pet loop; the checks after
										// the three skills end the outer loop too, so the first
										// match wins.
										break;
									}
								}
							}
						}
						if((PlayerDataCtrl.Instance.pets[j].m_unStudySkill2 != 0) && (toStudySkillID == 0)){
							PassiveSkillTemplate pst = DataManager.GetPassiveSkill(PlayerDataCtrl.Instance.pets[j].m_unStudySkill2);
							if((pst.PassiveSkillType != skillType1) 
								&& (pst.PassiveSkillType != skillType2)){
								if((pst.studyprofessional == 0) || (pst.studyprofessional == PetAttribute.curPetInfo.m_unTpltID)){
									if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
										toStudySkillID = PlayerDataCtrl.Instance.pets[j].m_unStudySkill2;
										break;
									}
								}
							}
						}
						if((PlayerDataCtrl.Instance.pets[j].m_unStudySkill3 != 0) && (toStudySkillID == 0)){
							PassiveSkillTemplate pst = DataManager.GetPassiveSkill(PlayerDataCtrl.Instance.pets[j].m_unStudySkill3);
							if((pst.PassiveSkillType != skillType1) 
								&& (pst.PassiveSkillType != skillType2)){
								if((pst.studyprofessional == 0) || (pst.studyprofessional == PetAttribute.curPetInfo.m_unTpltID)){
									if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
										toStudySkillID = PlayerDataCtrl.Instance.pets[j].m_unStudySkill3;
										break;
									}
								}
							}
						}
						if(toStudySkillID != 0){
							break;
						}
					}
				}
				if(toStudySkillID != 0){
					break;
				}
			}
		}
		// Runs for kept and found skills alike and checks only type, level and study level.
		// Because pst2 moves to each winner, the result is the strictly highest level. Example: a
		// type-3 level-1 skill with devoured skills of type 3 at levels 2 and 4, both within study
		// level, ends at the level-4 skill in either order.
		if(toStudySkillID != 0){
			PassiveSkillTemplate pst2 = DataManager.GetPassiveSkill(toStudySkillID);
			for(int i=0; i<developUids.Count; i++){
				for(int j=0; j<PlayerDataCtrl.Instance.pets.Count; j++){
					if(developUids[i] == PlayerDataCtrl.Instance.pets[j].m_uID){
						if(PlayerDataCtrl.Instance.pets[j].m_unStudySkill1 != 0){
							PassiveSkillTemplate pst = DataManager.GetPassiveSkill(PlayerDataCtrl.Instance.pets[j].m_unStudySkill1);
							if(pst.PassiveSkillType == pst2.PassiveSkillType
								&& pst.level > pst2.level){
								if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
									toStudySkillID = PlayerDataCtrl.Instance.pets[j].m_unStudySkill1;
									pst2 = DataManager.GetPassiveSkill(toStudySkillID);
								}
							}
						}
						if(PlayerDataCtrl.Instance.pets[j].m_unStudySkill2 != 0){
							PassiveSkillTemplate pst = DataManager.GetPassiveSkill(PlayerDataCtrl.Instance.pets[j].m_unStudySkill2);
							if(pst.PassiveSkillType == pst2.PassiveSkillType
								&& pst.level > pst2.level){
								if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
									toStudySkillID = PlayerDataCtrl.Instance.pets[j].m_unStudySkill2;
									pst2 = DataManager.GetPassiveSkill(toStudySkillID);
								}
							}
						}
						if(PlayerDataCtrl.Instance.pets[j].m_unStudySkill3 != 0){
							PassiveSkillTemplate pst = DataManager.GetPassiveSkill(PlayerDataCtrl.Instance.pets[j].m_unStudySkill3);
							if(pst.PassiveSkillType == pst2.PassiveSkillType
								&& pst.level > pst2.level){
								if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
									toStudySkillID = PlayerDataCtrl.Instance.pets[j].m_unStudySkill3;
									pst2 = DataManager.GetPassiveSkill(toStudySkillID);
								}
							}
						}
					}
				}
			}
		}
		return toStudySkillID;
	}
	
	/// <summary>
	/// 更新副宠物（被培养的宠物）的技能
	/// </summary>
	private void initSecondPetSkill(){
		// Replaces the secondary pet with a fresh SPetInfo and blanks its name, so
		// ReflushSecondPetSkill has nothing to show until a pet is picked.
		PetAttribute.curSecondaryPetInfo = new SPetInfo();
		this.secondaryPetName.text = string.Empty;
		for(int i=0; i<petSecondSkillItems.Length; i++){
			petSecondSkillItems[i].SetOhterSkillData(0, false, petAttribute);
			petSecondSkillItems[i].HideAllObj();
		}
	}
	
	/// <summary>
	/// 当选中一个要被培养的宠物时调用
	/// </summary>
	private void ReflushSecondPetSkill(){
		// Empties every slot, then, if a secondary pet is set, shows its name and the first
		// skillNum of its skills by its own quality; in training mode each shown skill also gets a
		// learnability marker. The name is left as it was when the pet's UID is 0.
		for(int i=0; i<petSecondSkillItems.Length; i++){
			petSecondSkillItems[i].SetOhterSkillData(0, false, petAttribute);
			petSecondSkillItems[i].HideAllObj();
		}
		if(PetAttribute.curSecondaryPetInfo.m_uID != 0){
			this.secondaryPetName.text = "(" + PetAttribute.curSecondaryPetInfo.m_szPetName + ")";
			PetQualityTemplate pqt = DataManager.GetPetQuality(PetAttribute.curSecondaryPetInfo.m_unQuality);
			if(pqt.skillNum > 0){
				for(int i=0; i<pqt.skillNum; i++){
					if(i == 0){
						petSecondSkillItems[i].SetOhterSkillData(PetAttribute.curSecondaryPetInfo.m_unStudySkill1, true, petAttribute);
						if(PetAttribute.packageType == 0){ //培养
							ShowSkillTips(PetAttribute.curSecondaryPetInfo.m_unStudySkill1, i);
						}
					} else if(i == 1){
						petSecondSkillItems[i].SetOhterSkillData(PetAttribute.curSecondaryPetInfo.m_unStudySkill2, true, petAttribute);
						if(PetAttribute.packageType == 0){ //培养
							ShowSkillTips(PetAttribute.curSecondaryPetInfo.m_unStudySkill2, i);
						}
					} else if(i == 2){
						petSecondSkillItems[i].SetOhterSkillData(PetAttribute.curSecondaryPetInfo.m_unStudySkill3, true, petAttribute);
						if(PetAttribute.packageType == 0){  //培养
							ShowSkillTips(PetAttribute.curSecondaryPetInfo.m_unStudySkill3, i);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 根据技能类型显示可培养与不可培养
	/// </summary>
	/// <param name="skillID">Skill I.</param>
	/// <param name="temp">Temp.</param>
	private void ShowSkillTips(uint skillID, int temp){
		// Walks the main pet's slots up to its skillNum. A learned skill of the same type ends the
		// walk, marking only when the devoured skill is higher. Otherwise only the last slot (i ==
		// skillNum-1) asks SkillMessageControl. Example: skillNum 2, slot 1 of type A, slot 2
		// empty, devoured skill type B: slot 1 differs but isn't last, slot 2 is empty and last,
		// so SkillMessageControl decides.
		if(skillID != 0){
			PassiveSkillTemplate pst = DataManager.GetPassiveSkill(skillID);
			PetQualityTemplate pqt = DataManager.GetPetQuality(PetAttribute.curPetInfo.m_unQuality);
			if(pqt.skillNum > 0){
				for(int i=0; i<pqt.skillNum; i++){
					if(i == 0){ //当宠物初始技能有1个
						if(PetAttribute.curPetInfo.m_unStudySkill1 != 0){ //判断主宠物已经学习过技能
							PassiveSkillTemplate pst1 = DataManager.GetPassiveSkill(PetAttribute.curPetInfo.m_unStudySkill1);
							if(pst.PassiveSkillType == pst1.PassiveSkillType){  //当吞食宠物的技能与主宠物的技能类型相等
								if(pst.level > pst1.level){ //当吞食宠物的技能高于主宠物的技能
									if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
										petSecondSkillItems[temp].ShowObjEnable();
									} else {
										petSecondSkillItems[temp].ShowObjWarning();
									}
								}
								break;
							} else {  //类型不相等
								if(pqt.skillNum == 1){  //根据品质得到的宠物初始技能的数量
									SkillMessageControl(pst, temp);
								}
							}
						} else { //主宠物尚未学习任何技能
							if(pqt.skillNum == 1){
								SkillMessageControl(pst, temp);
							}
						}	
					} else if(i == 1){ //当宠物初始技能有2个
						if(PetAttribute.curPetInfo.m_unStudySkill2 != 0){ //判断主宠物已经学习过技能
							PassiveSkillTemplate pst2 = DataManager.GetPassiveSkill(PetAttribute.curPetInfo.m_unStudySkill2);
							if(pst.PassiveSkillType == pst2.PassiveSkillType){ //当吞食宠物的技能与主宠物的技能类型相等
								if(pst.level > pst2.level){ //当吞食宠物的技能高于主宠物的技能
									if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
										petSecondSkillItems[temp].ShowObjEnable();
									} else {
										petSecondSkillItems[temp].ShowObjWarning();
									}
								}
								break;
							} else {  //类型不相等
								if(pqt.skillNum == 2){  //根据品质得到的宠物初始技能的数量
									SkillMessageControl(pst, temp);
								}
							}
						} else { //主宠物尚未学习任何技能
							if(pqt.skillNum == 2){
								SkillMessageControl(pst, temp);
							}
						}
					} else if(i == 2){ //当宠物初始技能有3个
						if(PetAttribute.curPetInfo.m_unStudySkill3 != 0){ //判断主宠物已经学习过技能
							PassiveSkillTemplate pst3 = DataManager.GetPassiveSkill(PetAttribute.curPetInfo.m_unStudySkill3);
							if(pst.PassiveSkillType == pst3.PassiveSkillType){ //当吞食宠物的技能与主宠物的技能类型相等
								if(pst.level > pst3.level){ //当吞食宠物的技能高于主宠物的技能
									if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
										petSecondSkillItems[temp].ShowObjEnable();
									} else {
										petSecondSkillItems[temp].ShowObjWarning();
									}
								}
								break;
							} else {  //类型不相等
								// The third slot calls SkillMessageControl without checking
								// skillNum.
								SkillMessageControl(pst, temp);
							}
						} else { //主宠物尚未学习任何技能
							SkillMessageControl(pst, temp);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 根据学习的条件显示技能的：允许学习、警告、不允许
	/// </summary>
	/// <param name="pst">Pst.</param>
	/// <param name="temp">Temp.</param>
	private void SkillMessageControl(PassiveSkillTemplate pst, int temp){
		// Same study rule as IsChangeSkill: prohibited when bound to another template, else
		// enabled if the main pet's level meets studylevel, else a warning.
		if(pst.studyprofessional == 0 || pst.studyprofessional == PetAttribute.curPetInfo.m_unTpltID){  //可以学习
			if(pst.studylevel <= PetAttribute.curPetInfo.m_uLevel){
				petSecondSkillItems[temp].ShowObjEnable();
			} else {
				petSecondSkillItems[temp].ShowObjWarning();
			}
		} else {  //不可以学习
			petSecondSkillItems[temp].ShowObjProhibit();
		}
	}
	
	/// <summary>
	/// True while the choose-all selection is on; OnChooseItemsClick flips it after each pass.
	/// </summary>
	private bool isChooseItems = false;		//是否处于物品选择状态

	/// <summary>
	/// 选择宠物
	/// </summary>
	/// <param name="obj">Object.</param>
	public void OnChooseItemsClick(IUIObject obj){
		// Turning on adds every pet of quality 2 or lower to developUids without duplicates,
		// keeping earlier manual picks; the last such pet becomes the secondary pet and the
		// tracked cell. Turning off clears developUids and un-chooses and unhighlights every cell.
		// Example: list index 7 is row 1, column 2.
		MusicCtrl1.Instance.PlayButtonSound();
		if(isChooseItems){
			developUids.Clear();
			initMainPetSkill();
		}
		for(int i=0; i<developList.Count; i++){
			int x = i/5;
			int y = i%5;
			if(developList[i].m_unQuality <= 2){  //宠物品质小于等于2
				if(!isChooseItems){
					PetAttribute.curSecondaryPetInfo = developList[i];
					if(!developUids.Contains(developList[i].m_uID)){
						developUids.Add(developList[i].m_uID);
					}
					if(tempX != -1 && tempY != -1){
						petListItemCtrls[tempX].HideSelect(tempY);
					}
					tempX = x;
					tempY = y;
				}
				// The argument is true on the selecting pass and false on the clearing pass, since
				// isChooseItems still holds the old state here.
				petListItemCtrls[x].ChooseShow(y, !isChooseItems);
			} else {  //宠物品质大于2
				if(isChooseItems){
					petListItemCtrls[x].ChooseShow(y, !isChooseItems);
				}
			}
			if(isChooseItems){
				petListItemCtrls[x].HideSelect(y);
			}
		}
		// Main skills are recomputed after developUids changes because IsChangeSkill reads it.
		initMainPetSkill();
		ReflushSecondPetSkill();
		isChooseItems = !isChooseItems;
		isChooseObj.SetActive(isChooseItems);
		NumChoosed.text = developUids.Count.ToString();
	}
	
	/// <summary>
	/// 吞噬宠物（培养宠物）
	/// </summary>
	/// <param name="obj">Object.</param>
	public void OnDevourClick(IUIObject obj){
		// Needs at least one chosen pet. If any has quality 4 or higher, a warning box asks before
		// sending; otherwise the request goes straight out. With none chosen, a text-table message
		// is shown instead.
		MusicCtrl1.Instance.PlayButtonSound();
		if(developUids.Count > 0){
			if(IfHavaHighQuality()){  //判断选择吞食的宠物中是否有品质为4(紫色)的宠物
				HighQualityTips.SetActive(true);
				btnEnsure.SetValueChangedDelegate(ContinueTranning);
				btnCancle.SetValueChangedDelegate(CancelTranning);
			} else {
				SendTrainningReq();
			}
		} else {
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1226), true);
		}
	}
	
	public void ContinueTranning(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		SendTrainningReq();
	}
	
	public void CancelTranning(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		// Cancel only closes the box; the selection is kept.
		HighQualityTips.GetComponent<ShowBoxActions>().CloseBox(null);
	}

	/// <summary>
	/// 发送培养请求
	/// </summary>
	public void SendTrainningReq(){
		// List<uint> is a reference type, so PlayerDataCtrl now shares this list, not a copy.
		PlayerDataCtrl.Instance.developUids = developUids;
		CMsg_CTG_PetTrainningReq reqTrainning = new CMsg_CTG_PetTrainningReq();
		reqTrainning.m_unUID = PetAttribute.curPetInfo.m_uID;
		// The request has a fixed 30 UID slots. Example: 3 chosen pets fill slots 0 to 2 and slots
		// 3 to 29 are 0; UIDs past the 30th are not sent.
		reqTrainning.m_unUIDs = new uint[30];
		for(int j=0; j<reqTrainning.m_unUIDs.Length; j++){
			if(j < PlayerDataCtrl.Instance.developUids.Count){
				reqTrainning.m_unUIDs[j] = PlayerDataCtrl.Instance.developUids[j];
			} else {
				reqTrainning.m_unUIDs[j] = 0;
			}
		}
		NetworkMaster.Instance.SendMsg(reqTrainning);
	}
	
	/// <summary>
	/// 判断选择吞食的宠物中是否有品质为4(紫色)的宠物
	/// </summary>
	/// <returns><c>true</c>, if have high quality was ifed, <c>false</c> otherwise.</returns>
	public bool IfHavaHighQuality(){
		// Each UID is looked up in the player's pets; the first match of quality 4 or more returns
		// true, and a UID with no matching pet counts for nothing.
		for(int i=0; i<developUids.Count; i++){
			for(int j=0; j<PlayerDataCtrl.Instance.pets.Count; j++){
				if(PlayerDataCtrl.Instance.pets[j].m_uID == developUids[i]){
					if(PlayerDataCtrl.Instance.pets[j].m_unQuality >= 4){
						return true;
					} 
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// 一个完成（确定），构建进阶界面
	/// </summary>
	/// <param name="obj">Object.</param>
	public void OnEnsureClick(IUIObject obj){
		// Mode 1 tells PetAttribute whether a pet was picked, using the secondary pet's m_unPetID;
		// mode 2 adds the chosen material first. Example: tempX 2, tempY 3 gives index 13. Mode 0
		// does nothing here.
		MusicCtrl1.Instance.PlayButtonSound();
		switch(PetAttribute.packageType){
		case 1:	//材料选取界面
			if(PetAttribute.curSecondaryPetInfo.m_unPetID == 0){
				PetAttribute.isShowPetInAdvance = false;
				petAttribute.BackToAdvance();
			} else {
				PetAttribute.isShowPetInAdvance = true;	//是否可以显示一个宠物
				petAttribute.BackToAdvance();
			}
			break;
		case 2:	//道具界面
			if(tempX == -1 && tempY == -1){
				petAttribute.BackToAdvance();
			} else {
				AddOblationToAdvance(tempX*5+tempY);
				petAttribute.BackToAdvance();
			}
			break;
		}
	}

	/// <summary>
	/// 向进阶中添加进阶所需要的道具
	/// </summary>
	/// <param name="index">Index.</param>
	public void AddOblationToAdvance(int index){
		// Puts the material in PetAttribute's slot at oblationIndex and takes it out of the local
		// inventory: one unit of a stock item for state 1, or the whole equipment entry for state
		// 2, so GetOblaitionList won't list it again.
		PetAttribute.oblations[PetAttribute.oblationIndex] = oblationList[index];
		if(oblationList[index].state == 1){
			PlayerDataCtrl.Instance.RemoveItemCountByID((int)oblationList[index].id, 1);
		} else if(oblationList[index].state == 2){
			PlayerDataCtrl.Instance.allEquips.Remove(oblationList[index].equipInfo);
		}
	}
	
	/// <summary>
	/// 帮助按钮事件
	/// </summary>	
	public void OnHelpClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		this.helpPlane.SetActive(true);
	}

	/// <summary>
	/// Builds at most one row per list per frame while a build flag is up, then handles the refresh
	/// flags PlayerDataCtrl raises.
	/// </summary>
	void Update () {
		if(isSetupDevelopPetsList){
			CreateDevelopPetsItem();
		}
		if(isSetupAdvancePropsList){
			CreateAdvancePropsItem();
		}
		if(PlayerDataCtrl.Instance.isReflushPetPackage){
			initAll();
			petAttribute.BackToAttribute();
			// Lowered after handling so the rebuild and the return to the attribute view happen
			// once per raise.
			PlayerDataCtrl.Instance.isReflushPetPackage = false;
			
		}
		if(PlayerDataCtrl.Instance.isReflushPetSkill){
			// Updates only the grid cell that shows the secondary pet, then refreshes the main or
			// the secondary preview according to PetAttribute.isCurPet.
			for(int i=0; i<developList.Count; i++){
				if(developList[i].m_uID == PetAttribute.curSecondaryPetInfo.m_uID){
					int x = i/5;
					int y = i%5;
					petListItemCtrls[x].ChangePet(y, PetAttribute.curSecondaryPetInfo);
					break;
				}
			}
			if(PetAttribute.isCurPet){
				initMainPetSkill();
			} else {
				ReflushSecondPetSkill();
			}
			petAttribute.CloseForgetSkill();
			petAttribute.CloseSkillMessage();
			PlayerDataCtrl.Instance.isReflushPetSkill = false;
		}
		
	}
	
	/// <summary>
	/// 动态创建（宠物培养）列表
	/// </summary>
	public void CreateDevelopPetsItem(){
		// Each call adds one row taking min(5, remaining) pets, and one branch always matches
		// because at least one pet remains. Example: 12 pets build rows at indices 0 (5), 5 (5)
		// and 10 (2) over three frames; the fourth call ends the build.
		if(petDevelopIndex < developList.Count){  //当已经加载的小于宠物的数量
			PetListItemCtrl petList = petDevelopList.CreateItem(petListItemCtrl.gameObject).gameObject.GetComponent<PetListItemCtrl>();
			petList.bagListCtrl = this;
			if(developList.Count - petDevelopIndex >= 5){
				petList.SetData(petDevelopIndex, new SPetInfo[]{developList[petDevelopIndex],
																developList[petDevelopIndex+1],
																developList[petDevelopIndex+2],
																developList[petDevelopIndex+3],
																developList[petDevelopIndex+4]});			
				petDevelopIndex += 5;
			} else if(developList.Count - petDevelopIndex == 4){
				petList.SetData(petDevelopIndex, new SPetInfo[]{developList[petDevelopIndex],
																developList[petDevelopIndex+1],
																developList[petDevelopIndex+2],
																developList[petDevelopIndex+3]});
				petDevelopIndex += 4;
			} else if(developList.Count - petDevelopIndex == 3){
				petList.SetData(petDevelopIndex, new SPetInfo[]{developList[petDevelopIndex],
																developList[petDevelopIndex+1],
																developList[petDevelopIndex+2]});
				petDevelopIndex += 3;
			} else if(developList.Count - petDevelopIndex == 2){
				petList.SetData(petDevelopIndex, new SPetInfo[]{developList[petDevelopIndex],	
																developList[petDevelopIndex+1]});
				petDevelopIndex += 2;
			} else if(developList.Count - petDevelopIndex == 1){
				petList.SetData(petDevelopIndex, new SPetInfo[]{developList[petDevelopIndex]});
				petDevelopIndex += 1;
			}
			petListItemCtrls.Add(petList);
		} else { //已经全部加载
			// An empty list shows the get-pet button for the current mode; mode 2 has no pet
			// button here.
			if(developList.Count == 0){
				if(PetAttribute.packageType == 0){  //宠物培养状态
					this.btnGetPet1.gameObject.SetActive(true);
					btnGetPet1.SetValueChangedDelegate(OnClickGetPet);
				} else if(PetAttribute.packageType == 1){  //宠物进阶状态
					this.btnGetPet2.gameObject.SetActive(true);
					btnGetPet2.SetValueChangedDelegate(OnClickGetPet);
				}
			}
			isSetupDevelopPetsList = false;
		}
	}
	
	/// <summary>
	/// 动态创建（任务道具）列表
	/// </summary>
	private void CreateAdvancePropsItem(){
		// Same row-of-five build as CreateDevelopPetsItem, over oblationList.
		if(propAdvanceIndex < oblationList.Count){
			PetOblationItemCtrl oblationItem = propAdvanceList.CreateItem(oblationListItemCtrl.gameObject).gameObject.GetComponent<PetOblationItemCtrl>();
			oblationItem.bagListCtrl = this;
			if(oblationList.Count - propAdvanceIndex >= 5){
				oblationItem.SetData(propAdvanceIndex, new SOblation[]{oblationList[propAdvanceIndex],
																		oblationList[propAdvanceIndex+1],
																		oblationList[propAdvanceIndex+2],
																		oblationList[propAdvanceIndex+3],
																		oblationList[propAdvanceIndex+4]});
				propAdvanceIndex += 5;
			} else if(oblationList.Count - propAdvanceIndex == 4){
				oblationItem.SetData(propAdvanceIndex, new SOblation[]{oblationList[propAdvanceIndex],
																		oblationList[propAdvanceIndex+1],
																		oblationList[propAdvanceIndex+2],
																		oblationList[propAdvanceIndex+3]});
				propAdvanceIndex += 4;
			} else if(oblationList.Count - propAdvanceIndex == 3){
				oblationItem.SetData(propAdvanceIndex, new SOblation[]{oblationList[propAdvanceIndex],
																		oblationList[propAdvanceIndex+1],
																		oblationList[propAdvanceIndex+2]});
				propAdvanceIndex += 3;
			} else if(oblationList.Count - propAdvanceIndex == 2){
				oblationItem.SetData(propAdvanceIndex, new SOblation[]{oblationList[propAdvanceIndex],
																		oblationList[propAdvanceIndex+1]});
				propAdvanceIndex += 2;
			} else if(oblationList.Count - propAdvanceIndex == 1){
				Debuger.Deb.Log(propAdvanceIndex);
				oblationItem.SetData(propAdvanceIndex, new SOblation[]{oblationList[propAdvanceIndex]});
				propAdvanceIndex += 1;
			}
			oblationListItemCtrls.Add(oblationItem);
		} else {
			// With no materials, the get-item button is shown instead.
			if(oblationList.Count == 0){
				this.btnGetProp.gameObject.SetActive(true);
				btnGetProp.SetValueChangedDelegate(OnClickGetProp);
			}
			isSetupAdvancePropsList = false;
		}
	}

	/// <summary>
	/// 获得宠物。获得宠物按钮按下
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickGetPet(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		// After the state change, currentUIPrefab is read to preselect the pet-giving button on
		// the activity screen.
		GameMaster.Instance.GetFSM().ChangeState(Game_ActivityState.Instance());
		UI_Activity uiActivity = GameMaster.Instance.currentUIPrefab.GetComponent<UI_Activity>();
		uiActivity.ExternalSetDefaultBtn = uiActivity.btnPetGiving;
	}
	
	/// <summary>
	/// 获得道具。获得道具按钮按下
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickGetProp(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		// Leaves the panel for the levels state.
		GameMaster.Instance.GetFSM().ChangeState(Game_LevelsState.Instance());
	}
	
	/// <summary>
	/// 调入宠物培养列表
	/// </summary>
	public void ShowPetDevelopList(){
		// Lists every pet except the globally current pet and the pet shown as the main one; rows
		// are built later in Update.
		for(int i=0; i<PlayerDataCtrl.Instance.pets.Count; i++){
			if(PlayerDataCtrl.Instance.pets[i].m_uID != PlayerDataCtrl.Instance.curPet.m_uID
				&& PlayerDataCtrl.Instance.pets[i].m_uID != PetAttribute.curPetInfo.m_uID){
				developList.Add(PlayerDataCtrl.Instance.pets[i]);
			}
		}
		isSetupDevelopPetsList = true;
	}
	
	/// <summary>
	/// 调入宠物进阶列表
	/// </summary>
	public void ShowPetAdvanceList(){
		// Only pets of the same m_unPetID and quality as the main pet qualify, excluding the same
		// two pets as in training.
		for(int i=0; i<PlayerDataCtrl.Instance.pets.Count; i++){
			if(PlayerDataCtrl.Instance.pets[i].m_unPetID == PetAttribute.curPetInfo.m_unPetID
				&& PlayerDataCtrl.Instance.pets[i].m_unQuality == PetAttribute.curPetInfo.m_unQuality
				&& PlayerDataCtrl.Instance.pets[i].m_uID != PlayerDataCtrl.Instance.curPet.m_uID
				&& PlayerDataCtrl.Instance.pets[i].m_uID != PetAttribute.curPetInfo.m_uID){
				developList.Add(PlayerDataCtrl.Instance.pets[i]);
			}
		}
		isSetupDevelopPetsList = true;
	}
	
	/// <summary>
	/// 得到任务进阶材料列表
	/// </summary>
	public void GetOblaitionList(){
		// A template with quality below 1 is a stock item: one entry holding the owned count, if
		// any. Otherwise each equipment piece with that item ID and at least the template quality
		// gets its own entry with num 1. Example: template quality 3 with matching pieces of
		// quality 2, 3 and 5 gives two entries.
		PetMaterialTemplate pmt;
		int count = DataManager.GetMaterialCount();
		for(int i=0;i<count;i++){
			pmt = DataManager.GetPetMaterial(i);
			if(pmt.quality < 1){  //材料走这里
				int itemCount = PlayerDataCtrl.Instance.GetItemCountByID((int)pmt.ID);
				if(itemCount > 0){
					SOblation oblation = new SOblation();
					oblation.id = pmt.ID;
					oblation.state = 1;
					oblation.num = itemCount;
					oblationList.Add(oblation);
				}
			} else {
				List<SEquipItem> equipList = PlayerDataCtrl.Instance.allEquips;
				int equipCount = equipList.Count;
				for(int j=0; j<equipCount; j++){
					if(equipList[j].m_unItemID == pmt.ID){
						if(equipList[j].m_uQuality >= pmt.quality){
							SOblation oblation = new SOblation();
							oblation.id = pmt.ID;
							oblation.state = 2;
							oblation.num = 1;
							oblation.equipInfo = equipList[j];
							oblationList.Add(oblation);
						}
					}
				}
			}
		}
		isSetupAdvancePropsList = true;
	}
	
	/// <summary>
	/// 向选中宠物的列表中添加一个宠物
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="petUid">Pet uid.</param>
	public void ChooseOnePet(int index, uint petUid){
		// Training mode toggles the UID in developUids and refreshes the counter and both
		// previews; advancement mode keeps a single choice and shows 1. In any mode the clicked
		// cell becomes tempX/tempY.
		int x = index/5;
		int y = index%5;
		switch(PetAttribute.packageType){
		case 0:	//培养
			if(developUids.Contains(petUid)){  //已经存在这个宠物
				developUids.Remove(petUid);
				if(tempX != -1 && tempY != -1){
					petListItemCtrls[tempX].HideSelect(tempY);
				}
				petListItemCtrls[x].ChooseShow(y, false);
			} else {
				developUids.Add(petUid);
				// Only the previous highlight is hidden; earlier chosen marks stay, since several
				// pets can be chosen.
				if(tempX != -1 && tempY != -1){
					petListItemCtrls[tempX].HideSelect(tempY);
				}
				petListItemCtrls[x].ChooseShow(y, true);
			}
			NumChoosed.text = developUids.Count.ToString();
			initMainPetSkill();
			ReflushSecondPetSkill();
			break;
		case 1:	//进阶
			if(tempX != -1 && tempY != -1){
				// The previous cell is un-chosen as well as unhighlighted, keeping at most one
				// chosen pet.
				petListItemCtrls[tempX].ChooseShow(tempY, false);
				petListItemCtrls[tempX].HideSelect(tempY);
			}
			petListItemCtrls[x].ChooseShow(y, true);
			ReflushSecondPetSkill();
			NumChoosed.text = "1";
			break;
		}
		tempX = x;
		tempY = y;
	}
	
	/// <summary>
	/// 向选中宠物进阶材料的列表中添加一个材料
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="propID">Prop I.</param>
	public void ChooseOneProp(int index, uint propID){
		int x = index/5;
		int y = index%5;
		// Single choice in the material grid: the previous cell is un-chosen and unhighlighted
		// before the new one is marked and tracked for OnEnsureClick.
		if(tempX != -1 && tempY != -1){
			oblationListItemCtrls[tempX].ChooseShow(tempY, false);
			oblationListItemCtrls[tempX].HideSelect(tempY);
		}
		oblationListItemCtrls[x].ChooseShow(y, true);
		tempX = x;
		tempY = y;
	}

	/// <summary>
	/// 显示进阶材料列表
	/// </summary>
	public void ShowPropAdvanceList()
	{
		// Only switches which list is visible; it neither fills nor builds rows.
		this.petDevelopList.gameObject.SetActive(false);
		this.propAdvanceList.gameObject.SetActive(true);
	}
}
