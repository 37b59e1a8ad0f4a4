/*
 * Keeps a rage gauge from 0 to 100 for each of three skills, tints each gauge object through its
 * material's _HueShift, and turns a full gauge into a cannon attack. BallManager adds 1 to a gauge
 * after each throw and calls CheckStartAnger before throwing. A gauge that reaches 100 arms its
 * skill, and ShowCannon spawns cannon and fire copies while hiding the ball UI.
 * StartAngerAnimation empties the gauge and plays the barrel moves, and the cannon's endAnger
 * callback runs DelCannon to tear everything down. Potions go through a server request whose reply
 * fills the current skill's gauge.
 */
using UnityEngine;

public class AngerCtrl : MonoBehaviour {
	public BallManager ballManager;
	public NewGameRunTimeCtrl gameRunTimeCtrl;
    
    public UIButton angerMedicine;
    public TextMesh angerMedicineNumText;
    public GameObject cannonLeft;
    public GameObject cannonRight;
    public GameObject fire;
    public GameObject anger1;
    public GameObject anger2;
    public GameObject anger3;

    public bool isAnger = false;

    /// <summary>
    /// Potion count shown on angerMedicineNumText; the server callbacks compare fresh inventory
    /// counts against it to tell a use from a purchase.
    /// </summary>
    int angerMedNum;//怒气药水数量
    /// <summary>
    /// Each gauge runs from 0 to 100: AddAnger clamps it at 100, and firing the cannon resets it to
    /// 0.
    /// </summary>
    int angerSkill1;//每个技能的怒气
    int angerSkill2;
    int angerSkill3;

    /// <summary>
    /// Armed only when a gauge reaches 100 while no cannon is shown, and disarmed when that cannon
    /// fires; ChooseSkill reads it to bring the cannon back after a switch.
    /// </summary>
    bool canAnger1;//怒气满时，可爆
    bool canAnger2;
    bool canAnger3;

    private int curSkillNum = 1;//打出去的当前球所属的技能
    public int CurSkillNum
    {
        get { return curSkillNum; }
        set { curSkillNum = value; }
    }

    /// <summary>
    /// Live cannon and fire copies. isShowCannon marks that a set is on screen, and ShowCannon
    /// destroys the old set first so at most one exists.
    /// </summary>
    GameObject curCannonLeft = null;
    GameObject curCannonRight = null;
    GameObject curFire = null;
    bool isShowCannon = false;

    void Start () {
        Init();
        // In Challenge, Plunder and Boss modes the potion button starts hidden. DelCannon
        // leaves it hidden in these modes after a cannon run.
        if (HasNoMedicine())
        {
            //怒气药水图标
            angerMedicine.gameObject.SetActive(false);
        }
	}

    // Challenge, Plunder and Boss fights have no rage potion button.
    static bool HasNoMedicine()
    {
        BoxingDataSeting.BoxingType type = BoxingDataSeting.Instance.currentType;
        return type == BoxingDataSeting.BoxingType.Challenge
            || type == BoxingDataSeting.BoxingType.Plunder
            || type == BoxingDataSeting.BoxingType.Boss;
    }

    
    /// <summary>
    /// Keys B, N and M add 100 to gauge 1, 2 or 3, which fills it at once.
    /// </summary>
    void Update() 
    {
        if (Input.GetKeyUp(KeyCode.B)) 
        {
            AddAnger(1, 100);
        }
        if (Input.GetKeyUp(KeyCode.N)) 
        {
            AddAnger(2, 100);
        }
        if (Input.GetKeyUp(KeyCode.M)) 
        {
            AddAnger(3, 100);
        }
    }

    void OnDestroy ()
    {
        Uninit();
    }

