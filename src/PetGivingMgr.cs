/*
 * Owns the pet-draw cards and the state they share. At Start it shows the player's crystals and
 * wires the pet button. It then fills each card from pet template i+1 with its description,
 * guarantee and luck lines, crystal cost and position id, and marks the first card as IsCu. Cards
 * read CanFreeGetCount to decide whether the first card's timer runs and whether that card turns
 * free. A free click stores IsGetCu, IsFree and the sending card here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PetGivingMgr : MonoBehaviour
{
	public List<Item_PetGiving> petGivingList;
	public GameObject freeGetRemainTimeContainer;
	public GameObject canFreeGetCountContainer;
	public GameObject needCrystalCountContainer;
	private int canFreeGetCount;
	public TextMesh tmCanFreeGetCount;
	public Transform freeGetCountTopAnchor;
	public Transform freeGetCountDownAnchor;
	public Transform extractPetMenuAnchor;

	public UIButton btnPet;
	public UI_Activity activity;
	public GameObject protectedCollider;


	public int CanFreeGetCount {
		get {
			return canFreeGetCount;
		}
		set {
			// Values below 1 are stored and displayed as 0, so the count never goes negative.
			if (value < 1) {
				canFreeGetCount = 0;
				tmCanFreeGetCount.text = canFreeGetCount.ToString ();
			} else {
				canFreeGetCount = value;
				tmCanFreeGetCount.text = canFreeGetCount.ToString ();
			}
		}
	}


	public bool IsGetCu {
		get {
			return isGetCu;
		}

		set {
			isGetCu = value;
		}
	}

	/// <summary>
	/// Disables every card's button for half a second; callers must run it with StartCoroutine.
	/// </summary>
	public IEnumerator DelayEnableGetbutton ()
	{
		foreach (var item in petGivingList) {
			item.btnGetPetGiving.controlIsEnabled = false;
		}
		yield return new WaitForSeconds (0.5f);

		foreach (var item in petGivingList) {
			item.btnGetPetGiving.controlIsEnabled = true;
		}
	}

	void Start ()
	{
		tmCurCrystal.text = PlayerDataCtrl.Instance.m_unStone.ToString ();
		protectedCollider.SetActive (false);

		(btnPet as AutoSpriteControlBase).SetValueChangedDelegate ((obj) => {
			MusicCtrl1.Instance.PlayButtonSound ();
			GameMaster.Instance.GetFSM ().ChangeState ((State<GameMaster>)Game_Pet.Instance ());
		});
		GetPetTemplate template;

		for (int i = 0; i < petGivingList.Count; i++) {
			template = DataManager.GetPet ((uint)(i + 1));
			// Each second description line is appended after a space; if only the second exists,
			// it is appended to whatever text the field already had.
			if (template.GuaranteedDescribe1 > 0) {
				petGivingList [i].tmGuaranteed.text = TextManager.Instance.GetString ((int)template.GuaranteedDescribe1);
			}
			if (template.GuaranteedDescribe2 > 0) {
				petGivingList [i].tmGuaranteed.text = petGivingList [i].tmGuaranteed.text + " " + TextManager.Instance.GetString ((int)template.GuaranteedDescribe2);
			}
			if (template.LuckyDescribe1 > 0) {
				petGivingList [i].tmLuck.text = TextManager.Instance.GetString ((int)template.LuckyDescribe1);
			}
			if (template.LuckyDescribe2 > 0) {
				petGivingList [i].tmLuck.text = petGivingList [i].tmLuck.text + " " + TextManager.Instance.GetString ((int)template.LuckyDescribe2);
			}
			petGivingList [i].NeedCrystalCount = (int)template.consumption;
			petGivingList [i].tmDes.text = TextManager.Instance.GetString ((int)template.Describe);
			// Position ids are list index + 1, so card 1 is the IsCu card whose free state depends
			// on CanFreeGetCount.
			petGivingList [i].CurrCardPosID = i + 1;
			if (i == 0) {
				petGivingList [i].IsCu = true;
			}
		}
	}

	public Item_PetGiving LastSendGetPetGift {
		get {
			return lastSendGetPetGift;
		}
		set {
			lastSendGetPetGift = value;
		}
	}

	public bool IsFree {
		get {
			return isFree;
		}
		set {
			isFree = value;
		}
	}

	public TextMesh tmCurCrystal;

	private bool isGetCu;
	private bool isFree;
	private Item_PetGiving lastSendGetPetGift;

	void Update ()
	{
	}
}
