/*
 * Drives one pet-draw card. SetData stores the gift and starts a per-second countdown to its
 * timestamp, and the card becomes free when the countdown reaches zero. On click, the card checks
 * player level and pet capacity, then either sends a free draw request or opens the crystal
 * purchase menu. PetGivingMgr fills in the card's texts, position id and IsCu at Start. Its
 * CanFreeGetCount decides whether the first card's timer runs and whether that card turns free.
 */
using System.Collections;
using UnityEngine;

public class Item_PetGiving : MonoBehaviour
{
	public TextMesh tmDes;
	public TextMesh tmGuaranteed;
	public TextMesh tmLuck;
	public TextMesh tmRemainingTime;
	public GameObject crystalContainer;

	public bool IsFree {
		get { return isFree; }
		set {
			isFree = value;
			// Free shows the free picture and a green timer; charged shows the charges picture and
			// a red timer.
			if (isFree) {
				freePic.SetActive (true);
				chargesPic.SetActive (false);
				tmRemainingTime.color = new Color (0, 0.7058824f, 0);
			} else {
				freePic.SetActive (false);
				chargesPic.SetActive (true);
				tmRemainingTime.color = Color.red;
			}
		}
	}

	public string RemainingTime {
		get { return remainingTime; }
		set { remainingTime = value; }
	}

	public int NeedCrystalCount {
		get { return needCrystalCount; }
		set {
			// Values of zero or below are displayed as "0", but the stored count keeps the value
			// as given.
			if (value > 0) {
				tmNeedCrystalCount.text = value.ToString ();
			} else {
				tmNeedCrystalCount.text = "0";
			}
			needCrystalCount = value;
		}
	}

    private uint serverTime;
    private uint remainTime;
	public GameObject freePic;
	public GameObject chargesPic;
	public UIButton btnGetPetGiving;
	private bool isFree;
	public TextMesh tmNeedCrystalCount;
	private string remainingTime;
	private int needCrystalCount;
	public Transform titleBoxAnchor;
	string titleBoxPath = "Planes/titleBox";
	public PetGivingMgr petGivingMgr;
	public GameObject FristGetText;

	public bool IsCu {
		get { return isCu; }
		set { isCu = value; }
	}

	public int CurrCardPosID {
		get { return currCardPosID; }
		set { currCardPosID = value; }
	}

	public sPetGift CurrSpetGift {
		get { return currSpetGift; }
		set { currSpetGift = value; }
	}

	private bool isCu;
	private int currCardPosID;
	private sPetGift currSpetGift;




	public bool IsBuyOver {
		get { return isBuyOver; }
		set { isBuyOver = value; }
	}

	private bool isBuyOver;

	public void SetData(UI_Activity activityMgr, sPetGift petGift,byte isBuyOver)
	{
		// A byte other than 0 or 1 leaves IsBuyOver unchanged.
		if (isBuyOver == 0)
		{
			IsBuyOver = false;
		}
		else if (isBuyOver == 1)
		{
			IsBuyOver = true;
		}
		CurrSpetGift = petGift;
		// The card starts as charged every time; only the countdown reaching zero can set it free.
		IsFree = false;
		Debuger.Deb.Log("倒计时时间戳：" + petGift.m_unTimes +" 服务器当前时间戳：" + activityMgr.ServerTime);
        ExcuteRemaining (CurrSpetGift.m_unTimes, activityMgr.ServerTime);
    }
        
        
    public void ExcuteRemaining(uint endTime, uint serTime)
    {
        remainTime = endTime;
        serverTime = serTime;
        // Cancelling first keeps repeated SetData calls from stacking several timers on the same
        // card.
        if (IsInvoking ("ShowRemainingTime")) {
            CancelInvoke ("ShowRemainingTime");
        }
        if(CurrCardPosID == 1)
        {
            // Card 1 with no free draws left gets no timer, so it stays charged and its time text
            // is not updated.
            if(petGivingMgr.CanFreeGetCount>0)
            InvokeRepeating ("ShowRemainingTime", 0.0f, 1f);
        }
        else
        {
            InvokeRepeating("ShowRemainingTime", 0.0f, 1f);
        }
    }

	void Start ()
	{
		(btnGetPetGiving as AutoSpriteControlBase).SetValueChangedDelegate (GetPetGivingBtnClick);
	}

