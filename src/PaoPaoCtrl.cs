/*
 * Shows a speech bubble with a tip chosen from the player's state. Start runs ShowPaoPaoText at
 * once and then every 10 seconds. The button also runs it, first closing the settings container if
 * that is open. Each showing builds a list of candidate group IDs, picks one at random, picks one
 * of that group's texts at random, and hides the bubble 3 seconds later. The candidate list is
 * cleared after each pick, so every showing starts from a fresh evaluation.
 */
using UnityEngine;
using System.Collections.Generic;

public class PaoPaoCtrl : MonoBehaviour {
	
	public TextChangeLine text;
	public UIButton changeTextBtn;
	public Settings settingsMgr;

	/// <summary>
	/// Candidate bubble group IDs; CheckWantToSay fills the list and SetPaoPaoTextContent clears
	/// it.
	/// </summary>
	private List<int> wantSayIDs;

	enum Parts{
		part1,part2
	}
	private int groupNum;
	// Use this for initialization
	void Start () {
		wantSayIDs = new List<int>();
		InvokeRepeating("ShowPaoPaoText", 0, 10.0f);	

		changeTextBtn.SetValueChangedDelegate(PaoPaoClick);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDestroy(){
		CancelInvoke("ShowPaoPaoText");

		wantSayIDs.Clear();
	}

	/// <summary>
	/// Hidens the paopao.关闭泡泡
	/// </summary>
	public void HidePaoPao() {
	
		renderer.enabled = false;
		text.gameObject.SetActive(false);
		// Cancels its own scheduled call, so the invoke set up by ShowPaoPaoText runs only once.
		CancelInvoke ("HidePaoPao");
	}

	/// <summary>
	/// Paos the pao click solt.槽函数
	/// </summary>
	/// <param name="obj">Object.</param>
	public void PaoPaoClick(IUIObject obj){
		//自动关闭快速回城箱子.
		if(settingsMgr.container.activeSelf==true){
			settingsMgr.container.SetActive(false);
		}

		ShowPaoPaoText();
	}

	/// <summary>
	/// Adds a group ID for each condition that holds. Example: at level 45 and stage 3, it adds 1
	/// (below 60), 2 (45/10 = 4 is greater than 3) and 9 (at least 30), plus whatever the skill and
	/// equipment checks add. Groups 4 to 6 also need at least one of weapon, clothes or accessory
	/// to have a nonzero ID.
	/// </summary>
	public void CheckWantToSay()
	{
		if(PlayerDataCtrl.Instance.m_unLevel < 60)
		{
			wantSayIDs.Add(1);
		}
		if(PlayerDataCtrl.Instance.m_unLevel/10 > PlayerDataCtrl.Instance.m_byStage)
		{
			wantSayIDs.Add(2);
		}
		if(PlayerDataCtrl.Instance.m_unLevel%10 <= PlayerDataCtrl.Instance.m_unSkillOneLevel
			|| PlayerDataCtrl.Instance.m_unLevel%10 <= PlayerDataCtrl.Instance.m_unSkillTwoLevel
			|| PlayerDataCtrl.Instance.m_unLevel%10 <= PlayerDataCtrl.Instance.m_unSkillThreeLevel)
		{
			wantSayIDs.Add(3);
		}
		if(PlayerDataCtrl.Instance.curWeapon.m_ItemLevel < PlayerDataCtrl.Instance.m_unLevel
			|| PlayerDataCtrl.Instance.curClothes.m_ItemLevel < PlayerDataCtrl.Instance.m_unLevel
			|| PlayerDataCtrl.Instance.curAccessories.m_ItemLevel < PlayerDataCtrl.Instance.m_unLevel)
		{
			if(PlayerDataCtrl.Instance.curWeapon.m_uID != 0
               ||PlayerDataCtrl.Instance.curClothes.m_uID != 0
               ||PlayerDataCtrl.Instance.curAccessories.m_uID != 0)
					wantSayIDs.Add(4);
		}
		if(PlayerDataCtrl.Instance.curWeapon.m_ItemLevelEx < 8 || PlayerDataCtrl.Instance.curClothes.m_ItemLevelEx < 8 || PlayerDataCtrl.Instance.curAccessories.m_ItemLevelEx < 8)
		{
			if(PlayerDataCtrl.Instance.curWeapon.m_uID != 0
               ||PlayerDataCtrl.Instance.curClothes.m_uID != 0
               ||PlayerDataCtrl.Instance.curAccessories.m_uID != 0)
					wantSayIDs.Add(5);
		}
		if(PlayerDataCtrl.Instance.curWeapon.m_uQuality <= 4 || PlayerDataCtrl.Instance.curClothes.m_uQuality <= 4 || PlayerDataCtrl.Instance.curAccessories.m_uQuality <= 4)

		{
			if(PlayerDataCtrl.Instance.curWeapon.m_uID != 0
               ||PlayerDataCtrl.Instance.curClothes.m_uID != 0
               ||PlayerDataCtrl.Instance.curAccessories.m_uID != 0)
					wantSayIDs.Add(6);
		}
		if(PlayerDataCtrl.Instance.m_unLevel >= 30)
		{
			wantSayIDs.Add(9);
		}
		// Groups 7, 8 and 10 are always added, so the list is never empty when a pick is made.
		wantSayIDs.Add(7);
		wantSayIDs.Add(8);
		wantSayIDs.Add(10);
	}
	/// <summary>
	/// Shows the pao pao text.显示泡泡
	/// </summary>
	public void ShowPaoPaoText() {
			renderer.enabled = true;
			text.gameObject.SetActive(true);
			InvokeRepeating ("HidePaoPao", 3, 0);
			
			CheckWantToSay();
			
			// Random.Range with int arguments excludes the upper bound, so the index always falls
			// inside the list.
			groupNum=Random.Range(0,wantSayIDs.Count);
			SetPaoPaoTextContent((byte)wantSayIDs[groupNum]);
			return;
	}
		
	private void SetPaoPaoTextContent(byte groupNum){
		ChatBubbleTemplate data = DataManager.GetChatBubbleData(groupNum);         
		// Picks one of the group's texts. Only values 0 to 3 map to Text1ID through Text4ID and
		// set new text.
		int random=Random.Range(0,(int)data.ChatBubbleNUM);
		switch(random)
		{
		case 0:
			text.originalWord = TextManager.Instance.GetString((int)data.Text1ID);
			text.isChangeLine = true;
			break;
		case 1:
			text.originalWord = TextManager.Instance.GetString((int)data.Text2ID);
			text.isChangeLine = true;
			break;
		case 2:
			text.originalWord = TextManager.Instance.GetString((int)data.Text3ID);
			text.isChangeLine = true;
			break;
		case 3:
			text.originalWord = TextManager.Instance.GetString((int)data.Text4ID);
			text.isChangeLine = true;
			break;
		}
		wantSayIDs.Clear ();
	}
}
