/*
 * Sets up six card groups, routes card-choice results to effects or a callback, and tracks a combo
 * counter. Start sets each group's type, from BoxingDataSeting in normal play or by index in demo
 * mode, and Init records groups whose type is 0 in missGroups. MsgBallChoose turns a choice code
 * into either a chooseCard callback with a scaled count or a visual effect through cardEffectCtrl.
 * combNum, which AddCombNum raises and ChangeLastNum resets, is passed to every effect shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class CardsMaster : MonoBehaviour {

	public delegate void ChooseCard(string skillName, int cardID, int num);
	/// <summary>
	/// Invoked only by MsgBallChoose when thing is 0, so the cardID argument it receives is always
	/// 0.
	/// </summary>
	public ChooseCard chooseCard;

	public NewGameRunTimeCtrl gameRunTimeCtrl;
	
	public List<CardsManager> groups = new List<CardsManager>();

	public List<EffectCtrl> effects = new List<EffectCtrl>();

	public CardEffectsCtrl cardEffectCtrl;

	public Transform playerPos;
	public Transform hpPos;
	public Transform goldPos;

	public bool isDemo;
	public List<CardsManager> missGroups;

	public int lastNum;

	public CardTipsBtnCtrl lastOpenTips;
	/// <summary>
	/// Combo level, kept between 0 and 3 and passed to each effect shown.
	/// </summary>
	private int combNum;

	/// <summary>
	/// Raised once per effect shown; Update sets it back to 0 whenever it is below 0.
	/// </summary>
	public int effectFlag;

	// Use this for initialization
	void Start () {
		if (isDemo) {
			DemoInit ();
		} else {
			Init ();
		}
	}

	// Update is called once per frame
	void Update () {


		if (effectFlag < 0) {
			effectFlag = 0;
		}
	}


	/// <summary>
	/// Changes the last number.
	/// </summary>
	/// <param name="num">Number.</param>
	public void ChangeLastNum(int num)
	{

		// Resets the combo, clears cardEffectNum on every group whose id differs from num, sets
		// typeId to -1 and reapplies the configured types.
		combNum = 0;
		
		lastNum = num;
		
		foreach(CardsManager cm in groups)
		{
			if(cm.id != num)
			{
				cm.cardEffectNum = 0;
			}
		}

		PlayerDataCtrl.Instance.typeId = -1;
		Init ();
	}

	public void AddCombNum()
	{
		combNum++;
		// Saturates at 3: a fourth or later call leaves it at 3.
		if (combNum > 3) {
			combNum = 3;
		}
	}

	public void Init()
	{
		// Rebuilt on each call so misses from earlier calls don't accumulate; groups and cardsType
		// each need at least six entries.
		missGroups = new List<CardsManager>();
		for(int i=0; i<6;i++)
		{
			int cardsType = BoxingDataSeting.Instance.cardsType[i];
			groups[i].ChooseType(cardsType);
			if(cardsType == 0)
			{
				missGroups.Add(groups[i]);
				Debuger.Deb.Log("Miss:" + cardsType);
			}
		}
	}

	public void Comb3Init(int type)
	{
		// Type 5 is ignored, leaving both typeId and the group types unchanged.
		if (type == 5) {
			return;
		}
		PlayerDataCtrl.Instance.typeId = type;
		Debuger.Deb.Log("Comb3Init");
		for(int i=0; i<6;i++)
		{
			groups[i].ChooseType(type);
		}
	}
	
	public void DemoInit()
	{
		for(int i=0; i<6;i++)
		{
			// Demo mode gives group i type i, so types run 0 to 5.
			groups[i].ChooseType(i);
		}
	}

	public void MsgBallChoose(string skillName, int thing, Transform effectPos, int num)
	{

		if (cardEffectCtrl == null) {
			return;
		}


		// Count mapping: 1 becomes Parameter101, 2 becomes Parameter102, 3 or more becomes
		// Parameter103, and 0 or a negative count passes through unchanged.
		if (thing == 0) {
			if(chooseCard != null)
			{
				if(num == 1)
				{
					num = (int)DataManager.GetParameter(1).Parameter101;
				}
				else if(num == 2)
				{
					num = (int)DataManager.GetParameter(1).Parameter102;
				}
				else if(num >= 3)
				{
					num = (int)DataManager.GetParameter(1).Parameter103;
				}

				chooseCard(skillName, thing, num);
			}
		}
		else if (thing == 1 || thing == 2 || thing == 3) {
			cardEffectCtrl.ShowEffect(0, thing, skillName, combNum, effectPos, playerPos);
			effectFlag ++;
			if (thing == 3) {
					SoundsCtrl.Instance.PlaySound("1014");
					cardEffectCtrl.ShowHappyEffect(effectPos);
			}

		}
		else if (thing == 4 || thing == 5 || thing == 6) {
			cardEffectCtrl.ShowEffect(1, thing, skillName, combNum, effectPos, playerPos);
			effectFlag ++;
			if (thing == 6) {
					SoundsCtrl.Instance.PlaySound("1014");
					cardEffectCtrl.ShowHappyEffect(effectPos);
			}
		}
		else if (thing == 7 || thing == 8 || thing == 9) {
			cardEffectCtrl.ShowEffect(3, thing, skillName, combNum, effectPos, playerPos);
			effectFlag ++;
			if (thing == 9) {
					SoundsCtrl.Instance.PlaySound("1014");
					cardEffectCtrl.ShowHappyEffect(effectPos);
			}
		}
		else if (thing == 10 || thing == 11 || thing == 12) {
			cardEffectCtrl.ShowEffect(2, thing, skillName, combNum, effectPos, playerPos);
			effectFlag ++;
			if (thing == 12) {
					SoundsCtrl.Instance.PlaySound("1014");
					cardEffectCtrl.ShowHappyEffect(effectPos);
			}
		}

	}

	public bool IsCardsStop()
	{
		// Returns true only if the current card of every group has stopped; an empty group list
		// also gives true.
		foreach(CardsManager cm in groups)
		{
			if(!cm.curCardCtrl.curMoveStop)
			{
				return false;
			}
		}
		return true;
	}

}