	IEnumerator DelayEnableGetBtn ()
	{
		btnGetPetGiving.controlIsEnabled = false;	
		yield return new WaitForSeconds (1.0f);		
		btnGetPetGiving.controlIsEnabled = true;
	}

	public void ExcuteDelayEnableGetBtn ()
	{
		StartCoroutine (DelayEnableGetBtn ());
	}

	//宠物领取按钮回调事件。
	void GetPetGivingBtnClick (IUIObject obj)
	{
		
		// The 1-second lockout starts before any check, so rejected clicks also disable the button
		// briefly.
		ExcuteDelayEnableGetBtn ();

		if (PlayerDataCtrl.Instance.m_unLevel < 2)
		{
			MelreriaTools.ShowPw(1214);
			return ;
		}

		// A petGridLength of 0 turns the capacity check off.
		if (PlayerDataCtrl.Instance.pets.Count >= PlayerDataCtrl.Instance.petGridLength && PlayerDataCtrl.Instance.petGridLength != 0)
		{
			MelreriaTools.ShowPw(1009);
			return ;
		}

        if (IsFree)
        {
            // A free click with no free draws left does nothing beyond the lockout.
            if (petGivingMgr.CanFreeGetCount>0)
            {
                if (GuiderManager.Instance.guiderStatus == GuiderManager.GuiderStatus.level5Pet
                    && GuiderManager.Instance.level5PetGuider == GuiderManager.Level5PetGuider.getPet)
                {
                    GuiderManager.Instance.NextGuider();
                }
                // Copies this card's flags to the manager and, after sending, stores this card as
                // LastSendGetPetGift for the code that handles the reply.
                petGivingMgr.IsGetCu = IsCu;
                petGivingMgr.IsFree = IsFree;
                // 记录显示协议.
                PlayerDataCtrl.Instance.ActivityDisplayGetedPetInfo =
                    new PlayerDataCtrl.ActivityDisplayGetedPet(petGivingMgr.activity.DisplayGetedPetInfo);
                var req = new CMsg_CTG_PetGetGiftReq();
                // Type 1 is the free draw; the position is this card's 1-based id set by
                // PetGivingMgr.
                req.m_uType = 1;
                req.m_uPos = (byte)CurrCardPosID;
                NetworkMaster.Instance.SendMsg(req);
                petGivingMgr.LastSendGetPetGift = this;


                Debuger.Deb.Log("已成功请求领取宠物，领取类型为(1免费，2水晶)：" + req.m_uType +
                    " req.m_uPos：" + req.m_uPos);
            }

        }
        else
        {
            // The menu is created under this card's parent at the manager's anchor and is given
            // this card and its crystal cost.
            Pet_ExtractPetMenuMgr extractPetMenuMgr = MelreriaTools.IR(MelreriaTools_PathMgr.ExtractPetMenuPath, transform.parent, petGivingMgr.extractPetMenuAnchor.position, false).GetComponent<Pet_ExtractPetMenuMgr>();

            extractPetMenuMgr.SetData(this, NeedCrystalCount.ToString());
        }
	}


	void Update ()
	{
		
	}
	public void ShowRemainingTime()
    {
        tmRemainingTime.text = ConvertTime(remainTime, serverTime);
        remainTime--;
    }
	/// <summary>
	/// Hours are not wrapped into days here, e.g. 90061 seconds shows 25:01:01.
	/// </summary>
	string ConvertTime (uint num, uint serTime)
    {
        int endTime = (int)(num - serTime);
        if (endTime < 0) {
			
            endTime = 0;
        }
        int sec = endTime % 86400 % 60;
        int minute = endTime % 3600 / 60;
        int hour = endTime / 3600; 
		// On reaching zero, the card stops its own timer. The IsCu card becomes free only if free
		// draws remain; other cards always become free.
		if (hour <= 0 && minute <= 0 && sec <= 0) {
			if(isCu)
			{
				IsFree = petGivingMgr.CanFreeGetCount>0;
			}
			else
			{
				IsFree = true;
			}

			CancelInvoke("ShowRemainingTime");
		}
        return hour.ToString("D2") + ":" + minute.ToString("D2") + ":" + sec.ToString("D2");

    }
}