    public void Init()
    {
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_UseItemRelt>(CMsg_GTC_UseItemReltCallBack));
        NetworkHandlerRegistry.Instance.RegistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_RoleAddItemRelt>(CMsg_GTC_RoleAddItemReltCallBack));
        //爆杀技的怒气
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
        {
            // Only Copy mode restores the gauges saved by Uninit; in other modes they keep their
            // current values, which are zero on a fresh component.
            angerSkill1 = PlayerDataCtrl.Instance.skill1Anger;
            angerSkill2 = PlayerDataCtrl.Instance.skill2Anger;
            angerSkill3 = PlayerDataCtrl.Instance.skill3Anger;
        }

        SetAnger(1);
        SetAnger(2);
        SetAnger(3);

        angerMedicine.SetValueChangedDelegate(ClickAngerMedicine);
        //怒气药水数量
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            // In the first guide step the count is fixed at 1 whatever the inventory holds, and
            // ClickAngerMedicine spends it without a server request.
            angerMedNum = 1;
        }
        else
        {
            angerMedNum = PlayerDataCtrl.Instance.GetItemCountByID(40001);
        }
        angerMedicineNumText.text = angerMedNum.ToString();
    }
    public void Uninit()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_UseItemRelt>(CMsg_GTC_UseItemReltCallBack));
        NetworkHandlerRegistry.Instance.UnregistHandler(new NetworkHandlerRegistry.Handler<CMsg_GTC_RoleAddItemRelt>(CMsg_GTC_RoleAddItemReltCallBack));
        if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
        {
            // Saving here lets the next Copy fight resume with the same gauges.
            PlayerDataCtrl.Instance.skill1Anger = angerSkill1;
            PlayerDataCtrl.Instance.skill2Anger = angerSkill2;
            PlayerDataCtrl.Instance.skill3Anger = angerSkill3;
        }
    }

    /// <summary>
    /// Maps a gauge to a hue shift of (100 - gauge) / 100: an empty gauge gives 1, a full one gives
    /// 0, and 30 gives 0.7. Skill numbers outside 1 to 3 do nothing.
    /// </summary>
    public void SetAnger(int skillNum)
    {
        switch (skillNum) 
        {
            case 1:
                float a1 = (100 - angerSkill1) / (float)100;
                anger1.renderer.material.SetFloat("_HueShift", a1);
                break;
            case 2:
                float a2 = (100 - angerSkill2) / (float)100;
                anger2.renderer.material.SetFloat("_HueShift", a2);
                break;
            case 3:
                float a3 = (100 - angerSkill3) / (float)100;
                anger3.renderer.material.SetFloat("_HueShift", a3);
                break;
        }
    }

    /// <summary>
    /// Adds value to one gauge and clamps it at 100, so 97 plus 6 is stored as 100. Reaching 100
    /// arms the skill and spawns the cannon only if none is shown; while a cannon is up, the gauge
    /// is capped but left unarmed. The tint is repainted in every case.
    /// </summary>
    public void AddAnger(int skillNum, int value)
    {
        switch (skillNum) 
        {
            case 1:
                angerSkill1 += value;
                if (angerSkill1 >= 100) 
                {
                    angerSkill1 = 100;

                    if (!isShowCannon) 
                    {
                        canAnger1 = true;
                        ShowCannon(skillNum);
                    }
                }
                SetAnger(1);
                break;
            case 2:
                angerSkill2 += value;
                if (angerSkill2 >= 100) 
                {
                    angerSkill2 = 100;

                    if (!isShowCannon) 
                    {
                        canAnger2 = true;
                        ShowCannon(skillNum);
                    }
                }
                SetAnger(2);
                break;
            case 3:
                angerSkill3 += value;
                if (angerSkill3 >= 100)
                {
                    angerSkill3 = 100;

                    if (!isShowCannon)
                    {
                        canAnger3 = true;
                        ShowCannon(skillNum);
                    }
                }
                SetAnger(3);
                break;
        }
    }

    /// <summary>
    /// Card 10 adds 4 points, card 11 adds 6 and card 12 adds 10; any other card ID adds nothing.
    /// </summary>
    public void AddAngerByCard(int skillNum, int cardID)
    {
        switch (cardID) 
        {
            case 10:
                AddAnger(skillNum, 4);
                break;
            case 11:
                AddAnger(skillNum, 6);
                break;
            case 12:
                AddAnger(skillNum, 10);
                break;
        }
    }

    /// <summary>
    /// Reselecting the current skill returns early so the cannon is not rebuilt. Otherwise a shown
    /// cannon is removed first, which restores the ball UI, and a new one appears only if the new
    /// skill is armed.
    /// </summary>
    public void ChooseSkill(int num)
    {
        if (CurSkillNum == num)
        {
            return;
        }

        if (isShowCannon) 
        {
            DelCannon();
        }

        switch (num) 
        {

            case 1:
                if (canAnger1) 
                {
                    ShowCannon(num);
                }
                break;
            case 2:
                if (canAnger2) 
                {
                    ShowCannon(num);
                }
                break;
            case 3:
                if (canAnger3) 
                {
                    ShowCannon(num);
                }
                break;
        }

        CurSkillNum = num;
    }

    /// <summary>
    /// BallManager calls this on every press or auto throw; it does nothing unless a cannon is on
    /// screen.
    /// </summary>
    public void CheckStartAnger(int skillNum) 
    {
        if (isShowCannon) 
        {
            StartAngerAnimation(skillNum);
        }
    }

    /// <summary>
    /// Each branch fires only if the skill is armed and the left cannon has finished both its entry
    /// animation and its barrel animation, so presses during playback are ignored. Firing empties
    /// the gauge, disarms the skill and hides the big button until DelCannon shows it again.
    /// </summary>
    public void StartAngerAnimation(int skillNum)
    {
        switch (skillNum) 
        {
            case 1:
                if (canAnger1&& !curCannonLeft.GetComponent<CannonCtrl>().barrel.animation.isPlaying&&!curCannonLeft.animation.isPlaying)
                {   
                    angerSkill1 = 0;
                    canAnger1 = false;

                    curCannonLeft.GetComponent<CannonCtrl>().barrel.animation.Play("BarrelMoveL");
                    curCannonRight.GetComponent<CannonCtrl>().barrel.animation.Play("BarrelMoveR");

                    SetAnger(skillNum);

                    isAnger = true;
                    ballManager.bigButton.gameObject.SetActive(false);
                }
                break;
            case 2:
                if (canAnger2 && !curCannonLeft.GetComponent<CannonCtrl>().barrel.animation.isPlaying && !curCannonLeft.animation.isPlaying)
                {
                    angerSkill2 = 0;
                    canAnger2 = false;

                    curCannonLeft.GetComponent<CannonCtrl>().barrel.animation.Play("BarrelMoveL");
                    curCannonRight.GetComponent<CannonCtrl>().barrel.animation.Play("BarrelMoveR");

                    SetAnger(skillNum);

                    isAnger = true;
                    ballManager.bigButton.gameObject.SetActive(false);
                }
                break;
            case 3:
                if (canAnger3 && !curCannonLeft.GetComponent<CannonCtrl>().barrel.animation.isPlaying && !curCannonLeft.animation.isPlaying)
                {
                    angerSkill3 = 0;
                    canAnger3 = false;

                    curCannonLeft.GetComponent<CannonCtrl>().barrel.animation.Play("BarrelMoveL");
                    curCannonRight.GetComponent<CannonCtrl>().barrel.animation.Play("BarrelMoveR");

                    SetAnger(skillNum);

                    isAnger = true;
                    ballManager.bigButton.gameObject.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Both barrels receive skillNum, and only the left cannon gets the endAnger callback that
    /// later runs DelCannon. HideForAnger then removes the waiting ball and hides the auto and quit
    /// buttons.
    /// </summary>
    public void ShowCannon(int skillNum) 
    {
        if (curCannonLeft != null) 
        {
            Destroy(curCannonLeft);
        }
        if (curCannonRight != null)
        {
            Destroy(curCannonRight);
        }
        if (curFire != null)
        {
            Destroy(curFire);
        }

        curCannonLeft = Instantiate(cannonLeft, cannonLeft.transform.position, Quaternion.identity) as GameObject;
        curCannonRight = Instantiate(cannonRight, cannonRight.transform.position, Quaternion.identity) as GameObject;
        curFire = Instantiate(fire, fire.transform.position, Quaternion.identity) as GameObject;

        SoundsCtrl.Instance.PlaySound("5003");

        curCannonLeft.GetComponent<CannonCtrl>().barrel.choose = skillNum;
        curCannonRight.GetComponent<CannonCtrl>().barrel.choose = skillNum;

        curCannonLeft.animation.Play();
        curCannonRight.animation.Play();

        curCannonLeft.GetComponent<CannonCtrl>().endAnger = DelCannon;

        isShowCannon = true;

        ballManager.HideForAnger();
    }

    /// <summary>
    /// Reverses ShowCannon, and ShowForAnger spawns a fresh ball. The potion button, which is
    /// hidden after a successful use, comes back here.
    /// </summary>
    public void DelCannon() 
    {
        ballManager.bigButton.gameObject.SetActive(true);
        if (curCannonLeft != null)
        {
            Destroy(curCannonLeft);
        }
        if (curCannonRight != null)
        {
            Destroy(curCannonRight);
        }
        if (curFire != null)
        {
            Destroy(curFire);
        }

        isShowCannon = false;

        ballManager.ShowForAnger();


        isAnger = false;

        if (!HasNoMedicine())
        {
            angerMedicine.gameObject.SetActive(true);
        }
    }
    //单击怒气药水
    public void ClickAngerMedicine(IUIObject obj) 
    {
        Debuger.Deb.Log("点击药水");
        // The free guide potion fills the gauge locally, with no server round trip.
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            gameRunTimeCtrl.m_fightGuider.HideUseAnger();
            AddAnger(CurSkillNum, 100);
            angerMedNum = 0;
            angerMedicineNumText.text = angerMedNum.ToString();
            gameRunTimeCtrl.m_fightGuider.AngerMask.SetActive(true);
        }
        else if(angerMedNum > 0)
        {
            // The gauge is filled only when the server's reply arrives in
            // CMsg_GTC_UseItemReltCallBack.
            CMsg_CTG_UseItemReq req = new CMsg_CTG_UseItemReq();
            req.m_unItemID = 40001u;
            NetworkMaster.Instance.SendMsg(req);

        }
        else
        {
            // A completed quick purchase reaches CMsg_GTC_RoleAddItemReltCallBack, which uses the
            // potion at once.
            NetworkShowCtrl.instance.ShowFastBuyCommon(40001, 1);
        }
    }

    /// <summary>
    /// On a result of 1, the gauge fills only if the inventory count dropped below the cached
    /// count. For example, a cached 2 and an inventory of 1 fills the current skill's gauge, caches
    /// 1 and hides the potion button until DelCannon.
    /// </summary>
    public void CMsg_GTC_UseItemReltCallBack (string peerID, CMsg_GTC_UseItemRelt message)
    {
        if (message.m_uResult == 1)
        {
            int num = PlayerDataCtrl.Instance.GetItemCountByID(40001);
            if (num < angerMedNum) 
            {
                AddAnger(CurSkillNum, 100);
                angerMedNum = num;
                angerMedicineNumText.text = angerMedNum.ToString();
                angerMedicine.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A count that rises above the cached count, as after a quick purchase, is cached and used at
    /// once. Trace: cached 0 and one bought gives 1 &gt; 0, so 1 is cached and a use request is
    /// sent; the reply then sees 0 &lt; 1 and fills the gauge.
    /// </summary>
    private void CMsg_GTC_RoleAddItemReltCallBack (string peerID, CMsg_GTC_RoleAddItemRelt message)
    {
        if (message.m_ItemID == 40001u)
        {
            int num = PlayerDataCtrl.Instance.GetItemCountByID(40001);
            if (num > angerMedNum) 
            {
                angerMedNum = num;
                angerMedicineNumText.text = angerMedNum.ToString();

                CMsg_CTG_UseItemReq req = new CMsg_CTG_UseItemReq();
                req.m_unItemID = 40001u;
                NetworkMaster.Instance.SendMsg(req);
            }
        }
    }
}
